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
    }

    /// <summary>Settings of a lookup editor.</summary>
    public class RepositoryItemLookUpEdit : RepositoryItemPopupBase
    {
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
