// Stand-in for DevExpress (DevExpress.XtraTab), which no package registry serves here.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    /// <summary>Where the tab headers are.</summary>
    public enum TabHeaderLocation { Top, Bottom, Left, Right }

    /// <summary>Where close buttons of pages are shown.</summary>
    public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InAllTabPageHeaders, InAllTabPagesAndTabControlHeader, InTabControlHeader }

    /// <summary>A tab control whose pages can be hidden (PageVisible) and carry images.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private readonly Dictionary<XtraTabPage, int> hiddenPages = new Dictionary<XtraTabPage, int>();
        private TabHeaderLocation headerLocation;

        /// <summary>The page shown.</summary>
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        /// <summary>Where the tab headers are.</summary>
        public TabHeaderLocation HeaderLocation
        {
            get { return headerLocation; }
            set
            {
                headerLocation = value;
                Alignment = value == TabHeaderLocation.Bottom ? TabAlignment.Bottom : value == TabHeaderLocation.Left ? TabAlignment.Left
                    : value == TabHeaderLocation.Right ? TabAlignment.Right : TabAlignment.Top;
            }
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            var page = e.Control as XtraTabPage;
            if (page == null) return;
            page.Owner = this;
            ShowImage(page);
            if (!page.PageVisible) UpdatePageVisibility(page);
        }

        internal void ShowImage(XtraTabPage page)
        {
            if (page.Image == null) return;
            if (ImageList == null) ImageList = new ImageList { ImageSize = new Size(16, 16), ColorDepth = ColorDepth.Depth32Bit };
            ImageList.Images.Add(page.Image);
            page.ImageIndex = ImageList.Images.Count - 1;
        }

        /// <summary>
        /// A hidden page is taken out of TabPages in this stub, unlike DevExpress, where it stays
        /// in TabPages and only its header is hidden; its old index is remembered so that showing
        /// it again puts it back there, or at the end if fewer pages remain.
        /// </summary>
        internal void UpdatePageVisibility(XtraTabPage page)
        {
            if (!page.PageVisible && TabPages.Contains(page))
            {
                hiddenPages[page] = TabPages.IndexOf(page);
                TabPages.Remove(page);
            }
            else if (page.PageVisible && hiddenPages.ContainsKey(page))
            {
                TabPages.Insert(System.Math.Min(hiddenPages[page], TabPages.Count), page);
                hiddenPages.Remove(page);
            }
        }
    }

    /// <summary>A page of an XtraTabControl.</summary>
    public class XtraTabPage : TabPage
    {
        private bool pageVisible = true;
        private Image image;

        internal XtraTabControl Owner { get; set; }

        /// <summary>Whether the page's tab is shown.</summary>
        public bool PageVisible
        {
            get { return pageVisible; }
            set
            {
                pageVisible = value;
                if (Owner != null) Owner.UpdatePageVisibility(this);
            }
        }

        /// <summary>Image in the page's tab.</summary>
        public Image Image
        {
            get { return image; }
            set
            {
                image = value;
                if (Owner != null) Owner.ShowImage(this);
            }
        }
    }
}
