// Stand-in for DevExpress (DevExpress.XtraEditors), which no package registry serves here.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>A label that sizes itself to its text and shows its Appearance.</summary>
    public class LabelControl : Label
    {
        /// <summary>Creates the label.</summary>
        public LabelControl()
        {
            AutoSize = true;
            Appearance = new AppearanceObject();
            Appearance.Changed += delegate { Appearance.ApplyTo(this); };
        }

        /// <summary>Colours and font of the label.</summary>
        public AppearanceObject Appearance { get; private set; }
    }

    /// <summary>A push button with image, text and tool tips.</summary>
    public class SimpleButton : Button
    {
        private readonly ToolTip toolTip = new ToolTip();
        private string toolTipText;

        /// <summary>Creates the button.</summary>
        public SimpleButton()
        {
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        /// <summary>The rich tool tip.</summary>
        public SuperToolTip SuperTip { get; set; }

        /// <summary>The tool tip text.</summary>
        public string ToolTip
        {
            get { return toolTipText; }
            set { toolTipText = value; toolTip.SetToolTip(this, value); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A panel with a border.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles borderStyle;

        /// <summary>Creates the panel with a simple border.</summary>
        public PanelControl()
        {
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        /// <summary>The border.</summary>
        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    /// <summary>A form.</summary>
    public class XtraForm : Form
    {
    }

    /// <summary>A user control.</summary>
    public class XtraUserControl : UserControl
    {
        /// <summary>Creates the control.</summary>
        public XtraUserControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += delegate { Appearance.ApplyTo(this); };
        }

        /// <summary>Colours and font of the control.</summary>
        public AppearanceObject Appearance { get; private set; }
    }

    /// <summary>Message boxes over Windows Forms' MessageBox.</summary>
    public static class XtraMessageBox
    {
        /// <summary>Shows a text.</summary>
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        /// <summary>Shows a text with a caption.</summary>
        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }

        /// <summary>Shows a text with a caption and buttons.</summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }

        /// <summary>Shows a text with a caption, buttons and an icon.</summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
