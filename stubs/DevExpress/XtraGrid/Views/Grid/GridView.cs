// Stand-in for DevExpress (DevExpress.XtraGrid.Views.Grid), which no package registry serves here.
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>A view showing the rows as a table, one column per shown GridColumn, with row indicator and footer.</summary>
    public class GridView : ColumnView
    {
        private int indicatorWidth = -1, rowHeight = -1, columnPanelRowHeight = -1;

        /// <summary>Creates the view.</summary>
        public GridView()
        {
            OptionsView = new GridOptionsView(this);
            OptionsSelection = new GridOptionsSelection();
            OptionsCustomization = new GridOptionsCustomization();
            OptionsMenu = new GridOptionsMenu();
            OptionsNavigation = new GridOptionsNavigation();
            OptionsPrint = new GridOptionsPrint();
            OptionsDetail = new GridOptionsDetail();
            Appearance = new GridViewAppearances();
            Appearance.Changed += delegate { LayoutChanged(); };
            GroupSummary = new GridGroupSummaryItemCollection();
        }

        /// <summary>Creates the view for a control.</summary>
        public GridView(GridControl gridControl) : this()
        {
            GridControl = gridControl;
        }

        /// <summary>Display options.</summary>
        public GridOptionsView OptionsView { get; private set; }
        /// <summary>Selection options.</summary>
        public GridOptionsSelection OptionsSelection { get; private set; }
        /// <summary>What the user may change.</summary>
        public GridOptionsCustomization OptionsCustomization { get; private set; }
        /// <summary>Which menus are shown.</summary>
        public GridOptionsMenu OptionsMenu { get; private set; }
        /// <summary>Keyboard navigation options.</summary>
        public GridOptionsNavigation OptionsNavigation { get; private set; }
        /// <summary>Print options.</summary>
        public GridOptionsPrint OptionsPrint { get; private set; }
        /// <summary>Master-detail options.</summary>
        public GridOptionsDetail OptionsDetail { get; private set; }
        /// <summary>Appearances of the parts of the view.</summary>
        public GridViewAppearances Appearance { get; private set; }
        /// <summary>Summaries of group rows.</summary>
        public GridGroupSummaryItemCollection GroupSummary { get; private set; }

        /// <summary>Width of the row indicator, -1 for the default.</summary>
        public int IndicatorWidth
        {
            get { return indicatorWidth; }
            set { indicatorWidth = value; LayoutChanged(); }
        }

        /// <summary>Height of a row, 0 or less for the default.</summary>
        public int RowHeight
        {
            get { return rowHeight; }
            set { rowHeight = value; LayoutChanged(); }
        }

        /// <summary>Height of the column headers, 0 or less for the default.</summary>
        public int ColumnPanelRowHeight
        {
            get { return columnPanelRowHeight; }
            set { columnPanelRowHeight = value; LayoutChanged(); }
        }

        /// <summary>Height of group rows (this view shows none).</summary>
        public int GroupRowHeight { get; set; }

        /// <summary>Raised for each row before it is drawn, to set its appearance.</summary>
        public event RowStyleEventHandler RowStyle;

        /// <summary>Raised before a menu is shown on a right click.</summary>
        public event GridMenuEventHandler ShowGridMenu;

        /// <summary>Raised to draw a row's indicator cell.</summary>
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;

        protected internal override bool ColumnAutoWidth
        {
            get { return OptionsView.ColumnAutoWidth; }
        }

        /// <summary>Sets each shown column's width to fit its caption and cells.</summary>
        public void BestFitColumns()
        {
            if (IsLocked) BestFitPending = true;
            else if (IsShown) GridControl.BestFit();
        }

        /// <summary>BestFitColumns was called while updates were held back.</summary>
        internal bool BestFitPending { get; set; }

        /// <summary>Removes the grouping (rows are never grouped by this view).</summary>
        public void ClearGrouping()
        {
            LayoutChanged();
        }

        /// <summary>Layout data of the view as shown now.</summary>
        public BaseViewInfo GetViewInfo()
        {
            return IsShown ? GridControl.GetViewInfo(this) : new GridViewInfo(this);
        }

        /// <summary>What lies at a point of the control.</summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            return IsShown ? GridControl.CalcHitInfo(point) : new GridHitInfo();
        }

        /// <summary>Draws a column's header again.</summary>
        public void InvalidateColumnHeader(GridColumn column)
        {
            if (IsShown) GridControl.InvalidateHeader(column);
        }

        /// <summary>Draws an area of the control again.</summary>
        public void InvalidateRect(Rectangle rect)
        {
            if (IsShown) GridControl.Invalidate(rect, true);
        }

        internal void RaiseRowStyle(RowStyleEventArgs e)
        {
            RowStyle?.Invoke(this, e);
        }

        internal void RaiseShowGridMenu(GridMenuEventArgs e)
        {
            ShowGridMenu?.Invoke(this, e);
        }

        internal bool RaiseCustomDrawRowIndicator(RowIndicatorCustomDrawEventArgs e)
        {
            if (CustomDrawRowIndicator == null) return false;
            CustomDrawRowIndicator(this, e);
            return true;
        }
    }

    /// <summary>Display options of a grid view.</summary>
    public class GridOptionsView
    {
        private readonly GridView view;
        private bool columnAutoWidth = true, showIndicator = true, showFooter, showColumnHeaders = true, showHorzLines = true, showVertLines = true;

        internal GridOptionsView(GridView view)
        {
            this.view = view;
            ShowGroupPanel = true;
        }

        /// <summary>The shown columns fill the width of the control.</summary>
        public bool ColumnAutoWidth { get { return columnAutoWidth; } set { columnAutoWidth = value; view.LayoutChanged(); } }
        /// <summary>The row indicator is shown.</summary>
        public bool ShowIndicator { get { return showIndicator; } set { showIndicator = value; view.LayoutChanged(); } }
        /// <summary>The footer with the column summaries is shown.</summary>
        public bool ShowFooter { get { return showFooter; } set { showFooter = value; view.LayoutChanged(); } }
        /// <summary>The column headers are shown.</summary>
        public bool ShowColumnHeaders { get { return showColumnHeaders; } set { showColumnHeaders = value; view.LayoutChanged(); } }
        /// <summary>Lines between rows are drawn.</summary>
        public bool ShowHorzLines { get { return showHorzLines; } set { showHorzLines = value; view.LayoutChanged(); } }
        /// <summary>Lines between columns are drawn.</summary>
        public bool ShowVertLines { get { return showVertLines; } set { showVertLines = value; view.LayoutChanged(); } }
        /// <summary>The group panel is shown (this view has none).</summary>
        public bool ShowGroupPanel { get; set; }
    }

    /// <summary>Selection options of a grid view.</summary>
    public class GridOptionsSelection
    {
        /// <summary>The focused cell is drawn apart from its row.</summary>
        public bool EnableAppearanceFocusedCell { get; set; }
    }

    /// <summary>What the user may change in a grid view.</summary>
    public class GridOptionsCustomization
    {
        /// <summary>Creates the default options.</summary>
        public GridOptionsCustomization()
        {
            AllowFilter = AllowGroup = AllowSort = true;
        }

        /// <summary>Rows may be filtered.</summary>
        public bool AllowFilter { get; set; }
        /// <summary>Rows may be grouped.</summary>
        public bool AllowGroup { get; set; }
        /// <summary>Rows may be sorted by clicking a header.</summary>
        public bool AllowSort { get; set; }
    }

    /// <summary>Which menus a grid view shows.</summary>
    public class GridOptionsMenu
    {
        /// <summary>Creates the default options.</summary>
        public GridOptionsMenu()
        {
            EnableColumnMenu = EnableFooterMenu = EnableGroupPanelMenu = true;
        }

        /// <summary>The column header menu is shown.</summary>
        public bool EnableColumnMenu { get; set; }
        /// <summary>The footer menu is shown.</summary>
        public bool EnableFooterMenu { get; set; }
        /// <summary>The group panel menu is shown.</summary>
        public bool EnableGroupPanelMenu { get; set; }
        /// <summary>The group summary editor item is in the menu.</summary>
        public bool ShowGroupSummaryEditorItem { get; set; }
    }

    /// <summary>Keyboard navigation options.</summary>
    public class GridOptionsNavigation
    {
        /// <summary>Enter moves to the next column.</summary>
        public bool EnterMoveNextColumn { get; set; }
    }

    /// <summary>Print options.</summary>
    public class GridOptionsPrint
    {
        /// <summary>Creates the default options.</summary>
        public GridOptionsPrint()
        {
            AutoWidth = PrintFooter = true;
        }

        /// <summary>Columns are fitted to the page width.</summary>
        public bool AutoWidth { get; set; }
        /// <summary>The footer is printed.</summary>
        public bool PrintFooter { get; set; }
    }

    /// <summary>Master-detail options (this view shows no details).</summary>
    public class GridOptionsDetail
    {
        /// <summary>Rows can be expanded to details.</summary>
        public bool EnableMasterViewMode { get; set; }
        /// <summary>Detail tabs are shown.</summary>
        public bool ShowDetailTabs { get; set; }
        /// <summary>Details are expanded to fit.</summary>
        public bool SmartDetailExpand { get; set; }
    }

    /// <summary>Appearances of the parts of a grid view.</summary>
    public class GridViewAppearances
    {
        /// <summary>Creates empty appearances.</summary>
        public GridViewAppearances()
        {
            foreach (AppearanceObject part in new[] { HeaderPanel, Row, Empty })
                part.Changed += delegate { Changed?.Invoke(this, EventArgs.Empty); };
        }

        internal event EventHandler Changed;

        /// <summary>The column headers.</summary>
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        /// <summary>The rows.</summary>
        public AppearanceObject Row { get; } = new AppearanceObject();
        /// <summary>The area below the last row.</summary>
        public AppearanceObject Empty { get; } = new AppearanceObject();
        /// <summary>Odd rows.</summary>
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        /// <summary>Even rows.</summary>
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        /// <summary>The focused row.</summary>
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        /// <summary>The footer.</summary>
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
    }

    /// <summary>Data of RowStyle: the row and its appearance to change.</summary>
    public class RowStyleEventArgs : EventArgs
    {
        /// <summary>Creates the data.</summary>
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Appearance = appearance;
        }

        /// <summary>Handle of the row.</summary>
        public int RowHandle { get; private set; }
        /// <summary>Appearance of the row.</summary>
        public AppearanceObject Appearance { get; private set; }
    }

    /// <summary>Handler of RowStyle.</summary>
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    /// <summary>Kind of a grid menu.</summary>
    public enum GridMenuType { Column, Summary, Group, User, Row }

    /// <summary>Data of ShowGridMenu.</summary>
    public class GridMenuEventArgs : EventArgs
    {
        /// <summary>Creates the data.</summary>
        public GridMenuEventArgs(GridMenuType menuType, GridViewMenu menu, Point point, GridHitInfo hitInfo)
        {
            MenuType = menuType;
            Menu = menu;
            Point = point;
            HitInfo = hitInfo;
            Allow = true;
        }

        /// <summary>Kind of menu.</summary>
        public GridMenuType MenuType { get; private set; }
        /// <summary>The menu, null for GridMenuType.User.</summary>
        public GridViewMenu Menu { get; set; }
        /// <summary>Point in the control.</summary>
        public Point Point { get; private set; }
        /// <summary>What was clicked.</summary>
        public GridHitInfo HitInfo { get; private set; }
        /// <summary>Whether the menu may be shown.</summary>
        public bool Allow { get; set; }
    }

    /// <summary>Handler of ShowGridMenu.</summary>
    public delegate void GridMenuEventHandler(object sender, GridMenuEventArgs e);

    /// <summary>Data of CustomDrawRowIndicator.</summary>
    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        /// <summary>Creates the data.</summary>
        public RowIndicatorCustomDrawEventArgs(int rowHandle, IndicatorObjectInfoArgs info)
        {
            RowHandle = rowHandle;
            Info = info;
        }

        /// <summary>Handle of the row.</summary>
        public int RowHandle { get; private set; }
        /// <summary>What the indicator cell shows.</summary>
        public IndicatorObjectInfoArgs Info { get; private set; }
        /// <summary>The handler drew the cell itself.</summary>
        public bool Handled { get; set; }
    }

    /// <summary>Handler of CustomDrawRowIndicator.</summary>
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>What lies at a point of a grid.</summary>
    public enum GridHitTest { None, Column, ColumnButton, RowIndicator, RowCell, EmptyRow, Footer }

    /// <summary>What lies at a point of a grid: part, column and row.</summary>
    public class GridHitInfo
    {
        /// <summary>Creates an empty hit.</summary>
        public GridHitInfo()
        {
            RowHandle = GridControl.InvalidRowHandle;
        }

        /// <summary>The part hit.</summary>
        public GridHitTest HitTest { get; set; }
        /// <summary>The column hit, or null.</summary>
        public GridColumn Column { get; set; }
        /// <summary>The row hit, InvalidRowHandle for none.</summary>
        public int RowHandle { get; set; }

        /// <summary>A column header or the column button was hit.</summary>
        public bool InColumnPanel
        {
            get { return HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnButton; }
        }

        /// <summary>A row was hit.</summary>
        public bool InRow
        {
            get { return HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator; }
        }

        /// <summary>A cell was hit.</summary>
        public bool InRowCell
        {
            get { return HitTest == GridHitTest.RowCell; }
        }
    }

    /// <summary>Layout data of a grid view: the header cells and the appearances used to paint.</summary>
    public class GridViewInfo : BaseViewInfo
    {
        /// <summary>Creates the data.</summary>
        public GridViewInfo(GridView view)
        {
            View = view;
            ColumnsInfo = new System.Collections.Generic.List<GridColumnInfoArgs>();
        }

        /// <summary>The view.</summary>
        public GridView View { get; private set; }
        /// <summary>The header cells, the column button first.</summary>
        public System.Collections.Generic.List<GridColumnInfoArgs> ColumnsInfo { get; private set; }
        /// <summary>The appearances used to paint.</summary>
        public GridViewAppearances PaintAppearance
        {
            get { return View.Appearance; }
        }
    }
}
