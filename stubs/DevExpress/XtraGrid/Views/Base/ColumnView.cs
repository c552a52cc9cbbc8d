// Stand-in for DevExpress (DevExpress.XtraGrid.Views.Base), which no package registry serves here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// A view made of columns over the rows of the control's data source (DataTable, DataView, DataSet,
    /// IListSource, IList or any IEnumerable). Row handles are the rows' indexes in the data source.
    /// </summary>
    public class ColumnView : BaseView
    {
        private IList rows;
        private PropertyDescriptorCollection fields;
        private IBindingList boundList;
        private int focusedRowHandle = GridControl.InvalidRowHandle;
        private GridColumn focusedColumn;

        /// <summary>Creates the view with no columns.</summary>
        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            OptionsBehavior = new ColumnViewOptionsBehavior();
        }

        /// <summary>The columns.</summary>
        public GridColumnCollection Columns { get; private set; }

        /// <summary>Behaviour options.</summary>
        public ColumnViewOptionsBehavior OptionsBehavior { get; private set; }

        /// <summary>Number of rows shown.</summary>
        public int RowCount
        {
            get { return rows != null ? rows.Count : 0; }
        }

        /// <summary>Number of data rows.</summary>
        public int DataRowCount
        {
            get { return RowCount; }
        }

        /// <summary>The shown columns in their order.</summary>
        public IList<GridColumn> VisibleColumns
        {
            get { return Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList(); }
        }

        internal int VisibleColumnCount()
        {
            return Columns.Count(c => c.Visible);
        }

        /// <summary>Whether the row handle stands for a row.</summary>
        public bool IsValidRowHandle(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < RowCount;
        }

        /// <summary>The data source's object of a row (a DataRowView for tables), or null.</summary>
        public object GetRow(int rowHandle)
        {
            return IsValidRowHandle(rowHandle) ? rows[rowHandle] : null;
        }

        /// <summary>The DataRow of a row, or null.</summary>
        public DataRow GetDataRow(int rowHandle)
        {
            var view = GetRow(rowHandle) as DataRowView;
            return view != null ? view.Row : null;
        }

        /// <summary>Index of a row in the data source.</summary>
        public int GetDataSourceRowIndex(int rowHandle)
        {
            return IsValidRowHandle(rowHandle) ? rowHandle : GridControl.InvalidRowHandle;
        }

        /// <summary>Value of a cell; unbound columns get it from CustomUnboundColumnData.</summary>
        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (column == null || !IsValidRowHandle(rowHandle)) return null;
            return GetListValue(rowHandle, column);
        }

        /// <summary>Value of a cell of a field.</summary>
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            GridColumn column = Columns.ColumnByFieldName(fieldName);
            if (column != null) return GetRowCellValue(rowHandle, column);
            PropertyDescriptor field = FindField(fieldName);
            return field != null && IsValidRowHandle(rowHandle) ? field.GetValue(rows[rowHandle]) : null;
        }

        /// <summary>Text a cell shows.</summary>
        public virtual string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            object value = GetRowCellValue(rowHandle, column);
            return value == null || value is DBNull ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>Sets the value of a cell.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column == null || !IsValidRowHandle(rowHandle)) return;
            if (column.UnboundType != DevExpress.Data.UnboundColumnType.Bound)
            {
                var e = new CustomColumnDataEventArgs(column, rowHandle, value, false);
                OnCustomUnboundColumnData(e);
            }
            else
            {
                PropertyDescriptor field = FindField(column.FieldName);
                if (field != null && !field.IsReadOnly) field.SetValue(rows[rowHandle], value ?? DBNull.Value);
            }
            if (GridControl != null) GridControl.InvalidateRows();
        }

        /// <summary>Handle of the focused row, InvalidRowHandle when there is none.</summary>
        public int FocusedRowHandle
        {
            get { return IsValidRowHandle(focusedRowHandle) ? focusedRowHandle : GridControl.InvalidRowHandle; }
            set
            {
                if (!IsValidRowHandle(value)) return;
                if (IsShown) GridControl.ShowFocus(value, focusedColumn);
                SetFocus(value, focusedColumn);
            }
        }

        /// <summary>The focused column.</summary>
        public GridColumn FocusedColumn
        {
            get { return focusedColumn; }
            set
            {
                if (IsShown && IsValidRowHandle(focusedRowHandle)) GridControl.ShowFocus(focusedRowHandle, value);
                SetFocus(focusedRowHandle, value);
            }
        }

        /// <summary>Raised when another row is focused.</summary>
        public event FocusedRowChangedEventHandler FocusedRowChanged;

        /// <summary>Raised when another column is focused.</summary>
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;

        /// <summary>Raised to get or set the values of unbound columns.</summary>
        public event CustomColumnDataEventHandler CustomUnboundColumnData;

        /// <summary>Whether the cells of a column can be edited.</summary>
        public virtual bool CanEdit(GridColumn column)
        {
            return OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;
        }

        /// <summary>Whether the shown columns fill the width of the control.</summary>
        protected internal virtual bool ColumnAutoWidth
        {
            get { return false; }
        }

        /// <summary>Replaces the columns by one column for each field of the data source.</summary>
        public void PopulateColumns()
        {
            BeginUpdate();
            try
            {
                Columns.Clear();
                if (fields != null)
                    foreach (PropertyDescriptor field in fields)
                    {
                        if (typeof(IList).IsAssignableFrom(field.PropertyType) && field.PropertyType != typeof(byte[])) continue;
                        var column = new GridColumn { FieldName = field.Name, Caption = field.DisplayName, AutoCreated = true };
                        Columns.Add(column);
                        column.VisibleIndex = Columns.Count - 1;
                    }
            }
            finally { EndUpdate(); }
        }

        /// <summary>Reads the control's data source again; columns made automatically follow the new fields.</summary>
        public override void RefreshData()
        {
            IList newRows = GridControl != null ? ResolveList(GridControl.DataSource) : null;
            if (boundList != null) boundList.ListChanged -= OnListChanged;
            boundList = newRows as IBindingList;
            if (boundList != null) boundList.ListChanged += OnListChanged;
            rows = newRows;
            fields = rows != null ? ListBindingHelper.GetListItemProperties(rows) : null;
            if (rows != null && OptionsBehavior.AutoPopulateColumns && (Columns.Count == 0 || Columns.All(c => c.AutoCreated)))
                PopulateColumns();
            else
                LayoutChanged();
        }

        /// <summary>Shows changed columns or settings.</summary>
        public override void LayoutChanged()
        {
            if (!IsLocked && IsShown) GridControl.ShowView();
            if (!IsValidRowHandle(focusedRowHandle) && focusedRowHandle != GridControl.InvalidRowHandle)
                SetFocus(GridControl.InvalidRowHandle, focusedColumn);
        }

        internal void SetFocus(int rowHandle, GridColumn column)
        {
            int previousRow = focusedRowHandle;
            GridColumn previousColumn = focusedColumn;
            focusedRowHandle = rowHandle;
            focusedColumn = column;
            if (previousRow != rowHandle)
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previousRow, rowHandle));
            if (previousColumn != column)
                FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(previousColumn, column));
        }

        private object GetListValue(int rowHandle, GridColumn column)
        {
            if (column.UnboundType != DevExpress.Data.UnboundColumnType.Bound)
            {
                var e = new CustomColumnDataEventArgs(column, rowHandle, null, true);
                OnCustomUnboundColumnData(e);
                return e.Value;
            }
            PropertyDescriptor field = FindField(column.FieldName);
            return field != null ? field.GetValue(rows[rowHandle]) : null;
        }

        /// <summary>Raises CustomUnboundColumnData.</summary>
        protected virtual void OnCustomUnboundColumnData(CustomColumnDataEventArgs e)
        {
            CustomUnboundColumnData?.Invoke(this, e);
        }

        private PropertyDescriptor FindField(string name)
        {
            return fields != null && !string.IsNullOrEmpty(name) ? fields.Find(name, true) : null;
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
                || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
                fields = ListBindingHelper.GetListItemProperties(rows);
            if (!IsLocked && IsShown) GridControl.ShowRows();
        }

        private static IList ResolveList(object source)
        {
            if (source == null) return null;
            var table = source as DataTable;
            if (table != null) return table.DefaultView;
            var set = source as DataSet;
            if (set != null) return set.Tables.Count > 0 ? set.Tables[0].DefaultView : null;
            var listSource = source as IListSource;
            if (listSource != null) return listSource.GetList();
            var list = source as IList;
            if (list != null) return list;
            var sequence = source as IEnumerable;
            return sequence != null ? new ArrayList(sequence.Cast<object>().ToArray()) : null;
        }
    }

    /// <summary>Behaviour options of a view.</summary>
    public class ColumnViewOptionsBehavior
    {
        /// <summary>Creates the default options: editable, columns made for all fields.</summary>
        public ColumnViewOptionsBehavior()
        {
            Editable = true;
            AutoPopulateColumns = true;
        }

        /// <summary>Cells can be edited.</summary>
        public bool Editable { get; set; }

        /// <summary>Cells are read-only.</summary>
        public bool ReadOnly { get; set; }

        /// <summary>Columns are made for all fields when the view has none.</summary>
        public bool AutoPopulateColumns { get; set; }
    }

    /// <summary>Data of FocusedRowChanged.</summary>
    public class FocusedRowChangedEventArgs : EventArgs
    {
        /// <summary>Creates the data.</summary>
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        /// <summary>Handle of the row focused before.</summary>
        public int PrevFocusedRowHandle { get; private set; }

        /// <summary>Handle of the row focused now.</summary>
        public int FocusedRowHandle { get; private set; }
    }

    /// <summary>Handler of FocusedRowChanged.</summary>
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    /// <summary>Data of FocusedColumnChanged.</summary>
    public class FocusedColumnChangedEventArgs : EventArgs
    {
        /// <summary>Creates the data.</summary>
        public FocusedColumnChangedEventArgs(GridColumn prevFocusedColumn, GridColumn focusedColumn)
        {
            PrevFocusedColumn = prevFocusedColumn;
            FocusedColumn = focusedColumn;
        }

        /// <summary>Column focused before.</summary>
        public GridColumn PrevFocusedColumn { get; private set; }

        /// <summary>Column focused now.</summary>
        public GridColumn FocusedColumn { get; private set; }
    }

    /// <summary>Handler of FocusedColumnChanged.</summary>
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    /// <summary>Data of CustomUnboundColumnData: get (IsGetData) or set the value of an unbound cell.</summary>
    public class CustomColumnDataEventArgs : EventArgs
    {
        /// <summary>Creates the data.</summary>
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object value, bool isGetData)
        {
            Column = column;
            ListSourceRowIndex = listSourceRowIndex;
            Value = value;
            IsGetData = isGetData;
        }

        /// <summary>The unbound column.</summary>
        public GridColumn Column { get; private set; }

        /// <summary>Index of the row in the data source.</summary>
        public int ListSourceRowIndex { get; private set; }

        /// <summary>The value: to be filled when getting, the new one when setting.</summary>
        public object Value { get; set; }

        /// <summary>The value is asked for.</summary>
        public bool IsGetData { get; private set; }

        /// <summary>A new value is to be stored.</summary>
        public bool IsSetData
        {
            get { return !IsGetData; }
        }
    }

    /// <summary>Handler of CustomUnboundColumnData.</summary>
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
}
