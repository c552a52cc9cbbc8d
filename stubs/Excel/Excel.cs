// Stand-in for Microsoft.Office.Interop.Excel with the members PrileTra.Common calls: Excel itself is not installed here, so creating the Application fails as it does on a machine without Excel.
using System;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// The Excel application. Excel is not installed here: the constructor throws the COM error
    /// "class not registered".
    /// </summary>
    public class Application
    {
        /// <summary>Fails as on a machine without Excel.</summary>
        public Application()
        {
            throw new COMException("Excel is not installed on this machine.", unchecked((int)0x80040154));
        }

        /// <summary>The open workbooks.</summary>
        public Workbooks Workbooks { get { throw new NotSupportedException(); } }

        /// <summary>The cells of the active sheet.</summary>
        public Range Cells { get { throw new NotSupportedException(); } }

        /// <summary>Ends Excel.</summary>
        public void Quit() { throw new NotSupportedException(); }
    }

    /// <summary>The collection of open workbooks.</summary>
    public interface Workbooks
    {
        /// <summary>Opens a workbook file.</summary>
        Workbook _Open(string Filename);
        /// <summary>Adds a workbook from a template.</summary>
        Workbook Add(object Template);
        /// <summary>Closes all workbooks.</summary>
        void Close();
    }

    /// <summary>A workbook.</summary>
    public interface Workbook
    {
        /// <summary>All sheets of the workbook.</summary>
        Sheets Sheets { get; }
        /// <summary>The worksheets of the workbook.</summary>
        Sheets Worksheets { get; }
        /// <summary>Whether the workbook counts as saved.</summary>
        bool Saved { get; set; }
        /// <summary>Saves a copy under the given file name.</summary>
        void SaveCopyAs(object Filename);
    }

    /// <summary>The sheets of a workbook, 1-based.</summary>
    public interface Sheets
    {
        /// <summary>The sheet at the index.</summary>
        dynamic this[object Index] { get; }
    }

    /// <summary>A worksheet.</summary>
    public interface Worksheet
    {
        /// <summary>A range given by its corner cells.</summary>
        Range Range { get; }
        /// <summary>The columns of the sheet.</summary>
        Range Columns { get; }
        /// <summary>The cells of the sheet.</summary>
        Range Cells { get; }
    }

    /// <summary>A range of cells.</summary>
    public interface Range
    {
        /// <summary>The cell (row, column) of the range, or the range between two cells.</summary>
        dynamic this[object RowIndex, object ColumnIndex] { get; set; }
        /// <summary>The borders of the range.</summary>
        Borders Borders { get; }
        /// <summary>The font of the range.</summary>
        Font Font { get; }
        /// <summary>The fill of the range.</summary>
        Interior Interior { get; }
        /// <summary>Draws a border around the range.</summary>
        object BorderAround(object LineStyle, XlBorderWeight Weight, XlColorIndex ColorIndex, object Color);
        /// <summary>Fits the column widths to their contents.</summary>
        object AutoFit();
    }

    /// <summary>The borders of a range.</summary>
    public interface Borders
    {
        /// <summary>The line style of all borders.</summary>
        object LineStyle { get; set; }
    }

    /// <summary>The font of a range.</summary>
    public interface Font
    {
        /// <summary>Bold or not.</summary>
        object Bold { get; set; }
        /// <summary>The font colour.</summary>
        object Color { get; set; }
    }

    /// <summary>The fill of a range.</summary>
    public interface Interior
    {
        /// <summary>The fill colour.</summary>
        object Color { get; set; }
    }

    /// <summary>Border line styles.</summary>
    public enum XlLineStyle { xlContinuous = 1 }

    /// <summary>Border weights.</summary>
    public enum XlBorderWeight { xlThick = 4 }

    /// <summary>Colour indexes.</summary>
    public enum XlColorIndex { xlColorIndexAutomatic = -4105 }

    /// <summary>Workbook templates.</summary>
    public enum XlWBATemplate { xlWBATWorksheet = -4167 }
}
