// Stand-in for DevExpress (DevExpress.XtraEditors.Repository), which no package registry serves here.
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of an editor; an editor shows them at once.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;
        private int lockCount;

        /// <summary>Creates default settings.</summary>
        public RepositoryItem()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += delegate { OnPropertiesChanged(); };
            AutoHeight = true;
        }

        /// <summary>The editor that owns these settings, if any.</summary>
        public BaseEdit OwnerEdit { get; internal set; }

        /// <summary>Name of the item.</summary>
        public string Name { get; set; }

        /// <summary>Appearance of the editor.</summary>
        public AppearanceObject Appearance { get; private set; }

        /// <summary>The editor's height follows its font.</summary>
        public bool AutoHeight { get; set; }

        /// <summary>Name under which the editor of these settings is registered.</summary>
        public virtual string EditorTypeName
        {
            get { return string.Empty; }
        }

        /// <summary>Raised when the editor is clicked.</summary>
        public event EventHandler Click;

        /// <summary>The text a value is shown as.</summary>
        public virtual string GetDisplayText(object editValue)
        {
            return editValue == null || editValue is DBNull ? string.Empty : Convert.ToString(editValue, System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>Copies the settings of another item.</summary>
        public virtual void Assign(RepositoryItem item)
        {
            if (item == null) return;
            BeginUpdate();
            readOnly = item.readOnly;
            AutoHeight = item.AutoHeight;
            Appearance.Assign(item.Appearance);
            EndUpdate();
        }

        internal void RaiseClick(object sender)
        {
            Click?.Invoke(sender, EventArgs.Empty);
        }

        /// <summary>The value cannot be changed by the user.</summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; OnPropertiesChanged(); }
        }

        /// <summary>Stops updates of the editor until EndUpdate.</summary>
        public void BeginUpdate() { lockCount++; }

        /// <summary>Ends BeginUpdate and updates the editor.</summary>
        public void EndUpdate() { if (lockCount > 0) lockCount--; OnPropertiesChanged(); }

        void ISupportInitialize.BeginInit() { BeginUpdate(); }

        void ISupportInitialize.EndInit() { EndUpdate(); }

        /// <summary>Tells the owner editor that a setting changed.</summary>
        protected internal void OnPropertiesChanged()
        {
            if (lockCount == 0 && OwnerEdit != null) OwnerEdit.ApplyProperties();
        }
    }

    /// <summary>Settings of a text editor.</summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
        private char passwordChar;

        /// <summary>Creates the settings.</summary>
        public RepositoryItemTextEdit()
        {
            DisplayFormat = new FormatInfo();
            EditFormat = new FormatInfo();
            Mask = new DevExpress.XtraEditors.Mask.MaskProperties();
        }

        public override string EditorTypeName
        {
            get { return "TextEdit"; }
        }

        /// <summary>How values are shown.</summary>
        public FormatInfo DisplayFormat { get; private set; }

        /// <summary>How values are shown while edited.</summary>
        public FormatInfo EditFormat { get; private set; }

        /// <summary>The input mask.</summary>
        public DevExpress.XtraEditors.Mask.MaskProperties Mask { get; private set; }

        /// <summary>Text shown for no value.</summary>
        public string NullText { get; set; }

        /// <summary>Grey hint shown while the editor is empty.</summary>
        public string NullValuePrompt { get; set; }

        /// <summary>The value as text: the mask or the display format, NullText for no value.</summary>
        public override string GetDisplayText(object editValue)
        {
            if (editValue == null || editValue is DBNull) return NullText ?? string.Empty;
            if (Mask.UseMaskAsDisplayFormat && !string.IsNullOrEmpty(Mask.EditMask))
            {
                // The numeric mask "P" shows the value itself as a percentage (5 as 5 %); only "p" reads it as a fraction.
                if (Mask.EditMask[0] == 'P' && !(editValue is string)) editValue = Convert.ToDecimal(editValue) / 100;
                return new FormatInfo { FormatType = FormatType.Numeric, FormatString = Mask.EditMask }.GetDisplayText(editValue);
            }
            return DisplayFormat.GetDisplayText(editValue);
        }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            var source = item as RepositoryItemTextEdit;
            if (source == null) return;
            DisplayFormat.FormatType = source.DisplayFormat.FormatType;
            DisplayFormat.FormatString = source.DisplayFormat.FormatString;
            EditFormat.FormatType = source.EditFormat.FormatType;
            EditFormat.FormatString = source.EditFormat.FormatString;
            Mask.EditMask = source.Mask.EditMask;
            Mask.MaskType = source.Mask.MaskType;
            Mask.UseMaskAsDisplayFormat = source.Mask.UseMaskAsDisplayFormat;
            NullText = source.NullText;
            NullValuePrompt = source.NullValuePrompt;
            passwordChar = source.passwordChar;
        }

        /// <summary>Character shown instead of each typed one.</summary>
        public char PasswordChar
        {
            get { return passwordChar; }
            set { passwordChar = value; OnPropertiesChanged(); }
        }
    }

    /// <summary>Settings of a memo editor.</summary>
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
    }

    /// <summary>Settings of a text editor with buttons.</summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;

        /// <summary>Creates the settings with no buttons.</summary>
        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection();
        }

        /// <summary>The buttons.</summary>
        public EditorButtonCollection Buttons { get; private set; }

        /// <summary>Whether the text can be typed.</summary>
        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set { textEditStyle = value; OnPropertiesChanged(); }
        }
    }

    /// <summary>Settings of a popup editor.</summary>
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
    }

    /// <summary>Settings of a combo box editor.</summary>
    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        /// <summary>Creates the settings with no items.</summary>
        public RepositoryItemComboBox()
        {
            Items = new ComboBoxItemCollection();
            Items.CollectionChanged += delegate { OnPropertiesChanged(); };
        }

        /// <summary>The items of the list.</summary>
        public ComboBoxItemCollection Items { get; private set; }
    }

    /// <summary>Settings of a date editor.</summary>
    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        /// <summary>Creates the settings.</summary>
        public RepositoryItemDateEdit()
        {
            VistaTimeProperties = new RepositoryItemButtonEdit();
        }

        /// <summary>Settings of the time part.</summary>
        public RepositoryItemButtonEdit VistaTimeProperties { get; private set; }
    }

    /// <summary>Settings of a lookup editor: values are shown as the DisplayMember of the DataSource item whose ValueMember matches.</summary>
    public class RepositoryItemLookUpEdit : RepositoryItemPopupBase
    {
        /// <summary>The items looked up.</summary>
        public object DataSource { get; set; }

        /// <summary>Property of an item that is shown.</summary>
        public string DisplayMember { get; set; }

        /// <summary>Property of an item that is the value.</summary>
        public string ValueMember { get; set; }

        /// <summary>The DisplayMember of the item whose ValueMember equals the value.</summary>
        public override string GetDisplayText(object editValue)
        {
            var list = System.Windows.Forms.ListBindingHelper.GetList(DataSource) as System.Collections.IList;
            if (list != null && editValue != null && !string.IsNullOrEmpty(ValueMember))
            {
                PropertyDescriptorCollection fields = System.Windows.Forms.ListBindingHelper.GetListItemProperties(list);
                PropertyDescriptor value = fields.Find(ValueMember, true);
                PropertyDescriptor display = string.IsNullOrEmpty(DisplayMember) ? value : fields.Find(DisplayMember, true);
                if (value != null && display != null)
                    foreach (object item in list)
                        if (Equals(value.GetValue(item), editValue) || Convert.ToString(value.GetValue(item)) == Convert.ToString(editValue))
                            return Convert.ToString(display.GetValue(item));
            }
            return base.GetDisplayText(editValue);
        }
    }

    /// <summary>Settings of a spin editor.</summary>
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        /// <summary>Values may have decimals.</summary>
        public bool IsFloatValue { get; set; }
    }

    /// <summary>Settings of a check editor.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "Check";

        /// <summary>Text beside the box.</summary>
        public string Caption
        {
            get { return caption; }
            set { caption = value; OnPropertiesChanged(); }
        }
    }

    /// <summary>Settings of a radio group.</summary>
    public class RepositoryItemRadioGroup : RepositoryItem
    {
        /// <summary>Creates the settings with no items.</summary>
        public RepositoryItemRadioGroup()
        {
            Items = new RadioGroupItemCollection();
            Items.CollectionChanged += delegate { OnPropertiesChanged(); };
        }

        /// <summary>The items of the group.</summary>
        public RadioGroupItemCollection Items { get; private set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a combo box whose items carry values and images.</summary>
    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        /// <summary>Images of the items.</summary>
        public System.Windows.Forms.ImageList SmallImages { get; set; }
    }

    /// <summary>Settings of a picture editor.</summary>
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private PictureSizeMode sizeMode;

        /// <summary>Border of the editor.</summary>
        public BorderStyles BorderStyle { get; set; }

        /// <summary>The editor has a context menu (this stand-in has none).</summary>
        public bool ShowMenu { get; set; }

        /// <summary>How the picture fills the editor.</summary>
        public PictureSizeMode SizeMode
        {
            get { return sizeMode; }
            set { sizeMode = value; OnPropertiesChanged(); }
        }
    }

    /// <summary>Settings of a progress bar.</summary>
    public class RepositoryItemProgressBar : RepositoryItem
    {
        private int minimum, maximum = 100;

        /// <summary>Smallest position.</summary>
        public int Minimum
        {
            get { return minimum; }
            set { minimum = value; OnPropertiesChanged(); }
        }

        /// <summary>Largest position.</summary>
        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; OnPropertiesChanged(); }
        }
    }

    /// <summary>Settings of a marquee progress bar.</summary>
    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
    }
}
