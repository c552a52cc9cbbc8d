// Stand-in for DevExpress (XtraBars docking), which no package registry serves here: dock panels are Windows Forms panels docked at a side of the form.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    /// <summary>The side a dock panel docks to.</summary>
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }

    /// <summary>Whether a dock panel is shown, hidden or hidden at the side.</summary>
    public enum DockVisibility { Visible, Hidden, AutoHide }

    /// <summary>Data of a change of a dock panel's visibility.</summary>
    public class VisibilityChangedEventArgs : EventArgs
    {
        /// <summary>Creates the data for the new visibility.</summary>
        public VisibilityChangedEventArgs(DockVisibility visibility) { Visibility = visibility; }

        /// <summary>The new visibility.</summary>
        public DockVisibility Visibility { get; private set; }
    }

    /// <summary>Handles a change of a dock panel's visibility.</summary>
    public delegate void VisibilityChangedEventHandler(object sender, VisibilityChangedEventArgs e);

    /// <summary>Options of a dock panel.</summary>
    public class DockPanelOptions
    {
        /// <summary>Whether the panel shows its auto hide button.</summary>
        public bool ShowAutoHideButton { get; set; }
    }

    /// <summary>The area of a dock panel that holds its controls.</summary>
    public class ControlContainer : Panel
    {
        /// <summary>Creates the container, filling its panel.</summary>
        public ControlContainer() { Dock = System.Windows.Forms.DockStyle.Fill; }
    }

    /// <summary>A panel with a caption, docked at a side of its form; the caption's button hides it.</summary>
    public class DockPanel : Panel
    {
        private readonly DockPanelOptions options = new DockPanelOptions();
        private readonly Label caption = new Label();
        private DockVisibility visibility = DockVisibility.Visible;
        private DockingStyle dock;

        /// <summary>Raised when Visibility changes.</summary>
        public event VisibilityChangedEventHandler VisibilityChanged;

        /// <summary>Creates the panel.</summary>
        public DockPanel()
        {
            caption.Dock = System.Windows.Forms.DockStyle.Top;
            caption.Height = 22;
            caption.TextAlign = ContentAlignment.MiddleLeft;
            caption.BackColor = SystemColors.ActiveCaption;
            caption.ForeColor = SystemColors.ActiveCaptionText;
            Button close = new Button();
            close.Text = "x";
            close.Dock = System.Windows.Forms.DockStyle.Right;
            close.Width = 22;
            close.Click += delegate { Visibility = DockVisibility.Hidden; };
            caption.Controls.Add(close);
            Controls.Add(caption);
        }

        /// <summary>The caption.</summary>
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; caption.Text = value; }
        }

        /// <summary>The side the panel docks to.</summary>
        public new DockingStyle Dock
        {
            get { return dock; }
            set { dock = value; }
        }

        /// <summary>The panel's id.</summary>
        public Guid ID { get; set; }

        /// <summary>Options of the panel.</summary>
        public DockPanelOptions Options
        {
            get { return options; }
        }

        /// <summary>The size the panel had when docked.</summary>
        public Size OriginalSize { get; set; }

        /// <summary>The side the panel was docked to.</summary>
        public DockingStyle SavedDock { get; set; }

        /// <summary>The panel's index in its parent.</summary>
        public int SavedIndex { get; set; }

        /// <summary>The panel the panel was docked into.</summary>
        public DockPanel SavedParent { get; set; }

        /// <summary>Whether the panel is shown; a change raises VisibilityChanged.</summary>
        public DockVisibility Visibility
        {
            get { return visibility; }
            set
            {
                if (visibility == value) return;
                visibility = value;
                Visible = value != DockVisibility.Hidden;
                if (VisibilityChanged != null) VisibilityChanged(this, new VisibilityChangedEventArgs(value));
            }
        }

        /// <summary>Keeps the control container in front, so that it fills the space below the caption.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is ControlContainer) e.Control.BringToFront();
        }

        /// <summary>The Windows Forms side of the panel: a panel docked into another takes that one's side.</summary>
        internal System.Windows.Forms.DockStyle FormsDock
        {
            get
            {
                DockingStyle side = dock == DockingStyle.Fill && SavedParent != null ? SavedParent.Dock : dock;
                switch (side)
                {
                    case DockingStyle.Top: return System.Windows.Forms.DockStyle.Top;
                    case DockingStyle.Bottom: return System.Windows.Forms.DockStyle.Bottom;
                    case DockingStyle.Right: return System.Windows.Forms.DockStyle.Right;
                    case DockingStyle.Fill: return System.Windows.Forms.DockStyle.Fill;
                    default: return System.Windows.Forms.DockStyle.Left;
                }
            }
        }
    }

    /// <summary>Docks its panels at the sides of its form, inside the form's bars.</summary>
    public class DockManager : Component, ISupportInitialize
    {
        private readonly List<DockPanel> hiddenPanels = new List<DockPanel>();
        private readonly List<string> topZIndexControls = new List<string>();

        /// <summary>Creates the manager.</summary>
        public DockManager() { }

        /// <summary>Creates the manager in the container.</summary>
        public DockManager(IContainer container) { container.Add(this); }

        /// <summary>The form that holds the panels.</summary>
        public ContainerControl Form { get; set; }

        /// <summary>The panels that start hidden.</summary>
        public List<DockPanel> HiddenPanels
        {
            get { return hiddenPanels; }
        }

        /// <summary>The type names of the controls that dock outside the panels.</summary>
        public List<string> TopZIndexControls
        {
            get { return topZIndexControls; }
        }

        /// <summary>Starts the initialization.</summary>
        public void BeginInit() { }

        /// <summary>Adds the panels to the form, inside its bars and outside its MDI area.</summary>
        public void EndInit()
        {
            if (Form == null) return;
            foreach (DockPanel panel in hiddenPanels)
            {
                panel.Visible = panel.Visibility != DockVisibility.Hidden;
                Form.Controls.Add(panel);
                ((Control)panel).Dock = panel.FormsDock;
                panel.Size = panel.OriginalSize.IsEmpty ? panel.Size : panel.OriginalSize;
                panel.BringToFront();
            }
            MdiClient client = null;
            foreach (Control control in Form.Controls)
                if (control is MdiClient) client = (MdiClient)control;
            if (client != null) client.BringToFront();
        }
    }
}
