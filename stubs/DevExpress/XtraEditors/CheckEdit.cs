// Stand-in for DevExpress (DevExpress.XtraEditors), which no package registry serves here.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A check box editor; its edit value is Checked.</summary>
    public class CheckEdit : BaseEdit
    {
        /// <summary>Creates the editor.</summary>
        public CheckEdit()
        {
            Box.CheckedChanged += delegate
            {
                SetEditValue(Box.Checked);
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            };
            SetEditValue(false);
        }

        /// <summary>Raised when Checked changes.</summary>
        public event EventHandler CheckedChanged;

        /// <summary>The settings of the editor.</summary>
        public new RepositoryItemCheckEdit Properties
        {
            get { return (RepositoryItemCheckEdit)base.Properties; }
        }

        private CheckBox Box
        {
            get { return (CheckBox)InnerControl; }
        }

        /// <summary>Whether the box is checked.</summary>
        public bool Checked
        {
            get { return Box.Checked; }
            set { Box.Checked = value; }
        }

        /// <summary>The value: true or false.</summary>
        public override object EditValue
        {
            get { return base.EditValue; }
            set { Checked = value is bool && (bool)value; }
        }

        /// <summary>The caption.</summary>
        public override string Text
        {
            get { return Properties != null ? Properties.Caption : string.Empty; }
            set { if (Properties != null) Properties.Caption = value; }
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemCheckEdit();
        }

        protected override Control CreateInnerControl()
        {
            return new CheckBox();
        }

        protected internal override void ApplyProperties()
        {
            base.ApplyProperties();
            Box.Text = Properties.Caption;
            Box.AutoCheck = !Properties.ReadOnly;
        }
    }
}
