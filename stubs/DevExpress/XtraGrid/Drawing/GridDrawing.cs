// Stand-in for DevExpress (DevExpress.XtraGrid.Drawing, .Menu), which no package registry serves here.
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>Kind of a header cell.</summary>
    public enum GridColumnInfoType { Column, ColumnButton, EmptyColumn }
}

namespace DevExpress.XtraGrid.Drawing
{
    /// <summary>A header cell: kind, column and bounds.</summary>
    public class GridColumnInfoArgs
    {
        /// <summary>Kind of cell.</summary>
        public GridColumnInfoType Type { get; set; }
        /// <summary>The column, null for the column button.</summary>
        public GridColumn Column { get; set; }
        /// <summary>Bounds in the control.</summary>
        public Rectangle Bounds { get; set; }
    }

    /// <summary>What a row indicator cell shows.</summary>
    public class IndicatorObjectInfoArgs
    {
        /// <summary>Creates the data.</summary>
        public IndicatorObjectInfoArgs(Rectangle bounds)
        {
            Bounds = bounds;
            ImageIndex = 0;
        }

        /// <summary>Text shown.</summary>
        public string DisplayText { get; set; }
        /// <summary>Image shown, -1 for none.</summary>
        public int ImageIndex { get; set; }
        /// <summary>Bounds of the cell.</summary>
        public Rectangle Bounds { get; private set; }
    }
}

namespace DevExpress.XtraGrid.Menu
{
    using System;
    using System.Windows.Forms;
    using DevExpress.XtraGrid.Views.Grid;

    /// <summary>A menu of a grid view.</summary>
    public class GridViewMenu
    {
        private readonly ContextMenuStrip strip = new ContextMenuStrip();

        /// <summary>Creates an empty menu.</summary>
        public GridViewMenu(GridView view)
        {
            View = view;
        }

        /// <summary>The view.</summary>
        public GridView View { get; private set; }

        /// <summary>Whether the menu was shown.</summary>
        public bool IsShown { get; private set; }

        /// <summary>Adds an item.</summary>
        protected void AddItem(string caption, Action action)
        {
            strip.Items.Add(caption, null, delegate { action(); });
        }

        /// <summary>Shows the menu at a point of the control.</summary>
        public void Show(System.Drawing.Point point)
        {
            IsShown = true;
            if (View.GridControl != null) strip.Show(View.GridControl, point);
        }
    }

    /// <summary>The menu of a column header: best fit, hide the column.</summary>
    public class GridViewColumnMenu : GridViewMenu
    {
        /// <summary>Creates the menu for a column (null when the column button was hit).</summary>
        public GridViewColumnMenu(GridView view, DevExpress.XtraGrid.Columns.GridColumn column) : base(view)
        {
            AddItem("Best Fit (all columns)", view.BestFitColumns);
            if (column != null) AddItem("Hide This Column", () => column.Visible = false);
        }
    }
}
