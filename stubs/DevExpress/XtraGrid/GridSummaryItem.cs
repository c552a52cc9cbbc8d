// Stand-in for DevExpress (DevExpress.XtraGrid), which no package registry serves here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid
{
    /// <summary>A summary of a field's values: kind, field and display format.</summary>
    public class GridSummaryItem
    {
        /// <summary>Creates an empty summary.</summary>
        public GridSummaryItem()
        {
        }

        /// <summary>Creates a summary.</summary>
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            SummaryType = summaryType;
            FieldName = fieldName;
            DisplayFormat = displayFormat;
        }

        /// <summary>Kind of summary.</summary>
        public SummaryItemType SummaryType { get; set; }
        /// <summary>Field summed up; the column's field when empty.</summary>
        public string FieldName { get; set; }
        /// <summary>Format of the result, e.g. "{0:C}".</summary>
        public string DisplayFormat { get; set; }
        /// <summary>Any object.</summary>
        public object Tag { get; set; }

        /// <summary>The summary of the values as text; empty for SummaryItemType.None.</summary>
        public string GetDisplayText(IList<object> values)
        {
            object result;
            List<decimal> numbers = values.Where(v => v != null && !(v is DBNull)).Select(ToNumber).Where(n => n.HasValue).Select(n => n.Value).ToList();
            switch (SummaryType)
            {
                case SummaryItemType.Count: result = values.Count; break;
                case SummaryItemType.Sum: result = numbers.Sum(); break;
                case SummaryItemType.Min: result = numbers.Count > 0 ? (object)numbers.Min() : null; break;
                case SummaryItemType.Max: result = numbers.Count > 0 ? (object)numbers.Max() : null; break;
                case SummaryItemType.Average: result = numbers.Count > 0 ? (object)numbers.Average() : null; break;
                default: return string.Empty;
            }
            if (result == null) return string.Empty;
            try { return string.Format(CultureInfo.CurrentCulture, string.IsNullOrEmpty(DisplayFormat) ? "{0}" : DisplayFormat, result); }
            catch (FormatException) { return Convert.ToString(result, CultureInfo.CurrentCulture); }
        }

        private static decimal? ToNumber(object value)
        {
            try { return Convert.ToDecimal(value, CultureInfo.CurrentCulture); }
            catch (FormatException) { return null; }
            catch (InvalidCastException) { return null; }
            catch (OverflowException) { return null; }
        }
    }

    /// <summary>The footer summary of a column.</summary>
    public class GridColumnSummaryItem : GridSummaryItem
    {
    }

    /// <summary>A summary shown in group rows.</summary>
    public class GridGroupSummaryItem : GridSummaryItem
    {
        /// <summary>Creates the summary.</summary>
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
            : base(summaryType, fieldName, displayFormat)
        {
            ShowInGroupColumnFooter = showInGroupColumnFooter;
        }

        /// <summary>Column under which the summary is shown.</summary>
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }

    /// <summary>The group summaries of a view.</summary>
    public class GridGroupSummaryItemCollection : ItemCollection<GridSummaryItem>
    {
    }
}
