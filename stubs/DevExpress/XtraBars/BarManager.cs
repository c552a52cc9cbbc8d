// Stand-in for DevExpress (XtraBars bar manager, bars and popup menus), which no package registry serves here: bars are tool strips, menus are context menu strips.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    /// <summary>The side a bar docks to.</summary>
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

    /// <summary>How a menu draws its items.</summary>
    public enum MenuDrawMode { Default, SmallImagesText, LargeImagesText, LargeImagesTextDescription }

    /// <summary>Options of a bar.</summary>
    public class BarOptions
    {
        /// <summary>Whether the bar offers quick customization.</summary>
        public bool AllowQuickCustomization { get; set; }

        /// <summary>Whether the bar draws a drag border.</summary>
        public bool DrawDragBorder { get; set; }

        /// <summary>Whether the bar wraps its items.</summary>
        public bool MultiLine { get; set; }

        /// <summary>Whether the bar takes its whole row.</summary>
        public bool UseWholeRow { get; set; }
    }

    /// <summary>A tool bar of item links.</summary>
    public class Bar : ToolStrip
    {
        private readonly List<LinkPersistInfo> links = new List<LinkPersistInfo>();
        private readonly BarOptions optionsBar = new BarOptions();

        /// <summary>The bar's name.</summary>
        public string BarName { get; set; }

        /// <summary>The bar's column in its dock row.</summary>
        public int DockCol { get; set; }

        /// <summary>The bar's row in its dock control.</summary>
        public int DockRow { get; set; }

        /// <summary>The side the bar docks to.</summary>
        public BarDockStyle DockStyle { get; set; }

        /// <summary>The links of the bar.</summary>
        public List<LinkPersistInfo> LinksPersistInfo
        {
            get { return links; }
        }

        /// <summary>Options of the bar.</summary>
        public BarOptions OptionsBar
        {
            get { return optionsBar; }
        }

        /// <summary>Shows the linked items.</summary>
        internal void Build()
        {
            Items.Clear();
            GripStyle = ToolStripGripStyle.Hidden;
            BarItemLinkCollection.Fill(Items, links, false);
            foreach (ToolStripItem item in Items)
            {
                item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                item.TextImageRelation = TextImageRelation.ImageBeforeText;
            }
        }
    }

    /// <summary>The place at a side of a form where bars dock.</summary>
    public class BarDockControl : Panel
    {
    }

    /// <summary>A dock control placed freely on a form.</summary>
    public class StandaloneBarDockControl : BarDockControl
    {
    }

    /// <summary>Places its bars in the dock controls of its form.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        private readonly List<Bar> bars = new List<Bar>();
        private readonly List<BarDockControl> dockControls = new List<BarDockControl>();
        private readonly List<BarItem> items = new List<BarItem>();

        /// <summary>Creates the manager.</summary>
        public BarManager() { }

        /// <summary>Creates the manager in the container.</summary>
        public BarManager(IContainer container) { container.Add(this); }

        /// <summary>The bars.</summary>
        public List<Bar> Bars
        {
            get { return bars; }
        }

        /// <summary>The dock controls, in the order top, bottom, left, right.</summary>
        public List<BarDockControl> DockControls
        {
            get { return dockControls; }
        }

        /// <summary>The items.</summary>
        public List<BarItem> Items
        {
            get { return items; }
        }

        /// <summary>The control that holds the dock controls.</summary>
        public Control Form { get; set; }

        /// <summary>The highest item id plus one.</summary>
        public int MaxItemId { get; set; }

        /// <summary>Starts the initialization.</summary>
        public void BeginInit() { }

        /// <summary>Docks the dock controls and puts each bar into the one of its side.</summary>
        public void EndInit()
        {
            DockStyle[] sides = { DockStyle.Top, DockStyle.Bottom, DockStyle.Left, DockStyle.Right };
            for (int i = 0; i < dockControls.Count && i < sides.Length; i++)
            {
                dockControls[i].Dock = sides[i];
                dockControls[i].Size = Size.Empty;
            }
            foreach (Bar bar in bars)
            {
                int index = bar.DockStyle == BarDockStyle.Bottom ? 1 : bar.DockStyle == BarDockStyle.Left ? 2 : bar.DockStyle == BarDockStyle.Right ? 3 : 0;
                if (index >= dockControls.Count) continue;
                bar.Build();
                bar.Dock = DockStyle.Fill;
                BarDockControl dock = dockControls[index];
                dock.Controls.Add(bar);
                if (index < 2) dock.Height += bar.PreferredSize.Height;
                else dock.Width += bar.PreferredSize.Width;
            }
        }
    }

    /// <summary>A context menu of item links.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        private readonly List<LinkPersistInfo> links = new List<LinkPersistInfo>();
        private ContextMenuStrip menu;

        /// <summary>Creates the menu.</summary>
        public PopupMenu() { }

        /// <summary>Creates the menu in the container.</summary>
        public PopupMenu(IContainer container) { container.Add(this); }

        /// <summary>The links of the menu.</summary>
        public List<LinkPersistInfo> LinksPersistInfo
        {
            get { return links; }
        }

        /// <summary>The manager of the menu's items.</summary>
        public BarManager Manager { get; set; }

        /// <summary>The ribbon of the menu's items.</summary>
        public RibbonControl Ribbon { get; set; }

        /// <summary>The name.</summary>
        public string Name { get; set; }

        /// <summary>Starts the initialization.</summary>
        public void BeginInit() { }

        /// <summary>Ends the initialization.</summary>
        public void EndInit() { }

        /// <summary>Shows the menu at the point in screen coordinates.</summary>
        public void ShowPopup(Point point)
        {
            if (menu == null)
            {
                menu = new ContextMenuStrip();
                FillMenu(menu);
            }
            menu.Show(point);
        }

        /// <summary>Closes the menu.</summary>
        public void HidePopup()
        {
            if (menu != null) menu.Close();
        }

        /// <summary>Disposes the menu with its hosted controls.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && menu != null) menu.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>Adds the menu's items.</summary>
        internal virtual void FillMenu(ContextMenuStrip menu)
        {
            BarItemLinkCollection.Fill(menu.Items, links, true);
        }
    }
}
