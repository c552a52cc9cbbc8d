// Stand-in for DevExpress (DevExpress.XtraGrid.Views.Grid), which no package registry serves here.
using System;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>A view showing the rows as a table, one column per shown GridColumn.</summary>
    public class GridView : ColumnView
    {
        /// <summary>Creates the view.</summary>
        public GridView()
        {
            OptionsView = new GridOptionsView(this);
            OptionsSelection = new GridOptionsSelection();
            Appearance = new GridViewAppearances();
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

        /// <summary>Appearances of the parts of the view.</summary>
        public GridViewAppearances Appearance { get; private set; }

        protected internal override bool ColumnAutoWidth
        {
            get { return OptionsView.ColumnAutoWidth; }
        }

        /// <summary>Sets each shown column's width to fit its caption and cells.</summary>
        public void BestFitColumns()
        {
            if (IsShown) GridControl.BestFit();
        }
    }

    /// <summary>Display options of a grid view.</summary>
    public class GridOptionsView
    {
        private readonly GridView view;
        private bool columnAutoWidth = true;

        internal GridOptionsView(GridView view)
        {
            this.view = view;
            ShowGroupPanel = true;
        }

        /// <summary>The shown columns fill the width of the control.</summary>
        public bool ColumnAutoWidth
        {
            get { return columnAutoWidth; }
            set { columnAutoWidth = value; view.LayoutChanged(); }
        }

        /// <summary>The group panel is shown (this stand-in has none).</summary>
        public bool ShowGroupPanel { get; set; }
    }

    /// <summary>Selection options of a grid view.</summary>
    public class GridOptionsSelection
    {
        /// <summary>The focused cell is drawn apart from its row.</summary>
        public bool EnableAppearanceFocusedCell { get; set; }
    }

    /// <summary>Appearances of the parts of a grid view.</summary>
    public class GridViewAppearances
    {
        /// <summary>Creates empty appearances.</summary>
        public GridViewAppearances()
        {
            HeaderPanel = new AppearanceObject();
        }

        /// <summary>The column headers.</summary>
        public AppearanceObject HeaderPanel { get; private set; }
    }
}
