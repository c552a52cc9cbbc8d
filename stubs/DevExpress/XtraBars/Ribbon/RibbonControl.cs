// Stand-in for DevExpress (XtraBars ribbon), which no package registry serves here: the ribbon is a tool strip (application button, quick access toolbar, page header links) over a tab control with one tool strip per page.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>Where the quick access toolbar stands.</summary>
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }

    /// <summary>The quick access toolbar of a ribbon.</summary>
    public class RibbonQuickAccessToolbar
    {
        private readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();

        /// <summary>The toolbar's links.</summary>
        public BarItemLinkCollection ItemLinks
        {
            get { return itemLinks; }
        }
    }

    /// <summary>A group of item links on a ribbon page.</summary>
    public class RibbonPageGroup : Component
    {
        private readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();

        /// <summary>Creates the group.</summary>
        public RibbonPageGroup() { Visible = true; }

        /// <summary>The group's links.</summary>
        public BarItemLinkCollection ItemLinks
        {
            get { return itemLinks; }
        }

        /// <summary>The name.</summary>
        public string Name { get; set; }

        /// <summary>The caption.</summary>
        public string Text { get; set; }

        /// <summary>Whether the group is shown.</summary>
        public bool Visible { get; set; }
    }

    /// <summary>A page of a ribbon.</summary>
    public class RibbonPage : Component
    {
        private readonly List<RibbonPageGroup> groups = new List<RibbonPageGroup>();

        /// <summary>The page's groups.</summary>
        public List<RibbonPageGroup> Groups
        {
            get { return groups; }
        }

        /// <summary>The name.</summary>
        public string Name { get; set; }

        /// <summary>The caption.</summary>
        public string Text { get; set; }

        /// <summary>The image shown beside the caption.</summary>
        public Image Image { get; set; }

        /// <summary>The tab page that shows this page.</summary>
        internal TabPage TabPage { get; set; }
    }

    /// <summary>The ribbon of a form, docked at its top.</summary>
    public class RibbonControl : Control, ISupportInitialize
    {
        private readonly List<BarManagerCategory> categories = new List<BarManagerCategory>();
        private readonly List<BarItem> items = new List<BarItem>();
        private readonly BarItemLinkCollection pageHeaderItemLinks = new BarItemLinkCollection();
        private readonly List<RibbonPage> pages = new List<RibbonPage>();
        private readonly RibbonQuickAccessToolbar toolbar = new RibbonQuickAccessToolbar();
        private readonly ToolStrip toolStrip = new ToolStrip();
        private readonly ToolStrip belowStrip = new ToolStrip();
        private readonly List<ToolStripItem> toolbarViews = new List<ToolStripItem>();
        private readonly TabControl tabs = new TabControl();
        private RibbonQuickAccessToolbarLocation toolbarLocation;
        private RibbonPage selectedPage;
        private bool built;

        /// <summary>Creates the ribbon.</summary>
        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = 120;
            tabs.Dock = DockStyle.Fill;
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            belowStrip.GripStyle = ToolStripGripStyle.Hidden;
            belowStrip.Dock = DockStyle.Bottom;
            belowStrip.Visible = false;
            Controls.Add(tabs);
            Controls.Add(toolStrip);
            Controls.Add(belowStrip);
            ToolStripMenuItem showBelow = new ToolStripMenuItem("Symbolleiste für den Schnellzugriff unterhalb anzeigen");
            showBelow.Click += delegate
            {
                ToolbarLocation = toolbarLocation == RibbonQuickAccessToolbarLocation.Below ? RibbonQuickAccessToolbarLocation.Above : RibbonQuickAccessToolbarLocation.Below;
            };
            toolStrip.ContextMenuStrip = belowStrip.ContextMenuStrip = new ContextMenuStrip();
            toolStrip.ContextMenuStrip.Items.Add(showBelow);
            toolStrip.ContextMenuStrip.Opening += delegate { showBelow.Checked = toolbarLocation == RibbonQuickAccessToolbarLocation.Below; };
            tabs.SelectedIndexChanged += delegate
            {
                foreach (RibbonPage page in pages)
                    if (page.TabPage == tabs.SelectedTab) selectedPage = page;
            };
        }

        /// <summary>The menu shown by the application button.</summary>
        public object ApplicationButtonDropDownControl { get; set; }

        /// <summary>The image of the application button.</summary>
        public Image ApplicationIcon { get; set; }

        /// <summary>The item categories.</summary>
        public List<BarManagerCategory> Categories
        {
            get { return categories; }
        }

        /// <summary>The items.</summary>
        public List<BarItem> Items
        {
            get { return items; }
        }

        /// <summary>The highest item id plus one.</summary>
        public int MaxItemId { get; set; }

        /// <summary>The links shown at the right of the page headers.</summary>
        public BarItemLinkCollection PageHeaderItemLinks
        {
            get { return pageHeaderItemLinks; }
        }

        /// <summary>The pages.</summary>
        public List<RibbonPage> Pages
        {
            get { return pages; }
        }

        /// <summary>The page shown.</summary>
        public RibbonPage SelectedPage
        {
            get { return selectedPage; }
            set
            {
                selectedPage = value;
                if (value != null && value.TabPage != null) tabs.SelectedTab = value.TabPage;
            }
        }

        /// <summary>The status bar of the ribbon's form.</summary>
        public RibbonStatusBar StatusBar { get; set; }

        /// <summary>The quick access toolbar.</summary>
        public RibbonQuickAccessToolbar Toolbar
        {
            get { return toolbar; }
        }

        /// <summary>Whether the quick access toolbar stands above or below the pages.</summary>
        public RibbonQuickAccessToolbarLocation ToolbarLocation
        {
            get { return toolbarLocation; }
            set
            {
                toolbarLocation = value;
                PlaceToolbar();
            }
        }

        /// <summary>Starts the initialization.</summary>
        public void BeginInit() { }

        /// <summary>Builds the tool strips and tab pages.</summary>
        public void EndInit()
        {
            Build();
        }

        protected override void OnCreateControl()
        {
            Build();
            base.OnCreateControl();
        }

        /// <summary>Builds the application button, the toolbar, the header links and a tab page per page.</summary>
        private void Build()
        {
            if (built) return;
            built = true;
            PopupMenu menu = ApplicationButtonDropDownControl as PopupMenu;
            if (menu != null)
            {
                ToolStripButton appButton = new ToolStripButton("Menü", ApplicationIcon);
                appButton.Click += delegate
                {
                    menu.ShowPopup(toolStrip.PointToScreen(new Point(appButton.Bounds.Left, appButton.Bounds.Bottom)));
                };
                toolStrip.Items.Add(SmallView(appButton));
            }
            foreach (LinkPersistInfo link in toolbar.ItemLinks)
            {
                if (link.BeginGroup && toolbarViews.Count > 0) toolbarViews.Add(new ToolStripSeparator());
                toolbarViews.Add(SmallView(link.Item.CreateView(false)));
            }
            PlaceToolbar();
            // Right-aligned items are laid out from the right, so the last link is added first.
            for (int i = pageHeaderItemLinks.Count - 1; i >= 0; i--)
            {
                ToolStripItem item = SmallView(pageHeaderItemLinks[i].Item.CreateView(false));
                item.Alignment = ToolStripItemAlignment.Right;
                toolStrip.Items.Add(item);
            }
            foreach (RibbonPage page in pages)
            {
                page.TabPage = new TabPage(page.Text);
                ToolStrip strip = new ToolStrip();
                strip.Dock = DockStyle.Fill;
                strip.GripStyle = ToolStripGripStyle.Hidden;
                // Items that do not fit in one row wrap into the next instead of hiding in an overflow menu.
                strip.LayoutStyle = ToolStripLayoutStyle.Flow;
                foreach (RibbonPageGroup group in page.Groups)
                {
                    if (!group.Visible) continue;
                    if (strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                    ToolStripLabel caption = new ToolStripLabel(group.Text);
                    caption.ForeColor = SystemColors.GrayText;
                    strip.Items.Add(caption);
                    BarItemLinkCollection.Fill(strip.Items, group.ItemLinks, false);
                }
                page.TabPage.Controls.Add(strip);
                tabs.TabPages.Add(page.TabPage);
            }
            SelectedPage = selectedPage;
        }

        /// <summary>Shows the tool strip item as a small button with its text.</summary>
        private static ToolStripItem SmallView(ToolStripItem view)
        {
            view.DisplayStyle = ToolStripItemDisplayStyle.Text;
            return view;
        }

        /// <summary>Puts the toolbar's items after the application button, or into the strip below the pages.</summary>
        private void PlaceToolbar()
        {
            if (!built) return;
            bool below = toolbarLocation == RibbonQuickAccessToolbarLocation.Below || toolbarLocation == RibbonQuickAccessToolbarLocation.Hidden;
            int index = ApplicationButtonDropDownControl is PopupMenu ? 1 : 0;
            foreach (ToolStripItem view in toolbarViews)
            {
                if (view.Owner != null) view.Owner.Items.Remove(view);
                if (below) belowStrip.Items.Add(view);
                else toolStrip.Items.Insert(index++, view);
            }
            belowStrip.Visible = toolbarLocation == RibbonQuickAccessToolbarLocation.Below;
        }
    }

    /// <summary>The status bar of a ribbon form, docked at its bottom.</summary>
    public class RibbonStatusBar : StatusStrip
    {
        private readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();

        /// <summary>Creates the status bar.</summary>
        public RibbonStatusBar()
        {
            Dock = DockStyle.Bottom;
            itemLinks.Added += delegate(LinkPersistInfo link) { Items.Add(link.Item.CreateView(false)); };
        }

        /// <summary>The status bar's links.</summary>
        public BarItemLinkCollection ItemLinks
        {
            get { return itemLinks; }
        }

        /// <summary>The ribbon of the status bar's form.</summary>
        public RibbonControl Ribbon { get; set; }
    }

    /// <summary>The menu of a ribbon's application button, with optional right and bottom panes.</summary>
    public class ApplicationMenu : PopupMenu
    {
        private readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();

        /// <summary>Creates the menu.</summary>
        public ApplicationMenu() { }

        /// <summary>Creates the menu in the container.</summary>
        public ApplicationMenu(IContainer container) : base(container) { }

        /// <summary>The menu's links.</summary>
        public BarItemLinkCollection ItemLinks
        {
            get { return itemLinks; }
        }

        /// <summary>How the menu draws its items.</summary>
        public MenuDrawMode MenuDrawMode { get; set; }

        /// <summary>The control shown below the items.</summary>
        public PopupControlContainer BottomPaneControlContainer { get; set; }

        /// <summary>The control shown beside the items.</summary>
        public PopupControlContainer RightPaneControlContainer { get; set; }

        /// <summary>Whether the right pane is shown.</summary>
        public bool ShowRightPane { get; set; }

        internal override void FillMenu(ContextMenuStrip menu)
        {
            base.FillMenu(menu);
            BarItemLinkCollection.Fill(menu.Items, itemLinks, true);
            if (ShowRightPane) AddPane(menu, RightPaneControlContainer);
            AddPane(menu, BottomPaneControlContainer);
        }

        /// <summary>Hosts the pane in the menu.</summary>
        private static void AddPane(ContextMenuStrip menu, Control pane)
        {
            if (pane == null) return;
            menu.Items.Add(new ToolStripSeparator());
            pane.Visible = true;
            menu.Items.Add(new PaneHost(pane));
        }

        /// <summary>Hosts a pane in a menu at the pane's own size; Mono lays out a menu item at its preferred size, which is otherwise one text line.</summary>
        private class PaneHost : ToolStripControlHost
        {
            private readonly Size size;

            public PaneHost(Control pane) : base(pane) { size = pane.Size; }

            public override Size GetPreferredSize(Size constrainingSize) { return size; }
        }
    }
}
