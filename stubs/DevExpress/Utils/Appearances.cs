// Stand-in for DevExpress (DevExpress.Utils), which no package registry serves here.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>A true/false/default setting.</summary>
    public enum DefaultBoolean { True, False, Default }

    /// <summary>Kind of value a format string applies to.</summary>
    public enum FormatType { None, Numeric, DateTime, Custom }

    /// <summary>A fixed set of appearance values.</summary>
    public class AppearanceDefault
    {
        /// <summary>Creates the values.</summary>
        public AppearanceDefault(Color foreColor, Color backColor, HorzAlignment hAlignment, VertAlignment vAlignment, Font font)
        {
            ForeColor = foreColor;
            BackColor = backColor;
            HAlignment = hAlignment;
            VAlignment = vAlignment;
            Font = font;
        }

        /// <summary>Text colour.</summary>
        public Color ForeColor { get; set; }
        /// <summary>Background colour.</summary>
        public Color BackColor { get; set; }
        /// <summary>Border colour.</summary>
        public Color BorderColor { get; set; }
        /// <summary>Horizontal alignment.</summary>
        public HorzAlignment HAlignment { get; set; }
        /// <summary>Vertical alignment.</summary>
        public VertAlignment VAlignment { get; set; }
        /// <summary>Font.</summary>
        public Font Font { get; set; }
    }

    /// <summary>How a value is turned into text: a format string for numbers or dates.</summary>
    public class FormatInfo
    {
        /// <summary>Kind of value.</summary>
        public FormatType FormatType { get; set; }

        /// <summary>Format string, e.g. "C" or "{0:d}".</summary>
        public string FormatString { get; set; }

        /// <summary>Whether a format is set.</summary>
        public bool IsEmpty
        {
            get { return FormatType == FormatType.None || string.IsNullOrEmpty(FormatString); }
        }

        /// <summary>The text of a value in this format.</summary>
        public string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return string.Empty;
            if (!IsEmpty)
            {
                try
                {
                    object formatted = value;
                    if (FormatType == FormatType.Numeric && value is string) formatted = decimal.Parse((string)value, CultureInfo.CurrentCulture);
                    return FormatString.Contains("{")
                        ? string.Format(CultureInfo.CurrentCulture, FormatString, formatted)
                        : string.Format(CultureInfo.CurrentCulture, "{0:" + FormatString + "}", formatted);
                }
                catch (FormatException) { }
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }

    /// <summary>Mouse data with the position in a control.</summary>
    public class DXMouseEventArgs : MouseEventArgs
    {
        /// <summary>Creates the data.</summary>
        public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta) : base(buttons, clicks, x, y, delta)
        {
        }

        /// <summary>The mouse data of an event, or the current mouse position in the control.</summary>
        public static DXMouseEventArgs GetMouseArgs(Control control, EventArgs e)
        {
            var mouse = e as MouseEventArgs;
            if (mouse != null) return new DXMouseEventArgs(mouse.Button, mouse.Clicks, mouse.X, mouse.Y, mouse.Delta);
            Point p = control.PointToClient(Control.MousePosition);
            return new DXMouseEventArgs(Control.MouseButtons, 0, p.X, p.Y, 0);
        }
    }

    /// <summary>Stored images of an image list.</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
    }

    /// <summary>A list of images.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        private readonly List<Image> images = new List<Image>();

        /// <summary>The stored images.</summary>
        public ImageCollectionStreamer ImageStream { get; set; }

        /// <summary>The images.</summary>
        public List<Image> Images
        {
            get { return images; }
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    /// <summary>A text item of a tool tip.</summary>
    public class ToolTipItem
    {
        /// <summary>Creates the item.</summary>
        public ToolTipItem()
        {
            Appearance = new AppearanceObject();
        }

        /// <summary>Appearance of the text.</summary>
        public AppearanceObject Appearance { get; private set; }
        /// <summary>Image beside the text.</summary>
        public Image Image { get; set; }
        /// <summary>Indent of the text.</summary>
        public int LeftIndent { get; set; }
        /// <summary>The text.</summary>
        public string Text { get; set; }
    }

    /// <summary>The title of a tool tip.</summary>
    public class ToolTipTitleItem : ToolTipItem
    {
    }

    /// <summary>A line between tool tip items.</summary>
    public class ToolTipSeparatorItem
    {
    }
}
