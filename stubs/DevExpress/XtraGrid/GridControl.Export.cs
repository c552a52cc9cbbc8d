// Stand-in for DevExpress (DevExpress.XtraGrid), which no package registry serves here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace DevExpress.XtraGrid
{
    /// <summary>Exports of the shown columns' captions and cell texts, each in the plainest form of its format.</summary>
    public partial class GridControl
    {
        /// <summary>Writes an Excel 97-2003 workbook (BIFF8) with one sheet.</summary>
        public void ExportToXls(string filePath)
        {
            WriteWorkbook(new HSSFWorkbook(), filePath);
        }

        /// <summary>Writes an Office Open XML workbook with one sheet.</summary>
        public void ExportToXlsx(string filePath)
        {
            WriteWorkbook(new XSSFWorkbook(), filePath);
        }

        /// <summary>Writes an HTML page with one table.</summary>
        public void ExportToHtml(string filePath)
        {
            var html = new StringBuilder("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"></head><body><table border=\"1\">\r\n");
            bool header = true;
            foreach (string[] line in ExportLines(false))
            {
                string tag = header ? "th" : "td";
                html.Append("<tr>");
                foreach (string cell in line) html.Append('<').Append(tag).Append('>').Append(WebUtility.HtmlEncode(cell)).Append("</").Append(tag).Append('>');
                html.Append("</tr>\r\n");
                header = false;
            }
            html.Append("</table></body></html>\r\n");
            File.WriteAllText(filePath, html.ToString(), new UTF8Encoding(true));
        }

        /// <summary>Writes tab-separated text.</summary>
        public void ExportToText(string filePath)
        {
            ExportToText(filePath, new TextExportOptions());
        }

        /// <summary>Writes separated text; a cell holding the separator, a quote or a line break is quoted.</summary>
        public void ExportToText(string filePath, TextExportOptions options)
        {
            string separator = options.Separator ?? "\t";
            var text = new StringBuilder();
            foreach (string[] line in ExportLines(options.TextExportMode == TextExportMode.Value))
                text.Append(string.Join(separator, line.Select(c => Quote(c, separator)))).Append("\r\n");
            File.WriteAllText(filePath, text.ToString(), options.Encoding ?? Encoding.UTF8);
        }

        /// <summary>Writes a PDF with one line of text per row, in a fixed-width font small enough for the longest line, on as many pages as needed.</summary>
        public void ExportToPdf(string filePath)
        {
            List<string[]> lines = ExportLines(false);
            int columns = lines.Count > 0 ? lines[0].Length : 0;
            var widths = new int[columns];
            foreach (string[] line in lines)
                for (int i = 0; i < columns; i++) widths[i] = Math.Min(40, Math.Max(widths[i], line[i].Length));
            List<string> texts = lines.Select(l => string.Join("  ", l.Select((c, i) => Cut(c, widths[i]).PadRight(widths[i])))).ToList();
            WritePdf(filePath, texts);
        }

        /// <summary>The captions and then each row's cell texts (or values) of the shown columns.</summary>
        internal List<string[]> ExportLines(bool values)
        {
            var result = new List<string[]>();
            ColumnView view = MainView as ColumnView;
            if (view == null) return result;
            IList<GridColumn> columns = view.VisibleColumns;
            result.Add(columns.Select(c => c.Caption ?? string.Empty).ToArray());
            for (int row = 0; row < view.RowCount; row++)
                result.Add(columns.Select(c => values ? ValueText(view.GetRowCellValue(row, c)) : view.GetRowCellDisplayText(row, c)).ToArray());
            return result;
        }

        private static string ValueText(object value)
        {
            return value == null || value is DBNull ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>One sheet: the captions in the first row, then a row of cell texts for each grid row.</summary>
        private void WriteWorkbook(IWorkbook workbook, string filePath)
        {
            ISheet sheet = workbook.CreateSheet("Sheet1");
            List<string[]> lines = ExportLines(false);
            for (int row = 0; row < lines.Count; row++)
            {
                IRow cells = sheet.CreateRow(row);
                for (int i = 0; i < lines[row].Length; i++) cells.CreateCell(i).SetCellValue(lines[row][i]);
            }
            using (var file = File.Create(filePath)) workbook.Write(file);
        }

        private static string Quote(string cell, string separator)
        {
            if (cell.Contains(separator) || cell.Contains('"') || cell.Contains('\n') || cell.Contains('\r'))
                return "\"" + cell.Replace("\"", "\"\"") + "\"";
            return cell;
        }

        private static string Cut(string text, int width)
        {
            text = text.Replace('\r', ' ').Replace('\n', ' ');
            return text.Length > width ? text.Substring(0, width) : text;
        }

        private static void WritePdf(string filePath, List<string> lines)
        {
            const int linesPerPage = 50;
            // The bytes of the standard font's WinAnsiEncoding are those of code page 1252 (with the euro sign).
            Encoding ansi = Encoding.GetEncoding(1252);
            // Courier is 0.6 of the font size wide; the lines fill at most 780 of the page's 842 points.
            double size = Math.Min(9, 780 / (0.6 * Math.Max(1, lines.Max(l => (int?)l.Length) ?? 1)));
            string font = string.Format(CultureInfo.InvariantCulture, "BT /F1 {0:0.##} Tf {1:0.##} TL 30 560 Td\n", size, size * 1.2);
            var pages = new List<List<string>>();
            for (int i = 0; i < Math.Max(1, lines.Count); i += linesPerPage) pages.Add(lines.Skip(i).Take(linesPerPage).ToList());
            var objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                null,
                "<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>"
            };
            var kids = new List<string>();
            foreach (List<string> page in pages)
            {
                var content = new StringBuilder(font);
                foreach (string line in page)
                    content.Append('(').Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
                content.Append("ET");
                string stream = content.ToString();
                objects.Add("<< /Length " + ansi.GetByteCount(stream) + " >>\nstream\n" + stream + "\nendstream");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 842 595] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (objects.Count) + " 0 R >>");
                kids.Add(objects.Count + " 0 R");
            }
            objects[1] = "<< /Type /Pages /Kids [" + string.Join(" ", kids) + "] /Count " + kids.Count + " >>";
            using (var output = new MemoryStream())
            {
                Action<string> write = s => { byte[] bytes = ansi.GetBytes(s); output.Write(bytes, 0, bytes.Length); };
                write("%PDF-1.4\n");
                var offsets = new List<long>();
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets.Add(output.Position);
                    write((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
                }
                long xref = output.Position;
                write("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
                foreach (long offset in offsets) write(offset.ToString("0000000000") + " 00000 n \n");
                write("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                File.WriteAllBytes(filePath, output.ToArray());
            }
        }
    }
}
