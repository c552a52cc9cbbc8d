// Stand-in for DevExpress (DevExpress.XtraGrid.Views.Base), which no package registry serves here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// A view made of columns over the rows of the control's data source (DataTable, DataView, DataSet,
    /// IListSource, IList or any IEnumerable). A row handle is the row's place in the view; without sorting
    /// it is the row's index in the data source, GetDataSourceRowIndex maps it in any case.
    /// </summary>
    public class ColumnView : BaseView
    {
        private IList rows;
        private PropertyDescriptorCollection fields;
        private IBindingList boundList;
        private List<int> order;
        private GridColumn sortColumn;
        private int focusedRowHandle = GridControl.InvalidRowHandle;
        private GridColumn focusedColumn;
        private bool layoutPending;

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

        /// <summary>The shown columns in their order: fixed left ones first, fixed right ones last.</summary>
        public IList<GridColumn> VisibleColumns
        {
            get
            {
                return Columns.Where(c => c.Visible)
                    .OrderBy(c => c.Fixed == FixedStyle.Left ? 0 : c.Fixed == FixedStyle.Right ? 2 : 1)
                    .ThenBy(c => c.VisibleIndex).ToList();
            }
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

        /// <summary>Index of a row in the data source, InvalidRowHandle for none.</summary>
        public int GetDataSourceRowIndex(int rowHandle)
        {
            if (!IsValidRowHandle(rowHandle)) return GridControl.InvalidRowHandle;
            return order != null && rowHandle < order.Count ? order[rowHandle] : rowHandle;
        }

        /// <summary>The data source's object of a row (a DataRowView for tables), or null.</summary>
        public object GetRow(int rowHandle)
        {
            return IsValidRowHandle(rowHandle) ? rows[GetDataSourceRowIndex(rowHandle)] : null;
        }

        /// <summary>The DataRow of a row, or null.</summary>
        public DataRow GetDataRow(int rowHandle)
        {
            var view = GetRow(rowHandle) as DataRowView;
            return view != null ? view.Row : null;
        }

        /// <summary>Value of a cell; unbound columns get it from CustomUnboundColumnData.</summary>
        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (column == null || !IsValidRowHandle(rowHandle)) return null;
            return GetListValue(GetDataSourceRowIndex(rowHandle), column);
        }

        /// <summary>Value of a cell of a field.</summary>
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            GridColumn column = Columns.ColumnByFieldName(fieldName);
            if (column != null) return GetRowCellValue(rowHandle, column);
            PropertyDescriptor field = FindField(fieldName);
            return field != null && IsValidRowHandle(rowHandle) ? field.GetValue(GetRow(rowHandle)) : null;
        }

        /// <summary>Text a cell shows: the column's editor or display format applied to its value.</summary>
        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            return column == null ? string.Empty : column.GetDisplayText(GetRowCellValue(rowHandle, column));
        }

        /// <summary>Sets the value of a cell; unbound columns store it through CustomUnboundColumnData.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column == null || !IsValidRowHandle(rowHandle)) return;
            int index = GetDataSourceRowIndex(rowHandle);
            if (column.UnboundType != UnboundColumnType.Bound)
            {
                OnCustomUnboundColumnData(new CustomColumnDataEventArgs(column, index, ConvertTo(value, UnboundValueType(column.UnboundType)), false));
            }
            else
            {
                PropertyDescriptor field = FindField(column.FieldName);
                if (field != null && !field.IsReadOnly)
                    field.SetValue(rows[index], value == null || value is DBNull ? (object)DBNull.Value : ConvertTo(value, field.PropertyType));
            }
            if (IsShown) GridControl.InvalidateRows();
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
            return OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && column.OptionsColumn.AllowEdit && !column.OptionsColumn.ReadOnly
                && (column.UnboundType != UnboundColumnType.Bound || (FindField(column.FieldName) != null && !FindField(column.FieldName).IsReadOnly));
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

        /// <summary>
        /// Reads the control's data source again. A new source replaces columns made automatically by its fields;
        /// the same source with unchanged columns only shows its rows again, keeping the focused cell.
        /// </summary>
        public override void RefreshData()
        {
            IList newRows = GridControl != null ? ResolveList(GridControl.DataSource) : null;
            bool newSource = !ReferenceEquals(newRows, rows);
            if (boundList != null) boundList.ListChanged -= OnListChanged;
            boundList = newRows as IBindingList;
            if (boundList != null) boundList.ListChanged += OnListChanged;
            rows = newRows;
            fields = ReadFields(rows);
            Sort();
            if (rows != null && OptionsBehavior.AutoPopulateColumns && (Columns.Count == 0 || (newSource && Columns.All(c => c.AutoCreated))))
                PopulateColumns();
            else if (newSource || layoutPending)
                LayoutChanged();
            else if (!IsLocked && IsShown)
                GridControl.ShowRows();
        }

        /// <summary>Shows changed columns or settings (after EndUpdate when updates are held back).</summary>
        public override void LayoutChanged()
        {
            layoutPending = IsLocked || !IsShown;
            if (!layoutPending) GridControl.ShowView();
            if (!IsValidRowHandle(focusedRowHandle) && focusedRowHandle != GridControl.InvalidRowHandle)
                SetFocus(GridControl.InvalidRowHandle, focusedColumn);
        }

        #region Sortieren, Layout

        /// <summary>Sorts the rows by a column, the other way round when it is sorted already.</summary>
        internal void SortBy(GridColumn column)
        {
            ColumnSortOrder next = column == sortColumn && column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            ClearSortState();
            sortColumn = column;
            column.SortOrder = next;
            column.SortIndex = 0;
            Sort();
            if (IsShown) GridControl.ShowRows();
        }

        /// <summary>Removes the sorting; rows are in the data source's order again.</summary>
        public void ClearSorting()
        {
            ClearSortState();
            if (IsShown) GridControl.ShowRows();
        }

        /// <summary>Removes the column filters (rows are never filtered by this view).</summary>
        public void ClearColumnsFilter()
        {
            if (IsShown) GridControl.ShowRows();
        }

        private void ClearSortState()
        {
            if (sortColumn != null) { sortColumn.SortIndex = -1; sortColumn.SortOrder = ColumnSortOrder.None; }
            sortColumn = null;
            order = null;
        }

        private void Sort()
        {
            order = null;
            if (sortColumn == null || rows == null) return;
            var keys = Enumerable.Range(0, rows.Count).Select(i => GetListValue(i, sortColumn)).ToList();
            order = Enumerable.Range(0, rows.Count).ToList();
            Comparison<int> compare = (a, b) => CompareValues(keys[a], keys[b]);
            order.Sort((a, b) => { int c = compare(a, b); return c != 0 ? (sortColumn.SortOrder == ColumnSortOrder.Descending ? -c : c) : a.CompareTo(b); });
        }

        private static int CompareValues(object a, object b)
        {
            bool aNull = a == null || a is DBNull, bNull = b == null || b is DBNull;
            if (aNull || bNull) return aNull == bNull ? 0 : aNull ? -1 : 1;
            if (a.GetType() == b.GetType() && a is IComparable) return ((IComparable)a).CompareTo(b);
            return string.Compare(Convert.ToString(a, CultureInfo.CurrentCulture), Convert.ToString(b, CultureInfo.CurrentCulture), StringComparison.CurrentCulture);
        }

        /// <summary>Writes the columns' order, widths and visibility as XML to a file.</summary>
        public void SaveLayoutToXml(string xmlFile)
        {
            using (Stream stream = File.Create(xmlFile)) SaveLayoutToStream(stream);
        }

        /// <summary>Writes the columns' order, widths and visibility as XML to a stream.</summary>
        public void SaveLayoutToStream(Stream stream)
        {
            new XElement("Layout", Columns.Select(c => new XElement("Column",
                new XAttribute("Name", c.Name ?? string.Empty), new XAttribute("FieldName", c.FieldName),
                new XAttribute("VisibleIndex", c.VisibleIndex), new XAttribute("Width", c.Width)))).Save(stream);
        }

        /// <summary>Reads the columns' order, widths and visibility from an XML file.</summary>
        public void RestoreLayoutFromXml(string xmlFile)
        {
            using (Stream stream = File.OpenRead(xmlFile)) RestoreLayoutFromStream(stream);
        }

        /// <summary>Reads the columns' order, widths and visibility from a stream written by SaveLayoutToStream.</summary>
        public void RestoreLayoutFromStream(Stream stream)
        {
            XElement layout = XElement.Load(stream);
            BeginUpdate();
            try
            {
                foreach (XElement saved in layout.Elements("Column"))
                {
                    string name = (string)saved.Attribute("Name");
                    GridColumn column = Columns.FirstOrDefault(c => !string.IsNullOrEmpty(name) && c.Name == name)
                        ?? Columns.ColumnByFieldName((string)saved.Attribute("FieldName"));
                    if (column == null) continue;
                    column.Width = (int)saved.Attribute("Width");
                    column.VisibleIndex = (int)saved.Attribute("VisibleIndex");
                }
            }
            finally { EndUpdate(); }
        }

        #endregion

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

        private object GetListValue(int listIndex, GridColumn column)
        {
            if (column.UnboundType != UnboundColumnType.Bound)
            {
                var e = new CustomColumnDataEventArgs(column, listIndex, null, true);
                OnCustomUnboundColumnData(e);
                return e.Value;
            }
            PropertyDescriptor field = FindField(column.FieldName);
            return field != null ? field.GetValue(rows[listIndex]) : null;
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

        private static Type UnboundValueType(UnboundColumnType type)
        {
            switch (type)
            {
                case UnboundColumnType.Integer: return typeof(int);
                case UnboundColumnType.Decimal: return typeof(decimal);
                case UnboundColumnType.DateTime: return typeof(DateTime);
                case UnboundColumnType.Boolean: return typeof(bool);
                case UnboundColumnType.String: return typeof(string);
                default: return typeof(object);
            }
        }

        private static object ConvertTo(object value, Type type)
        {
            if (value == null || value is DBNull) return value;
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value)) return value;
            if (value is string && string.IsNullOrEmpty((string)value) && target != typeof(string)) return null;
            try { return Convert.ChangeType(value, target, CultureInfo.CurrentCulture); }
            catch (FormatException) { return value; }
            catch (InvalidCastException) { return value; }
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
                || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
                fields = ReadFields(rows);
            Sort();
            if (!IsLocked && IsShown) GridControl.ShowRows();
        }

        private static PropertyDescriptorCollection ReadFields(IList list)
        {
            if (list == null) return null;
            var typed = list as ITypedList;
            return typed != null ? typed.GetItemProperties(null) : ListBindingHelper.GetListItemProperties(list);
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
