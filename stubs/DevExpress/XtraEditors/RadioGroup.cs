// Stand-in for DevExpress (DevExpress.XtraEditors), which no package registry serves here.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A group of radio buttons side by side, one per item; its edit value is the chosen item's value.</summary>
    public class RadioGroup : BaseEdit
    {
        private int selectedIndex = -1;

        /// <summary>Raised when another item is chosen.</summary>
        public event EventHandler SelectedIndexChanged;

        /// <summary>The settings of the editor.</summary>
        public new RepositoryItemRadioGroup Properties
        {
            get { return (RepositoryItemRadioGroup)base.Properties; }
        }

        /// <summary>Index of the chosen item, -1 for none.</summary>
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < -1 || value >= Properties.Items.Count) value = -1;
                if (value == selectedIndex) return;
                selectedIndex = value;
                for (int i = 0; i < InnerControl.Controls.Count; i++)
                    ((RadioButton)InnerControl.Controls[i]).Checked = i == value;
                SetEditValue(value >= 0 ? Properties.Items[value].Value : null);
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The value of the chosen item; setting it chooses the first item with that value.</summary>
        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                for (int i = 0; i < Properties.Items.Count; i++)
                    if (Equals(Properties.Items[i].Value, value)) { SelectedIndex = i; return; }
                SelectedIndex = -1;
            }
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemRadioGroup();
        }

        protected internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (InnerControl.Controls.Count == Properties.Items.Count) return;
            InnerControl.Controls.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                int index = i;
                var button = new RadioButton { Text = Properties.Items[i].Description, Checked = i == selectedIndex };
                button.CheckedChanged += delegate { if (button.Checked) SelectedIndex = index; };
                InnerControl.Controls.Add(button);
            }
            LayoutButtons();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            // Also after the form's scaling, which scales the buttons once more on their own.
            base.OnLayout(e);
            LayoutButtons();
        }

        private void LayoutButtons()
        {
            int count = InnerControl.Controls.Count;
            if (count == 0) return;
            int width = Math.Max(1, ClientSize.Width / count);
            for (int i = 0; i < count; i++)
                InnerControl.Controls[i].SetBounds(i * width, 0, width, ClientSize.Height);
        }
    }
}
