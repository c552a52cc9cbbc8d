// Stand-in for DevExpress (DevExpress.XtraEditors), which no package registry serves here.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A one-line text editor over a TextBox; the edit value follows the text.</summary>
    public class TextEdit : BaseEdit
    {
        private bool settingText;

        /// <summary>The settings of the editor.</summary>
        public new RepositoryItemTextEdit Properties
        {
            get { return (RepositoryItemTextEdit)base.Properties; }
        }

        /// <summary>The value of the editor; setting it shows its text.</summary>
        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                settingText = true;
                try { Text = value == null || value is DBNull ? string.Empty : Convert.ToString(value); }
                finally { settingText = false; }
                SetEditValue(value);
            }
        }

        /// <summary>Selects the whole text.</summary>
        public void SelectAll()
        {
            var box = InnerControl as TextBoxBase;
            if (box != null) box.SelectAll();
            var combo = InnerControl as ComboBox;
            if (combo != null) combo.SelectAll();
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemTextEdit();
        }

        protected override Control CreateInnerControl()
        {
            return new TextBox();
        }

        protected internal override void ApplyProperties()
        {
            base.ApplyProperties();
            var box = InnerControl as TextBox;
            if (box == null) return;
            box.ReadOnly = Properties.ReadOnly;
            box.PasswordChar = Properties.PasswordChar;
        }

        protected override void OnInnerTextChanged()
        {
            if (!settingText) SetEditValue(ValueOfText());
            base.OnInnerTextChanged();
        }

        /// <summary>The edit value the shown text stands for.</summary>
        protected virtual object ValueOfText()
        {
            return Text;
        }
    }

    /// <summary>A multi-line text editor.</summary>
    public class MemoEdit : TextEdit
    {
        /// <summary>The settings of the editor.</summary>
        public new RepositoryItemMemoEdit Properties
        {
            get { return (RepositoryItemMemoEdit)base.Properties; }
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemMemoEdit();
        }

        protected override Control CreateInnerControl()
        {
            return new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical };
        }
    }

    /// <summary>A text editor with buttons.</summary>
    public class ButtonEdit : TextEdit
    {
        /// <summary>The settings of the editor.</summary>
        public new RepositoryItemButtonEdit Properties
        {
            get { return (RepositoryItemButtonEdit)base.Properties; }
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemButtonEdit();
        }
    }

    /// <summary>A button editor with a drop-down part.</summary>
    public class PopupBaseEdit : ButtonEdit
    {
    }

    /// <summary>A date editor.</summary>
    public class DateEdit : PopupBaseEdit
    {
        /// <summary>The settings of the editor.</summary>
        public new RepositoryItemDateEdit Properties
        {
            get { return (RepositoryItemDateEdit)base.Properties; }
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemDateEdit();
        }
    }

    /// <summary>A lookup editor.</summary>
    public class LookUpEdit : PopupBaseEdit
    {
        /// <summary>The settings of the editor.</summary>
        public new RepositoryItemLookUpEdit Properties
        {
            get { return (RepositoryItemLookUpEdit)base.Properties; }
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemLookUpEdit();
        }
    }
}
