// Stand-in for DevExpress (XtraBars bar items), which no package registry serves here: each item shows as Windows Forms tool strip items.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    /// <summary>When a bar item is shown.</summary>
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    /// <summary>What a bar item shows of itself.</summary>
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }

    /// <summary>Where an item link stands in its bar.</summary>
    public enum BarItemLinkAlignment { Default, Left, Right }

    /// <summary>Handles a click on a bar item.</summary>
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>Data of a click on a bar item.</summary>
    public class ItemClickEventArgs : EventArgs
    {
        /// <summary>Creates the data for the clicked item.</summary>
        public ItemClickEventArgs(BarItem item) { Item = item; }

        /// <summary>The clicked item.</summary>
        public BarItem Item { get; private set; }
    }

    /// <summary>A keyboard shortcut of a bar item.</summary>
    public class BarShortcut
    {
        /// <summary>Creates the shortcut for the given keys.</summary>
        public BarShortcut(Keys key) { Key = key; }

        /// <summary>The keys of the shortcut.</summary>
        public Keys Key { get; private set; }
    }

    /// <summary>A named category of bar items.</summary>
    public class BarManagerCategory
    {
        /// <summary>Creates the category.</summary>
        public BarManagerCategory(string name, Guid guid) { Name = name; Guid = guid; }

        /// <summary>The category's name.</summary>
        public string Name { get; private set; }

        /// <summary>The category's id.</summary>
        public Guid Guid { get; private set; }
    }

    /// <summary>A place of a bar item in a bar, menu or page group.</summary>
    public class LinkPersistInfo
    {
        /// <summary>Creates the link to the item.</summary>
        public LinkPersistInfo(BarItem item) : this(item, false) { }

        /// <summary>Creates the link to the item, after a separator when beginGroup is set.</summary>
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }

        /// <summary>The linked item.</summary>
        public BarItem Item { get; private set; }

        /// <summary>Whether a separator stands before the item.</summary>
        public bool BeginGroup { get; private set; }
    }

    /// <summary>The item links of a bar, menu or page group.</summary>
    public class BarItemLinkCollection : List<LinkPersistInfo>
    {
        /// <summary>Raised for each link added.</summary>
        internal event Action<LinkPersistInfo> Added;

        /// <summary>Adds a link to the item.</summary>
        public void Add(BarItem item) { Add(item, false); }

        /// <summary>Adds a link to the item, after a separator when beginGroup is set.</summary>
        public void Add(BarItem item, bool beginGroup)
        {
            LinkPersistInfo link = new LinkPersistInfo(item, beginGroup);
            base.Add(link);
            if (Added != null) Added(link);
        }

        /// <summary>Adds the tool strip items of the links to the target.</summary>
        internal static void Fill(ToolStripItemCollection target, IEnumerable<LinkPersistInfo> links, bool inMenu)
        {
            foreach (LinkPersistInfo link in links)
            {
                if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(link.Item.CreateView(inMenu));
            }
        }
    }

    /// <summary>An item of bars, menus and ribbons; it shows as one tool strip item per link.</summary>
    public class BarItem : Component
    {
        private readonly List<ToolStripItem> views = new List<ToolStripItem>();
        private string caption = "";
        private Image glyph;
        private bool enabled = true;
        private BarItemVisibility visibility = BarItemVisibility.Always;

        /// <summary>Raised when the item is clicked.</summary>
        public event ItemClickEventHandler ItemClick;

        /// <summary>The item's name.</summary>
        public string Name { get; set; }

        /// <summary>The item's id in its manager.</summary>
        public int Id { get; set; }

        /// <summary>The id of the item's category.</summary>
        public Guid CategoryGuid { get; set; }

        /// <summary>The description, shown as tool tip.</summary>
        public string Description { get; set; }

        /// <summary>The large image.</summary>
        public Image LargeGlyph { get; set; }

        /// <summary>The tool tip.</summary>
        public SuperToolTip SuperTip { get; set; }

        /// <summary>The keyboard shortcut.</summary>
        public BarShortcut ItemShortcut { get; set; }

        /// <summary>What the item shows of itself.</summary>
        public BarItemPaintStyle PaintStyle { get; set; }

        /// <summary>The text.</summary>
        public string Caption
        {
            get { return caption; }
            set { caption = value; Update(); }
        }

        /// <summary>The small image.</summary>
        public Image Glyph
        {
            get { return glyph; }
            set { glyph = value; Update(); }
        }

        /// <summary>Whether the item can be clicked.</summary>
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Update(); }
        }

        /// <summary>Whether the item is shown.</summary>
        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; Update(); }
        }

        /// <summary>Raises ItemClick, as a click on the item does when it is enabled.</summary>
        public void PerformClick()
        {
            if (Enabled) OnClick();
        }

        /// <summary>Handles a click on one of the item's views.</summary>
        internal virtual void OnClick()
        {
            if (ItemClick != null) ItemClick(this, new ItemClickEventArgs(this));
        }

        /// <summary>Creates a tool strip item that shows this item and follows its state.</summary>
        internal ToolStripItem CreateView(bool inMenu)
        {
            ToolStripItem view = NewView(inMenu);
            views.Add(view);
            UpdateView(view);
            return view;
        }

        /// <summary>Creates the tool strip item of this kind of bar item.</summary>
        protected virtual ToolStripItem NewView(bool inMenu)
        {
            ToolStripItem view = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            if (!inMenu) view.TextImageRelation = TextImageRelation.ImageAboveText;
            view.Click += delegate { PerformClick(); };
            return view;
        }

        /// <summary>Brings the view in line with the item's state.</summary>
        protected virtual void UpdateView(ToolStripItem view)
        {
            view.Text = Caption;
            view.Image = Glyph ?? LargeGlyph;
            view.ToolTipText = string.IsNullOrEmpty(Description) ? Caption : Description;
            view.Enabled = Enabled;
            view.Visible = Visibility != BarItemVisibility.Never && Visibility != BarItemVisibility.OnlyInCustomizing;
        }

        /// <summary>Brings all views in line with the item's state.</summary>
        protected void Update()
        {
            foreach (ToolStripItem view in views) UpdateView(view);
        }
    }

    /// <summary>A button.</summary>
    public class BarButtonItem : BarItem { }

    /// <summary>A button that stays pressed while checked.</summary>
    public class BarCheckItem : BarItem
    {
        private bool isChecked;

        /// <summary>Raised when Checked changes.</summary>
        public event ItemClickEventHandler CheckedChanged;

        /// <summary>Whether the item is checked.</summary>
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                Update();
                if (CheckedChanged != null) CheckedChanged(this, new ItemClickEventArgs(this));
            }
        }

        internal override void OnClick()
        {
            Checked = !Checked;
            base.OnClick();
        }

        protected override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            if (view is ToolStripButton) ((ToolStripButton)view).Checked = Checked;
            if (view is ToolStripMenuItem) ((ToolStripMenuItem)view).Checked = Checked;
        }
    }

    /// <summary>A text with an optional image, as in a status bar.</summary>
    public class BarStaticItem : BarItem
    {
        /// <summary>Where the item stands in its bar.</summary>
        public BarItemLinkAlignment Alignment { get; set; }

        /// <summary>The alignment of the text.</summary>
        public StringAlignment TextAlignment { get; set; }

        protected override ToolStripItem NewView(bool inMenu)
        {
            ToolStripLabel view = new ToolStripLabel();
            if (Alignment == BarItemLinkAlignment.Right) view.Alignment = ToolStripItemAlignment.Right;
            return view;
        }
    }

    /// <summary>A sub menu of item links.</summary>
    public class BarSubItem : BarItem
    {
        private readonly List<LinkPersistInfo> links = new List<LinkPersistInfo>();

        /// <summary>The links of the sub menu.</summary>
        public List<LinkPersistInfo> LinksPersistInfo
        {
            get { return links; }
        }

        protected override ToolStripItem NewView(bool inMenu)
        {
            ToolStripDropDownItem view = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            BarItemLinkCollection.Fill(view.DropDownItems, links, true);
            return view;
        }
    }

    /// <summary>A group of buttons in a ribbon page group.</summary>
    public class BarButtonGroup : BarItem { }

    /// <summary>A container of item links.</summary>
    public class BarLinkContainerItem : BarItem { }
}
