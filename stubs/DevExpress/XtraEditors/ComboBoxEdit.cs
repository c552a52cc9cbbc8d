// Stand-in for DevExpress (DevExpress.XtraEditors), which no package registry serves here.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A combo box editor over a ComboBox. SelectedIndexChanged and SelectedValueChanged are raised
    /// when the selected index changes, not when the item list is changed.
    /// </summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        private bool syncing;
        private int lastIndex = -1;
        private bool mouseClicked;

        /// <summary>Creates the editor.</summary>
        public ComboBoxEdit()
        {
            Combo.SelectedIndexChanged += delegate { OnInnerSelectedIndexChanged(); };
            // Mono's ComboBox raises Click but never MouseClick: a click without one raises it at mouse-up.
            Combo.MouseDown += delegate { mouseClicked = false; };
            Combo.MouseClick += delegate { mouseClicked = true; };
            Combo.MouseUp += (s, e) => { if (!mouseClicked) OnMouseClick(e); };
        }

        /// <summary>Raised when the selected index changes.</summary>
        public event EventHandler SelectedIndexChanged;

        /// <summary>Raised together with SelectedIndexChanged.</summary>
        public event EventHandler SelectedValueChanged;

        /// <summary>The settings of the editor.</summary>
        public new RepositoryItemComboBox Properties
        {
            get { return (RepositoryItemComboBox)base.Properties; }
        }

        private ComboBox Combo
        {
            get { return (ComboBox)InnerControl; }
        }

        /// <summary>Index of the selected item, -1 for none; an index out of range selects none.</summary>
        public int SelectedIndex
        {
            get { return Combo.SelectedIndex; }
            set { Combo.SelectedIndex = value >= 0 && value < Combo.Items.Count ? value : -1; }
        }

        /// <summary>The selected item, or null.</summary>
        public object SelectedItem
        {
            get { return Combo.SelectedItem; }
            set
            {
                int index = Properties.Items.IndexOf(value);
                if (index >= 0) SelectedIndex = index;
                else EditValue = value;
            }
        }

        /// <summary>The value: the selected item, or the typed text.</summary>
        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                int index = value == null ? -1 : Properties.Items.IndexOf(value);
                if (index >= 0) SelectedIndex = index;
                else base.EditValue = value;
            }
        }

        /// <summary>The text; in a list-only editor it selects the item with this text.</summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                if (InnerControl != null && Combo.DropDownStyle == ComboBoxStyle.DropDownList)
                    SelectedIndex = string.IsNullOrEmpty(value) ? -1 : Combo.FindStringExact(value);
                else
                    base.Text = value;
            }
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemComboBox();
        }

        protected override Control CreateInnerControl()
        {
            return new ComboBox();
        }

        protected internal override void ApplyProperties()
        {
            base.ApplyProperties();
            // An image combo box offers only its items, whatever its TextEditStyle.
            var style = Properties.TextEditStyle == TextEditStyles.Standard && !(this is ImageComboBoxEdit) ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            syncing = true;
            try
            {
                if (Combo.DropDownStyle != style) Combo.DropDownStyle = style;
                if (!SameItems())
                {
                    object selected = Combo.SelectedItem;
                    string text = Combo.Text;
                    Combo.BeginUpdate();
                    Combo.Items.Clear();
                    foreach (object item in Properties.Items) Combo.Items.Add(item);
                    Combo.EndUpdate();
                    int index = selected == null ? -1 : Properties.Items.IndexOf(selected);
                    Combo.SelectedIndex = index;
                    if (index < 0 && style == ComboBoxStyle.DropDown) Combo.Text = text;
                }
            }
            finally
            {
                syncing = false;
                lastIndex = Combo.SelectedIndex;
            }
        }

        protected override object ValueOfText()
        {
            object item = Combo.SelectedItem;
            return item != null && Combo.Text == Combo.GetItemText(item) ? item : base.ValueOfText();
        }

        private bool SameItems()
        {
            if (Combo.Items.Count != Properties.Items.Count) return false;
            for (int i = 0; i < Combo.Items.Count; i++)
                if (!Equals(Combo.Items[i], Properties.Items[i])) return false;
            return true;
        }

        private void OnInnerSelectedIndexChanged()
        {
            if (syncing || Combo.SelectedIndex == lastIndex) return;
            lastIndex = Combo.SelectedIndex;
            if (lastIndex >= 0) SetEditValue(Combo.SelectedItem);
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
