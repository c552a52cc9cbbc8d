// Stand-in for DevExpress (XtraBars ribbon gallery), which no package registry serves here: the gallery shows as a drop-down menu.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>An entry of a gallery.</summary>
    public class GalleryItem
    {
        /// <summary>Creates the entry.</summary>
        public GalleryItem(Image image, string caption, string description)
        {
            Image = image;
            Caption = caption;
            Description = description;
        }

        /// <summary>The image.</summary>
        public Image Image { get; set; }

        /// <summary>The text.</summary>
        public string Caption { get; set; }

        /// <summary>The description.</summary>
        public string Description { get; set; }

        /// <summary>The hint shown as tool tip.</summary>
        public string Hint { get; set; }

        /// <summary>Data of the caller.</summary>
        public object Tag { get; set; }
    }

    /// <summary>A captioned group of gallery entries.</summary>
    public class GalleryItemGroup
    {
        private readonly List<GalleryItem> items = new List<GalleryItem>();

        /// <summary>The group's caption.</summary>
        public string Caption { get; set; }

        /// <summary>The group's entries.</summary>
        public List<GalleryItem> Items
        {
            get { return items; }
        }
    }

    /// <summary>The groups of a gallery.</summary>
    public class RibbonGallery
    {
        private readonly List<GalleryItemGroup> groups = new List<GalleryItemGroup>();

        /// <summary>The gallery's groups.</summary>
        public List<GalleryItemGroup> Groups
        {
            get { return groups; }
        }
    }

    /// <summary>Data of an event on a gallery entry.</summary>
    public class GalleryItemEventArgs : EventArgs
    {
        /// <summary>Creates the data for the entry.</summary>
        public GalleryItemEventArgs(GalleryItem item) { Item = item; }

        /// <summary>The entry.</summary>
        public GalleryItem Item { get; private set; }
    }

    /// <summary>Data of a click on a gallery entry.</summary>
    public class GalleryItemClickEventArgs : GalleryItemEventArgs
    {
        /// <summary>Creates the data for the clicked entry.</summary>
        public GalleryItemClickEventArgs(GalleryItem item) : base(item) { }
    }

    /// <summary>Handles an event on a gallery entry.</summary>
    public delegate void GalleryItemEventHandler(object sender, GalleryItemEventArgs e);

    /// <summary>Handles a click on a gallery entry.</summary>
    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);
}

namespace DevExpress.XtraBars
{
    /// <summary>A gallery in a ribbon page group; its entries show as a drop-down menu.</summary>
    public class RibbonGalleryBarItem : BarItem
    {
        private readonly RibbonGallery gallery = new RibbonGallery();

        /// <summary>Raised when an entry is clicked.</summary>
        public event GalleryItemClickEventHandler GalleryItemClick;

        /// <summary>Raised when the mouse enters an entry.</summary>
        public event GalleryItemEventHandler GalleryItemHover;

        /// <summary>Raised when the mouse leaves an entry.</summary>
        public event GalleryItemEventHandler GalleryItemLeave;

        /// <summary>The gallery.</summary>
        public RibbonGallery Gallery
        {
            get { return gallery; }
        }

        protected override ToolStripItem NewView(bool inMenu)
        {
            ToolStripDropDownItem view = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            if (!inMenu) view.TextImageRelation = TextImageRelation.ImageAboveText;
            view.DropDownItems.Add(new ToolStripSeparator());
            view.DropDownOpening += delegate { FillMenu(view.DropDownItems); };
            return view;
        }

        /// <summary>Fills the menu with the gallery's groups and entries.</summary>
        private void FillMenu(ToolStripItemCollection menu)
        {
            menu.Clear();
            foreach (GalleryItemGroup group in gallery.Groups)
            {
                if (menu.Count > 0) menu.Add(new ToolStripSeparator());
                if (!string.IsNullOrEmpty(group.Caption)) menu.Add(new ToolStripLabel(group.Caption));
                foreach (GalleryItem item in group.Items)
                {
                    GalleryItem entry = item;
                    ToolStripMenuItem menuItem = new ToolStripMenuItem(entry.Caption, entry.Image);
                    menuItem.ToolTipText = entry.Hint;
                    menuItem.Click += delegate { if (GalleryItemClick != null) GalleryItemClick(this, new GalleryItemClickEventArgs(entry)); };
                    menuItem.MouseEnter += delegate { if (GalleryItemHover != null) GalleryItemHover(this, new GalleryItemEventArgs(entry)); };
                    menuItem.MouseLeave += delegate { if (GalleryItemLeave != null) GalleryItemLeave(this, new GalleryItemEventArgs(entry)); };
                    menu.Add(menuItem);
                }
            }
        }
    }
}
