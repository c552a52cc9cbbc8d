// Stand-in for DevExpress (DevExpress.XtraGrid), which no package registry serves here.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// A grid showing its data source through its main view, in a DataGridView it hosts
    /// (virtual mode: each cell asks the view for its value), with a footer row for the column summaries.
    /// </summary>
    public partial class GridControl : Control, ISupportInitialize
    {
        /// <summary>Handle of no row.</summary>
        public const int InvalidRowHandle = int.MinValue;

        private readonly DataGridView grid;
        private readonly Panel footer;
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
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                EnableHeadersVisualStyles = false,
                BackgroundColor = SystemColors.Window
            };
            grid.CellValueNeeded += OnCellValueNeeded;
            grid.CellValuePushed += OnCellValuePushed;
            grid.CellFormatting += OnCellFormatting;
            grid.CellPainting += OnCellPainting;
            grid.EditingControlShowing += OnEditingControlShowing;
            grid.CurrentCellChanged += OnCurrentCellChanged;
            grid.ColumnWidthChanged += OnColumnWidthChanged;
            grid.ColumnDisplayIndexChanged += OnColumnDisplayIndexChanged;
            grid.ColumnHeaderMouseClick += OnColumnHeaderMouseClick;
            grid.DataError += (s, e) => e.ThrowException = false;
            grid.Scroll += (s, e) => footer.Invalidate();
            // Mono gives no keyboard focus back on a click on its container's active control (after a dialog closed, keys such as the ribbon's F1 went nowhere).
            grid.MouseDown += (s, e) => { if (!grid.ContainsFocus) grid.Focus(); OnMouseDown(e); ForView(v => v.RaiseMouseDown(e)); };
            grid.MouseUp += OnGridMouseUp;
            grid.MouseMove += (s, e) => { OnMouseMove(e); ForView(v => v.RaiseMouseMove(e)); };
            grid.MouseClick += (s, e) => OnMouseClick(e);
            grid.Click += (s, e) => { OnClick(e); ForView(v => v.RaiseClick(e)); };
            grid.DoubleClick += (s, e) => { OnDoubleClick(e); ForView(v => v.RaiseDoubleClick(e)); };
            grid.KeyDown += (s, e) => OnKeyDown(e);
            footer = new Panel { Dock = DockStyle.Bottom, Height = 22, Visible = false };
            footer.Paint += OnFooterPaint;
            grid.Paint += OnGridPaint;
            Controls.Add(grid);
            Controls.Add(footer);
            ViewCollection = new ItemCollection<BaseView>();
            RepositoryItems = new ItemCollection<RepositoryItem>();
        }

        /// <summary>The views of the control.</summary>
        public ItemCollection<BaseView> ViewCollection { get; private set; }

        /// <summary>Editor settings the columns use.</summary>
        public ItemCollection<RepositoryItem> RepositoryItems { get; private set; }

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

        /// <summary>Image drawn in the empty area below the rows.</summary>
        public override Image BackgroundImage
        {
            get { return base.BackgroundImage; }
            set { base.BackgroundImage = value; grid.Invalidate(); }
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

        private void ForView(Action<BaseView> action)
        {
            if (mainView != null) action(mainView);
        }

        private GridColumn ColumnAt(int index)
        {
            return index >= 0 && index < grid.Columns.Count ? grid.Columns[index].Tag as GridColumn : null;
        }

        #region Anzeige

        /// <summary>Builds the table's columns and rows from the main view.</summary>
        internal void ShowView()
        {
            ColumnView view = View;
            var gridView = view as GridView;
            int keepRow = view != null ? view.FocusedRowHandle : InvalidRowHandle;
            GridColumn keepColumn = view != null ? view.FocusedColumn : null;
            showing = true;
            try
            {
                grid.RowCount = 0;
                grid.Columns.Clear();
                // Mono marks columns added to a read-only grid read-only; the grid's state is worked out again below.
                grid.ReadOnly = false;
                footer.Visible = gridView != null && gridView.OptionsView.ShowFooter;
                if (view == null) return;
                foreach (GridColumn column in view.VisibleColumns)
                {
                    // Every column here is a plain DataGridView text box column, so a column's
                    // ColumnEdit never gives it a check box, combo box or other editor, unlike
                    // DevExpress, which edits and shows cells with that repository item's editor.
                    // Only FixedStyle.Left freezes a column: a Right-fixed column scrolls with the
                    // rest, whereas DevExpress keeps it at the right edge.
                    var shown = new DataGridViewTextBoxColumn
                    {
                        HeaderText = column.Caption,
                        Name = column.Name ?? column.FieldName,
                        Width = Math.Max(column.Width, 5),
                        SortMode = DataGridViewColumnSortMode.Programmatic,
                        ReadOnly = !view.CanEdit(column),
                        Frozen = column.Fixed == FixedStyle.Left,
                        Tag = column
                    };
                    if (column.AppearanceHeader.Options.UseBackColor) shown.HeaderCell.Style.BackColor = column.AppearanceHeader.BackColor;
                    if (column.AppearanceHeader.Options.UseForeColor) shown.HeaderCell.Style.ForeColor = column.AppearanceHeader.ForeColor;
                    if (column.SortOrder != DevExpress.Data.ColumnSortOrder.None)
                        shown.HeaderCell.SortGlyphDirection = column.SortOrder == DevExpress.Data.ColumnSortOrder.Ascending ? SortOrder.Ascending : SortOrder.Descending;
                    grid.Columns.Add(shown);
                }
                grid.AutoSizeColumnsMode = view.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                grid.ReadOnly = grid.Columns.Cast<DataGridViewColumn>().All(c => c.ReadOnly);
                if (gridView != null) ApplyGridOptions(gridView);
                if (grid.Columns.Count > 0) grid.RowCount = view.RowCount;
            }
            finally { showing = false; }
            if (gridView != null && gridView.BestFitPending)
            {
                gridView.BestFitPending = false;
                BestFit();
            }
            if (view != null && view.IsValidRowHandle(keepRow)) ShowFocus(keepRow, keepColumn);
            footer.Invalidate();
            SyncFocus();
        }

        private void ApplyGridOptions(GridView view)
        {
            grid.RowHeadersVisible = view.OptionsView.ShowIndicator;
            if (view.OptionsView.ShowIndicator) grid.RowHeadersWidth = Math.Max(view.IndicatorWidth > 0 ? view.IndicatorWidth : 24, 4);
            grid.ColumnHeadersVisible = view.OptionsView.ShowColumnHeaders;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grid.ColumnHeadersHeight = view.ColumnPanelRowHeight > 0 ? view.ColumnPanelRowHeight : 23;
            grid.RowTemplate.Height = view.RowHeight > 0 ? view.RowHeight : 22;
            grid.ColumnHeadersDefaultCellStyle.WrapMode = view.ColumnPanelRowHeight > 0 ? DataGridViewTriState.True : DataGridViewTriState.False;
            grid.DefaultCellStyle.WrapMode = view.RowHeight > 0 ? DataGridViewTriState.True : DataGridViewTriState.False;
            grid.CellBorderStyle = view.OptionsView.ShowHorzLines && view.OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.Single
                : view.OptionsView.ShowHorzLines ? DataGridViewCellBorderStyle.SingleHorizontal
                : view.OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
            grid.ColumnHeadersDefaultCellStyle.Alignment = Alignment(view.Appearance.HeaderPanel);
            if (view.Appearance.HeaderPanel.Options.UseFont) grid.ColumnHeadersDefaultCellStyle.Font = view.Appearance.HeaderPanel.Font;
            if (view.Appearance.Row.Options.UseBackColor) grid.DefaultCellStyle.BackColor = view.Appearance.Row.BackColor;
            if (view.Appearance.Row.Options.UseForeColor) grid.DefaultCellStyle.ForeColor = view.Appearance.Row.ForeColor;
            if (view.Appearance.Row.Options.UseFont) grid.DefaultCellStyle.Font = view.Appearance.Row.Font;
            grid.BackgroundColor = view.Appearance.Empty.Options.UseBackColor ? view.Appearance.Empty.BackColor : SystemColors.Window;
            // Selection here is always one full row, with any multi-select setting of the view
            // ignored; DevExpress can select several rows when its view's
            // OptionsSelection.MultiSelect is on.
            grid.MultiSelect = false;
        }

        private static DataGridViewContentAlignment Alignment(AppearanceObject appearance)
        {
            if (!appearance.Options.UseTextOptions) return DataGridViewContentAlignment.MiddleLeft;
            // Only the horizontal alignment is taken, and the header text is always centered
            // vertically; DevExpress also honors TextOptions.VAlignment.
            switch (appearance.TextOptions.HAlignment)
            {
                case HorzAlignment.Center: return DataGridViewContentAlignment.MiddleCenter;
                case HorzAlignment.Far: return DataGridViewContentAlignment.MiddleRight;
                default: return DataGridViewContentAlignment.MiddleLeft;
            }
        }

        /// <summary>Shows a changed number of rows and their values.</summary>
        internal void ShowRows()
        {
            ColumnView view = View;
            if (view == null || grid.Columns.Count == 0) return;
            showing = true;
            try
            {
                if (grid.RowCount != view.RowCount) grid.RowCount = view.RowCount;
                foreach (DataGridViewColumn shown in grid.Columns)
                {
                    var column = (GridColumn)shown.Tag;
                    shown.HeaderCell.SortGlyphDirection = column.SortOrder == DevExpress.Data.ColumnSortOrder.Ascending ? SortOrder.Ascending
                        : column.SortOrder == DevExpress.Data.ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
                }
            }
            finally { showing = false; }
            grid.Invalidate();
            footer.Invalidate();
            SyncFocus();
        }

        /// <summary>Draws the rows again.</summary>
        internal void InvalidateRows()
        {
            grid.Invalidate();
            footer.Invalidate();
        }

        /// <summary>Draws a column's header again.</summary>
        internal void InvalidateHeader(GridColumn column)
        {
            for (int i = 0; i < grid.Columns.Count; i++)
                if (grid.Columns[i].Tag == column) grid.InvalidateCell(i, -1);
        }

        /// <summary>Moves the current cell to a row and column.</summary>
        internal void ShowFocus(int rowHandle, GridColumn column)
        {
            if (rowHandle < 0 || rowHandle >= grid.RowCount || grid.Columns.Count == 0) return;
            int index = 0;
            for (int i = 0; i < grid.Columns.Count; i++) if (grid.Columns[i].Tag == column) index = i;
            showing = true;
            try { grid.CurrentCell = grid.Rows[rowHandle].Cells[index]; }
            catch (InvalidOperationException) { }
            finally { showing = false; }
        }

        /// <summary>Sets the columns' widths to fit their contents.</summary>
        internal void BestFit()
        {
            grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            foreach (DataGridViewColumn shown in grid.Columns)
                ((GridColumn)shown.Tag).SetWidthFromGrid(shown.Width);
            footer.Invalidate();
        }

        /// <summary>The header cells as shown now.</summary>
        internal GridViewInfo GetViewInfo(GridView view)
        {
            var info = new GridViewInfo(view);
            if (grid.RowHeadersVisible && grid.ColumnHeadersVisible)
                info.ColumnsInfo.Add(new GridColumnInfoArgs { Type = GridColumnInfoType.ColumnButton, Bounds = OnControl(new Rectangle(0, 0, grid.RowHeadersWidth, grid.ColumnHeadersHeight)) });
            for (int i = 0; i < grid.Columns.Count; i++)
                info.ColumnsInfo.Add(new GridColumnInfoArgs { Type = GridColumnInfoType.Column, Column = ColumnAt(i), Bounds = OnControl(grid.GetCellDisplayRectangle(i, -1, false)) });
            return info;
        }

        /// <summary>What lies at a point of the control.</summary>
        internal GridHitInfo CalcHitInfo(Point point)
        {
            var info = new GridHitInfo();
            Point p = grid.PointToClient(PointToScreen(point));
            DataGridView.HitTestInfo hit = grid.HitTest(p.X, p.Y);
            switch (hit.Type)
            {
                case DataGridViewHitTestType.ColumnHeader: info.HitTest = GridHitTest.Column; break;
                case DataGridViewHitTestType.TopLeftHeader: info.HitTest = GridHitTest.ColumnButton; break;
                case DataGridViewHitTestType.RowHeader: info.HitTest = GridHitTest.RowIndicator; break;
                case DataGridViewHitTestType.Cell: info.HitTest = GridHitTest.RowCell; break;
                default: info.HitTest = footer.Visible && footer.Bounds.Contains(point) ? GridHitTest.Footer : GridHitTest.EmptyRow; break;
            }
            info.Column = ColumnAt(hit.ColumnIndex);
            if (hit.RowIndex >= 0) info.RowHandle = hit.RowIndex;
            return info;
        }

        private Rectangle OnControl(Rectangle inGrid)
        {
            return RectangleToClient(grid.RectangleToScreen(inGrid));
        }

        #endregion

        #region Ereignisse der Tabelle

        private void SyncFocus()
        {
            ColumnView view = View;
            if (view == null) return;
            if (grid.CurrentCell == null && view.RowCount > 0) ShowFocus(0, view.FocusedColumn);
            DataGridViewCell cell = grid.CurrentCell;
            int row = cell != null ? cell.RowIndex : (view.RowCount > 0 ? 0 : InvalidRowHandle);
            GridColumn column = cell != null ? ColumnAt(cell.ColumnIndex) : view.FocusedColumn;
            if (column != null && !column.OptionsColumn.AllowFocus)
            {
                // A column without AllowFocus never takes the focus: it stays in the focused column, or goes to the first one that allows it.
                GridColumn focusable = view.FocusedColumn != null && view.FocusedColumn.OptionsColumn.AllowFocus && view.VisibleColumns.Contains(view.FocusedColumn)
                    ? view.FocusedColumn : view.VisibleColumns.FirstOrDefault(c => c.OptionsColumn.AllowFocus);
                if (focusable != null)
                {
                    column = focusable;
                    bool clicked = MouseButtons != MouseButtons.None;
                    if (IsHandleCreated) BeginInvoke((Action)(() =>
                    {
                        if (view.FocusedColumn != focusable) return;
                        ShowFocus(view.FocusedRowHandle, focusable);
                        if (clicked) grid.Focus();
                    }));
                }
            }
            view.SetFocus(row, column);
        }

        private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            ColumnView view = View;
            if (view != null) e.Value = view.GetRowCellDisplayText(e.RowIndex, ColumnAt(e.ColumnIndex));
        }

        private void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            ColumnView view = View;
            if (view != null) view.SetRowCellValue(e.RowIndex, ColumnAt(e.ColumnIndex), e.Value);
        }

        private void OnEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ColumnView view = View;
            DataGridViewCell cell = grid.CurrentCell;
            if (view == null || cell == null) return;
            object value = view.GetRowCellValue(cell.RowIndex, ColumnAt(cell.ColumnIndex));
            e.Control.Text = value == null || value is DBNull ? string.Empty : Convert.ToString(value);
        }

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var view = mainView as GridView;
            if (view == null || e.RowIndex < 0) return;
            var appearance = new AppearanceObject();
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (column != null) appearance.Assign(column.AppearanceCell);
            view.RaiseRowStyle(new RowStyleEventArgs(e.RowIndex, appearance));
            if (appearance.Options.UseBackColor) e.CellStyle.BackColor = appearance.BackColor;
            if (appearance.Options.UseForeColor) e.CellStyle.ForeColor = appearance.ForeColor;
            if (appearance.Options.UseFont) e.CellStyle.Font = appearance.Font;
        }

        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            var view = mainView as GridView;
            if (view == null || e.ColumnIndex != -1 || e.RowIndex < 0) return;
            var args = new RowIndicatorCustomDrawEventArgs(e.RowIndex, new IndicatorObjectInfoArgs(e.CellBounds));
            if (!view.RaiseCustomDrawRowIndicator(args) || args.Handled || args.Info.DisplayText == null) return;
            // Only the text is drawn and Info.ImageIndex is ignored, whereas DevExpress draws the
            // indicator image that index names. A row left with no DisplayText keeps the
            // DataGridView's default row header.
            e.PaintBackground(e.ClipBounds, false);
            TextRenderer.DrawText(e.Graphics, args.Info.DisplayText, e.CellStyle.Font, Rectangle.Inflate(e.CellBounds, -3, 0),
                e.CellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
            e.Handled = true;
        }

        private void OnCurrentCellChanged(object sender, EventArgs e)
        {
            if (!showing) SyncFocus();
        }

        private void OnColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (!showing && e.Column.Tag is GridColumn) ((GridColumn)e.Column.Tag).SetWidthFromGrid(e.Column.Width);
            footer.Invalidate();
        }

        private void OnColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (showing) return;
            foreach (DataGridViewColumn shown in grid.Columns)
                ((GridColumn)shown.Tag).SetVisibleIndexFromGrid(shown.DisplayIndex);
            footer.Invalidate();
        }

        private void OnColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var view = mainView as GridView;
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (e.Button == MouseButtons.Left && view != null && column != null && view.OptionsCustomization.AllowSort && column.OptionsColumn.AllowSort)
                view.SortBy(column);
        }

        private void OnGridMouseUp(object sender, MouseEventArgs e)
        {
            OnMouseUp(e);
            ForView(v => v.RaiseMouseUp(e));
            var view = mainView as GridView;
            if (view == null || e.Button != MouseButtons.Right) return;
            Point point = PointToClient(grid.PointToScreen(e.Location));
            GridHitInfo hit = CalcHitInfo(point);
            GridMenuEventArgs args;
            if (hit.InColumnPanel)
            {
                if (!view.OptionsMenu.EnableColumnMenu) return;
                // This column menu offers only best fit and, when a column was hit, hiding it; the
                // DevExpress column header menu also offers sorting, grouping and other commands.
                args = new GridMenuEventArgs(GridMenuType.Column, new GridViewColumnMenu(view, hit.Column), point, hit);
            }
            else
            {
                if (hit.RowHandle >= 0) view.FocusedRowHandle = hit.RowHandle;
                args = new GridMenuEventArgs(GridMenuType.User, null, point, hit);
            }
            view.RaiseShowGridMenu(args);
            if (args.Allow && args.Menu != null && !args.Menu.IsShown) args.Menu.Show(point);
        }

        private void OnGridPaint(object sender, PaintEventArgs e)
        {
            Image image = BackgroundImage;
            if (image == null) return;
            int top = grid.ColumnHeadersVisible ? grid.ColumnHeadersHeight : 0;
            int last = grid.Rows.GetLastRow(DataGridViewElementStates.Displayed);
            if (last >= 0) top = grid.GetRowDisplayRectangle(last, false).Bottom;
            var empty = new Rectangle(0, top, grid.ClientSize.Width, grid.ClientSize.Height - top);
            if (empty.Height <= 0) return;
            e.Graphics.SetClip(empty);
            e.Graphics.DrawImage(image, 0, 0, image.Width, image.Height);
            e.Graphics.ResetClip();
        }

        private void OnFooterPaint(object sender, PaintEventArgs e)
        {
            ColumnView view = View;
            if (view == null) return;
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, footer.Width, 0);
            int offset = grid.RectangleToScreen(grid.ClientRectangle).X - footer.RectangleToScreen(footer.ClientRectangle).X;
            for (int i = 0; i < grid.Columns.Count; i++)
            {
                string text = FooterText(view, ColumnAt(i));
                if (text.Length == 0) continue;
                Rectangle cell = grid.GetCellDisplayRectangle(i, -1, false);
                if (cell.Width == 0) continue;
                TextRenderer.DrawText(e.Graphics, text, Font, new Rectangle(cell.X + offset, 2, cell.Width, footer.Height - 4), ForeColor,
                    TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        /// <summary>The footer summary of a column over all rows, empty when it has none.</summary>
        internal static string FooterText(ColumnView view, GridColumn column)
        {
            if (column == null || column.SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.None) return string.Empty;
            string field = string.IsNullOrEmpty(column.SummaryItem.FieldName) ? null : column.SummaryItem.FieldName;
            var values = new List<object>();
            for (int row = 0; row < view.RowCount; row++)
                values.Add(field == null ? view.GetRowCellValue(row, column) : view.GetRowCellValue(row, field));
            return column.SummaryItem.GetDisplayText(values);
        }

        #endregion
    }
}
