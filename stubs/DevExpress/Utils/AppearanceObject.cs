// Stand-in for DevExpress (DevExpress.Utils), which no package registry serves here.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>Horizontal alignment of a text.</summary>
    public enum HorzAlignment { Default, Near, Center, Far }

    /// <summary>Vertical alignment of a text.</summary>
    public enum VertAlignment { Default, Top, Center, Bottom }

    /// <summary>Colours, font and text options of a part of a control; setting a value switches its Use flag on.</summary>
    public class AppearanceObject
    {
        private Color foreColor = Color.Empty, backColor = Color.Empty, borderColor = Color.Empty;
        private Font font;
        private Image image;

        /// <summary>Creates an empty appearance.</summary>
        public AppearanceObject()
        {
            Options = new AppearanceOptions(this);
            TextOptions = new TextOptions(this);
        }

        /// <summary>The font the controls use when none is set.</summary>
        public static Font DefaultFont
        {
            get { return System.Windows.Forms.Control.DefaultFont; }
        }

        /// <summary>Raised when a value changes.</summary>
        public event EventHandler Changed;

        /// <summary>Which values are used.</summary>
        public AppearanceOptions Options { get; private set; }

        /// <summary>Alignment of the text.</summary>
        public TextOptions TextOptions { get; private set; }

        /// <summary>Text colour.</summary>
        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; Options.UseForeColor = true; }
        }

        /// <summary>Background colour.</summary>
        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; Options.UseBackColor = true; }
        }

        /// <summary>Border colour.</summary>
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Options.UseBorderColor = true; }
        }

        /// <summary>Font, or the default font.</summary>
        public Font Font
        {
            get { return font ?? DefaultFont; }
            set { font = value; Options.UseFont = value != null; }
        }

        /// <summary>Image.</summary>
        public Image Image
        {
            get { return image; }
            set { image = value; Options.UseImage = value != null; }
        }

        /// <summary>Copies the values of another appearance.</summary>
        public void Assign(AppearanceObject source)
        {
            if (source == null) return;
            foreColor = source.foreColor; backColor = source.backColor; borderColor = source.borderColor;
            font = source.font; image = source.image;
            Options.Assign(source.Options);
            TextOptions.HAlignment = source.TextOptions.HAlignment;
            TextOptions.VAlignment = source.TextOptions.VAlignment;
            OnChanged();
        }

        /// <summary>Copies a fixed set of values.</summary>
        public void Assign(AppearanceDefault source)
        {
            if (source == null) return;
            foreColor = source.ForeColor; backColor = source.BackColor; borderColor = source.BorderColor; font = source.Font;
            Options.UseForeColor = Options.UseBackColor = Options.UseBorderColor = true;
            Options.UseFont = font != null;
            TextOptions.HAlignment = source.HAlignment;
            TextOptions.VAlignment = source.VAlignment;
            OnChanged();
        }

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Puts the used values on a Windows Forms control.</summary>
        internal void ApplyTo(System.Windows.Forms.Control control)
        {
            if (Options.UseForeColor) control.ForeColor = foreColor;
            if (Options.UseBackColor) control.BackColor = backColor;
            if (Options.UseFont && font != null) control.Font = font;
        }
    }

    /// <summary>Which values of an appearance are used.</summary>
    public class AppearanceOptions
    {
        private readonly AppearanceObject owner;
        private bool useForeColor, useBackColor, useBorderColor, useFont, useImage, useTextOptions;

        internal AppearanceOptions(AppearanceObject owner)
        {
            this.owner = owner;
        }

        /// <summary>ForeColor is used.</summary>
        public bool UseForeColor { get { return useForeColor; } set { useForeColor = value; owner.OnChanged(); } }
        /// <summary>BackColor is used.</summary>
        public bool UseBackColor { get { return useBackColor; } set { useBackColor = value; owner.OnChanged(); } }
        /// <summary>BorderColor is used.</summary>
        public bool UseBorderColor { get { return useBorderColor; } set { useBorderColor = value; owner.OnChanged(); } }
        /// <summary>Font is used.</summary>
        public bool UseFont { get { return useFont; } set { useFont = value; owner.OnChanged(); } }
        /// <summary>Image is used.</summary>
        public bool UseImage { get { return useImage; } set { useImage = value; owner.OnChanged(); } }
        /// <summary>TextOptions are used.</summary>
        public bool UseTextOptions { get { return useTextOptions; } set { useTextOptions = value; owner.OnChanged(); } }

        internal void Assign(AppearanceOptions source)
        {
            useForeColor = source.useForeColor; useBackColor = source.useBackColor; useBorderColor = source.useBorderColor;
            useFont = source.useFont; useImage = source.useImage; useTextOptions = source.useTextOptions;
        }
    }

    /// <summary>Alignment of a text.</summary>
    public class TextOptions
    {
        private readonly AppearanceObject owner;
        private HorzAlignment hAlignment;
        private VertAlignment vAlignment;

        internal TextOptions(AppearanceObject owner)
        {
            this.owner = owner;
        }

        /// <summary>Horizontal alignment.</summary>
        public HorzAlignment HAlignment { get { return hAlignment; } set { hAlignment = value; owner.OnChanged(); } }

        /// <summary>Vertical alignment.</summary>
        public VertAlignment VAlignment { get { return vAlignment; } set { vAlignment = value; owner.OnChanged(); } }
    }
}
