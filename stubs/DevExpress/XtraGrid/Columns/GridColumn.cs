// Stand-in for DevExpress (DevExpress.XtraGrid.Columns), which no package registry serves here.
using System;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>Where a column stays while the view scrolls sideways.</summary>
    public enum FixedStyle { None, Left, Right }

    /// <summary>A column of a view: the field it shows, its caption, place, width, format and summary.</summary>
    public class GridColumn : Component
    {
        private string fieldName = string.Empty, caption;
        private bool visible;
        private int visibleIndex = -1, width = 75;
        private FixedStyle fixedStyle;
        private RepositoryItem columnEdit;

        /// <summary>Creates a hidden column.</summary>
        public GridColumn()
        {
            DisplayFormat = new FormatInfo();
            GroupFormat = new FormatInfo();
            OptionsColumn = new OptionsColumn();
            SummaryItem = new GridColumnSummaryItem();
            AppearanceHeader = new AppearanceObject();
            AppearanceCell = new AppearanceObject();
            SortIndex = -1;
        }

        /// <summary>The view the column belongs to.</summary>
        public ColumnView View { get; internal set; }

        /// <summary>Name of the column.</summary>
        public string Name { get; set; }

        /// <summary>The field of the data source shown.</summary>
        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value ?? string.Empty; Changed(); }
        }

        /// <summary>Header text; the field name when not set.</summary>
        public string Caption
        {
            get { return string.IsNullOrEmpty(caption) ? FieldName : caption; }
            set { caption = value; Changed(); }
        }

        /// <summary>Whether the column is shown; showing it puts it last when it had no place.</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (value && visibleIndex < 0) visibleIndex = View != null ? View.VisibleColumnCount() : 0;
                if (!value) visibleIndex = -1;
                Changed();
            }
        }

        /// <summary>Place among the shown columns, -1 when hidden.</summary>
        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; visible = value >= 0; Changed(); }
        }

        /// <summary>Width in pixels.</summary>
        public int Width
        {
            get { return width; }
            set { width = value; Changed(); }
        }

        /// <summary>Side where the column stays while scrolling.</summary>
        public FixedStyle Fixed
        {
            get { return fixedStyle; }
            set { fixedStyle = value; Changed(); }
        }

        /// <summary>Editor settings used to show and edit the cells.</summary>
        public RepositoryItem ColumnEdit
        {
            get { return columnEdit; }
            set { columnEdit = value; Changed(); }
        }

        /// <summary>How the cells' values are shown.</summary>
        public FormatInfo DisplayFormat { get; private set; }

        /// <summary>How values are shown in group rows.</summary>
        public FormatInfo GroupFormat { get; private set; }

        /// <summary>Column options.</summary>
        public OptionsColumn OptionsColumn { get; private set; }

        /// <summary>Footer summary.</summary>
        public GridColumnSummaryItem SummaryItem { get; private set; }

        /// <summary>Appearance of the header.</summary>
        public AppearanceObject AppearanceHeader { get; private set; }

        /// <summary>Appearance of the cells.</summary>
        public AppearanceObject AppearanceCell { get; private set; }

        /// <summary>Kind of an unbound column's values; Bound for a data source field.</summary>
        public UnboundColumnType UnboundType { get; set; }

        /// <summary>Index in the view's column list.</summary>
        public int AbsoluteIndex
        {
            get { return View != null ? View.Columns.IndexOf(this) : -1; }
        }

        /// <summary>Index of the column's data in the view (its place in the column list).</summary>
        public int ColumnHandle
        {
            get { return AbsoluteIndex; }
        }

        /// <summary>Place among the sorted columns, -1 when not sorted.</summary>
        public int SortIndex { get; internal set; }

        /// <summary>Sort direction.</summary>
        public ColumnSortOrder SortOrder { get; internal set; }

        internal bool AutoCreated { get; set; }

        /// <summary>The text a value of this column is shown as.</summary>
        public string GetDisplayText(object value)
        {
            if (columnEdit != null) return columnEdit.GetDisplayText(value);
            return DisplayFormat.GetDisplayText(value);
        }

        internal void SetWidthFromGrid(int value)
        {
            width = value;
        }

        internal void SetVisibleIndexFromGrid(int value)
        {
            visibleIndex = value;
        }

        private void Changed()
        {
            if (View != null) View.LayoutChanged();
        }

        public override string ToString()
        {
            return Caption;
        }
    }

    /// <summary>Options of a column.</summary>
    public class OptionsColumn
    {
        /// <summary>Creates the default options.</summary>
        public OptionsColumn()
        {
            AllowEdit = AllowFocus = AllowMove = AllowSize = AllowSort = true;
        }

        /// <summary>Cells cannot be changed.</summary>
        public bool ReadOnly { get; set; }
        /// <summary>Cells can be edited.</summary>
        public bool AllowEdit { get; set; }
        /// <summary>Cells can get the focus.</summary>
        public bool AllowFocus { get; set; }
        /// <summary>The column can be moved.</summary>
        public bool AllowMove { get; set; }
        /// <summary>The column can be resized.</summary>
        public bool AllowSize { get; set; }
        /// <summary>The view can be sorted by the column.</summary>
        public bool AllowSort { get; set; }
    }

    /// <summary>The columns of a view.</summary>
    public class GridColumnCollection : ItemCollection<GridColumn>
    {
        private readonly ColumnView view;

        internal GridColumnCollection(ColumnView view)
        {
            this.view = view;
        }

        /// <summary>The column shown for a field, or null.</summary>
        public GridColumn this[string fieldName]
        {
            get { return ColumnByFieldName(fieldName); }
        }

        /// <summary>The column shown for a field, or null.</summary>
        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (GridColumn column in this)
                if (string.Equals(column.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return column;
            return null;
        }

        /// <summary>Adds a column for a field.</summary>
        public GridColumn AddField(string fieldName)
        {
            var column = new GridColumn { FieldName = fieldName };
            Add(column);
            return column;
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = view;
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, GridColumn item)
        {
            item.View = view;
            base.SetItem(index, item);
        }

        protected override void OnCollectionChanged()
        {
            base.OnCollectionChanged();
            view.LayoutChanged();
        }
    }
}
