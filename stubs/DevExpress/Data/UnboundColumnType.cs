// Stand-in for DevExpress (DevExpress.Data), which no package registry serves here.
namespace DevExpress.Data
{
    /// <summary>Kind of the values of an unbound column; Bound for a column of a data source field.</summary>
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

    /// <summary>How the values of a column are summed up.</summary>
    public enum SummaryItemType { None, Sum, Min, Max, Count, Average, Custom }

    /// <summary>Sort direction of a column.</summary>
    public enum ColumnSortOrder { None, Ascending, Descending }
}
