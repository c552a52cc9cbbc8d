// Stand-in for DevExpress (DevExpress.XtraEditors.Controls), which no package registry serves here.
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Border of a control.</summary>
    public enum BorderStyles { Default, NoBorder, Simple }

    /// <summary>Kind of an editor button.</summary>
    public enum ButtonPredefines { Glyph, Combo }

    /// <summary>How the text box of a button editor takes input.</summary>
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    /// <summary>A button of a button editor.</summary>
    public class EditorButton
    {
        /// <summary>Creates a button with an image.</summary>
        public EditorButton() : this(ButtonPredefines.Glyph)
        {
        }

        /// <summary>Creates a button of the given kind.</summary>
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        /// <summary>Kind of the button.</summary>
        public ButtonPredefines Kind { get; set; }
    }

    /// <summary>The buttons of a button editor.</summary>
    public class EditorButtonCollection : ItemCollection<EditorButton>
    {
    }

    /// <summary>The items of a combo box editor.</summary>
    public class ComboBoxItemCollection : ItemCollection<object>
    {
        /// <summary>Adds an item and returns its index.</summary>
        public new int Add(object item)
        {
            base.Add(item);
            return Count - 1;
        }
    }

    /// <summary>An item of an image combo box: caption, value and image index.</summary>
    public class ImageComboBoxItem
    {
        /// <summary>Creates an item whose value is its caption.</summary>
        public ImageComboBoxItem(string description, int imageIndex)
        {
            Description = description;
            Value = description;
            ImageIndex = imageIndex;
        }

        /// <summary>Caption.</summary>
        public string Description { get; set; }

        /// <summary>Value the editor takes when the item is chosen.</summary>
        public object Value { get; set; }

        /// <summary>Index of the image in the editor's image list.</summary>
        public int ImageIndex { get; set; }

        public override string ToString()
        {
            return Description;
        }
    }

    /// <summary>How a picture fills its editor.</summary>
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze }

    /// <summary>An item of a radio group: value and caption.</summary>
    public class RadioGroupItem
    {
        /// <summary>Creates an item.</summary>
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        /// <summary>Value the group takes when the item is chosen.</summary>
        public object Value { get; set; }

        /// <summary>Caption.</summary>
        public string Description { get; set; }
    }

    /// <summary>The items of a radio group.</summary>
    public class RadioGroupItemCollection : ItemCollection<RadioGroupItem>
    {
    }
}
