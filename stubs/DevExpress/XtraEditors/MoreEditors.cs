// Stand-in for DevExpress (DevExpress.XtraEditors), which no package registry serves here.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A combo box whose items carry values; its edit value is the chosen item's Value.</summary>
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        /// <summary>The settings of the editor.</summary>
        public new RepositoryItemImageComboBox Properties
        {
            get { return (RepositoryItemImageComboBox)base.Properties; }
        }

        /// <summary>The value of the chosen item; setting it chooses the item with that value.</summary>
        public override object EditValue
        {
            get
            {
                var item = SelectedItem as ImageComboBoxItem;
                return item != null ? item.Value : base.EditValue;
            }
            set
            {
                for (int i = 0; i < Properties.Items.Count; i++)
                {
                    var item = Properties.Items[i] as ImageComboBoxItem;
                    if (item != null && Equals(item.Value, value)) { SelectedIndex = i; return; }
                }
                base.EditValue = value;
            }
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemImageComboBox();
        }
    }

    /// <summary>An editor showing an image; its edit value is the image.</summary>
    public class PictureEdit : BaseEdit
    {
        /// <summary>The settings of the editor.</summary>
        public new RepositoryItemPictureEdit Properties
        {
            get { return (RepositoryItemPictureEdit)base.Properties; }
        }

        /// <summary>The image shown.</summary>
        public Image Image
        {
            get { return ((PictureBox)InnerControl).Image; }
            set { EditValue = value; }
        }

        /// <summary>The image shown.</summary>
        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                ((PictureBox)InnerControl).Image = value as Image;
                SetEditValue(value);
            }
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemPictureEdit();
        }

        protected override Control CreateInnerControl()
        {
            return new PictureBox();
        }

        protected internal override void ApplyProperties()
        {
            base.ApplyProperties();
            PictureSizeMode mode = Properties.SizeMode;
            ((PictureBox)InnerControl).SizeMode = mode == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage
                : mode == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal : PictureBoxSizeMode.Zoom;
        }
    }

    /// <summary>A progress bar; its edit value is the position.</summary>
    public class ProgressBarControl : BaseEdit
    {
        /// <summary>The settings of the editor.</summary>
        public new RepositoryItemProgressBar Properties
        {
            get { return (RepositoryItemProgressBar)base.Properties; }
        }

        private ProgressBar Bar
        {
            get { return (ProgressBar)InnerControl; }
        }

        /// <summary>The position, kept between Minimum and Maximum.</summary>
        public int Position
        {
            get { return Bar.Value; }
            set
            {
                Bar.Value = Math.Max(Bar.Minimum, Math.Min(Bar.Maximum, value));
                SetEditValue(Bar.Value);
            }
        }

        /// <summary>The position.</summary>
        public override object EditValue
        {
            get { return Position; }
            set { Position = Convert.ToInt32(value ?? 0); }
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemProgressBar();
        }

        protected override Control CreateInnerControl()
        {
            return new ProgressBar();
        }

        protected internal override void ApplyProperties()
        {
            base.ApplyProperties();
            Bar.Minimum = Properties.Minimum;
            Bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
        }
    }

    /// <summary>A progress bar that shows work going on without a position.</summary>
    public class MarqueeProgressBarControl : BaseEdit
    {
        /// <summary>The settings of the editor.</summary>
        public new RepositoryItemMarqueeProgressBar Properties
        {
            get { return (RepositoryItemMarqueeProgressBar)base.Properties; }
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemMarqueeProgressBar();
        }

        protected override Control CreateInnerControl()
        {
            return new ProgressBar { Style = ProgressBarStyle.Marquee };
        }
    }

    /// <summary>A list of items with check boxes.</summary>
    public class CheckedListBoxControl : CheckedListBox, System.ComponentModel.ISupportInitialize
    {
        private object dataSource;

        /// <summary>How items are selected (the check boxes are what counts).</summary>
        public new SelectionMode SelectionMode { get; set; }

        /// <summary>The items shown, taken over at once (also before the control is on a form).</summary>
        public new object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                Items.Clear();
                var items = ListBindingHelper.GetList(value) as System.Collections.IEnumerable;
                if (items != null) foreach (object item in items) Items.Add(item);
            }
        }

        void System.ComponentModel.ISupportInitialize.BeginInit() { }

        void System.ComponentModel.ISupportInitialize.EndInit() { }
    }

    /// <summary>A list of items.</summary>
    public class ListBoxControl : ListBox, System.ComponentModel.ISupportInitialize
    {
        void System.ComponentModel.ISupportInitialize.BeginInit() { }

        void System.ComponentModel.ISupportInitialize.EndInit() { }
    }

    /// <summary>A group box with a caption.</summary>
    public class GroupControl : GroupBox, System.ComponentModel.ISupportInitialize
    {
        void System.ComponentModel.ISupportInitialize.BeginInit() { }

        void System.ComponentModel.ISupportInitialize.EndInit() { }
    }

    /// <summary>A splitter between docked controls.</summary>
    public class SplitterControl : Splitter
    {
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>Shows an error icon beside an editor.</summary>
    public class DXErrorProvider : ErrorProvider
    {
    }
}
