// Stand-in for DevExpress (DevExpress.XtraGrid), which no package registry serves here.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// A grid showing its data source through its main view, in a DataGridView it hosts
    /// (virtual mode: each cell asks the view for its value).
    /// </summary>
    public partial class GridControl : Control, ISupportInitialize
    {
        /// <summary>Handle of no row.</summary>
        public const int InvalidRowHandle = int.MinValue;

        private readonly DataGridView grid;
        private BaseView mainView;
        private object dataSource;
        private bool showing, initializing;

        /// <summary>Creates the grid.</summary>
        public GridControl()
        {
            grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                VirtualMode = true,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToOrderColumns = true,
                RowHeadersWidth = 24,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                BackgroundColor = System.Drawing.SystemColors.Window
            };
            grid.CellValueNeeded += OnCellValueNeeded;
            grid.CellValuePushed += OnCellValuePushed;
            grid.CurrentCellChanged += OnCurrentCellChanged;
            grid.ColumnWidthChanged += OnColumnWidthChanged;
            grid.ColumnDisplayIndexChanged += OnColumnDisplayIndexChanged;
            grid.DataError += (s, e) => e.ThrowException = false;
            grid.MouseDown += (s, e) => OnMouseDown(e);
            grid.MouseUp += (s, e) => OnMouseUp(e);
            grid.MouseMove += (s, e) => OnMouseMove(e);
            grid.MouseClick += (s, e) => OnMouseClick(e);
            grid.DoubleClick += (s, e) => OnDoubleClick(e);
            grid.KeyDown += (s, e) => OnKeyDown(e);
            Controls.Add(grid);
            ViewCollection = new ItemCollection<BaseView>();
        }

        /// <summary>The hosted table control.</summary>
        internal DataGridView Grid
        {
            get { return grid; }
        }

        /// <summary>The views of the control.</summary>
        public ItemCollection<BaseView> ViewCollection { get; private set; }

        /// <summary>The view shown.</summary>
        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value == null) { ShowView(); return; }
                value.Attach(this);
                if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                RefreshDataSource();
            }
        }

        /// <summary>The data shown: DataTable, DataView, DataSet, IList or IListSource.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                RefreshDataSource();
            }
        }

        /// <summary>Reads the data source again.</summary>
        public void RefreshDataSource()
        {
            if (initializing) return;
            if (mainView != null) mainView.RefreshData();
            else ShowView();
        }

        /// <summary>Holds the main view's updates back until EndUpdate.</summary>
        public void BeginUpdate()
        {
            if (mainView != null) mainView.BeginUpdate();
        }

        /// <summary>Ends BeginUpdate.</summary>
        public void EndUpdate()
        {
            if (mainView != null) mainView.EndUpdate();
        }

        void ISupportInitialize.BeginInit() { initializing = true; }

        void ISupportInitialize.EndInit()
        {
            initializing = false;
            RefreshDataSource();
        }

        private ColumnView View
        {
            get { return mainView as ColumnView; }
        }

        private GridColumn ColumnAt(int index)
        {
            return index >= 0 && index < grid.Columns.Count ? grid.Columns[index].Tag as GridColumn : null;
        }

        /// <summary>Builds the table's columns and rows from the main view.</summary>
        internal void ShowView()
        {
            ColumnView view = View;
            showing = true;
            try
            {
                grid.RowCount = 0;
                grid.Columns.Clear();
                if (view == null) return;
                foreach (GridColumn column in view.VisibleColumns)
                {
                    DataGridViewColumn shown = new DataGridViewTextBoxColumn();
                    shown.HeaderText = column.Caption;
                    shown.Name = column.Name ?? column.FieldName;
                    shown.Width = Math.Max(column.Width, 5);
                    shown.SortMode = DataGridViewColumnSortMode.NotSortable;
                    shown.ReadOnly = !view.CanEdit(column);
                    shown.Tag = column;
                    grid.Columns.Add(shown);
                }
                grid.AutoSizeColumnsMode = view.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                grid.ReadOnly = grid.Columns.Cast<DataGridViewColumn>().All(c => c.ReadOnly);
                if (grid.Columns.Count > 0) grid.RowCount = view.RowCount;
            }
            finally { showing = false; }
            SyncFocus();
        }

        /// <summary>Shows a changed number of rows and their values.</summary>
        internal void ShowRows()
        {
            ColumnView view = View;
            if (view == null || grid.Columns.Count == 0) return;
            showing = true;
            try { if (grid.RowCount != view.RowCount) grid.RowCount = view.RowCount; }
            finally { showing = false; }
            grid.Invalidate();
            SyncFocus();
        }

        /// <summary>Draws the rows again.</summary>
        internal void InvalidateRows()
        {
            grid.Invalidate();
        }

        /// <summary>Moves the current cell to a row and column.</summary>
        internal void ShowFocus(int rowHandle, GridColumn column)
        {
            if (rowHandle < 0 || rowHandle >= grid.RowCount || grid.Columns.Count == 0) return;
            int index = 0;
            for (int i = 0; i < grid.Columns.Count; i++) if (grid.Columns[i].Tag == column) index = i;
            showing = true;
            try { grid.CurrentCell = grid.Rows[rowHandle].Cells[index]; }
            finally { showing = false; }
        }

        /// <summary>Sets the columns' widths to fit their contents.</summary>
        internal void BestFit()
        {
            grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            foreach (DataGridViewColumn shown in grid.Columns)
                ((GridColumn)shown.Tag).SetWidthFromGrid(shown.Width);
        }

        private void SyncFocus()
        {
            ColumnView view = View;
            if (view == null) return;
            if (grid.CurrentCell == null && view.RowCount > 0) ShowFocus(0, view.FocusedColumn);
            DataGridViewCell cell = grid.CurrentCell;
            int row = cell != null ? cell.RowIndex : (view.RowCount > 0 ? 0 : InvalidRowHandle);
            view.SetFocus(row, cell != null ? ColumnAt(cell.ColumnIndex) : view.FocusedColumn);
        }

        private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            ColumnView view = View;
            if (view == null) return;
            e.Value = view.GetRowCellDisplayText(e.RowIndex, ColumnAt(e.ColumnIndex));
        }

        private void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            ColumnView view = View;
            if (view != null) view.SetRowCellValue(e.RowIndex, ColumnAt(e.ColumnIndex), e.Value);
        }

        private void OnCurrentCellChanged(object sender, EventArgs e)
        {
            if (!showing) SyncFocus();
        }

        private void OnColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (!showing && e.Column.Tag is GridColumn) ((GridColumn)e.Column.Tag).SetWidthFromGrid(e.Column.Width);
        }

        private void OnColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (showing) return;
            foreach (DataGridViewColumn shown in grid.Columns)
                ((GridColumn)shown.Tag).SetVisibleIndexFromGrid(shown.DisplayIndex);
        }
    }
}
