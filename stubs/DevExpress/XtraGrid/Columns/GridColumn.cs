// Stand-in for DevExpress (DevExpress.XtraGrid.Columns), which no package registry serves here.
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>A column of a view: the field it shows, its caption, place and width.</summary>
    public class GridColumn : Component
    {
        private string fieldName = string.Empty, caption;
        private bool visible;
        private int visibleIndex = -1, width = 75;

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
                if (value && visibleIndex < 0 && View != null) visibleIndex = View.VisibleColumnCount();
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

        /// <summary>Kind of an unbound column's values; Bound for a data source field.</summary>
        public DevExpress.Data.UnboundColumnType UnboundType { get; set; }

        /// <summary>Index in the view's column list.</summary>
        public int AbsoluteIndex
        {
            get { return View != null ? View.Columns.IndexOf(this) : -1; }
        }

        internal bool AutoCreated { get; set; }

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
