// Stand-in for DevExpress (DevExpress.XtraPrinting), which no package registry serves here.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;

namespace DevExpress.XtraPrinting
{
    /// <summary>Keeps the links to print and the default page settings.</summary>
    public class PrintingSystem : Component, ISupportInitialize
    {
        /// <summary>Creates the printing system.</summary>
        public PrintingSystem()
        {
            Links = new LinkCollection();
            PageSettings = new XtraPageSettings();
        }

        /// <summary>Creates the printing system in a container.</summary>
        public PrintingSystem(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        /// <summary>The links.</summary>
        public LinkCollection Links { get; private set; }

        /// <summary>Default page settings.</summary>
        public XtraPageSettings PageSettings { get; private set; }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    /// <summary>The links of a printing system.</summary>
    public class LinkCollection : ItemCollection<object>
    {
    }

    /// <summary>Page settings.</summary>
    public class XtraPageSettings
    {
        /// <summary>Paper size.</summary>
        public PaperKind PaperKind { get; set; } = PaperKind.A4;

        /// <summary>Landscape orientation.</summary>
        public bool Landscape { get; set; }
    }

    /// <summary>
    /// Prints a component through Windows Forms' printing: a GridControl as a table of its captions and
    /// cell texts, any other control as its picture.
    /// </summary>
    public class PrintableComponentLink : Component
    {
        private PrintingSystem printingSystem;

        /// <summary>Creates the link.</summary>
        public PrintableComponentLink()
        {
            ImageCollection = new ImageCollection();
            PaperKind = PaperKind.A4;
        }

        /// <summary>Creates the link in a container.</summary>
        public PrintableComponentLink(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        /// <summary>Creates the link and adds it to a printing system.</summary>
        public PrintableComponentLink(PrintingSystem printingSystem) : this()
        {
            PrintingSystem = printingSystem;
            if (printingSystem != null)
            {
                printingSystem.Links.Add(this);
                PaperKind = printingSystem.PageSettings.PaperKind;
                Landscape = printingSystem.PageSettings.Landscape;
            }
        }

        /// <summary>The component printed.</summary>
        public IComponent Component { get; set; }

        /// <summary>Images used by the link.</summary>
        public ImageCollection ImageCollection { get; private set; }

        /// <summary>Landscape orientation.</summary>
        public bool Landscape { get; set; }

        /// <summary>Paper size.</summary>
        public PaperKind PaperKind { get; set; }

        /// <summary>The printing system of the link.</summary>
        public PrintingSystem PrintingSystem
        {
            get { return printingSystem; }
            set { printingSystem = value; }
        }

        /// <summary>The printing system of the link.</summary>
        public PrintingSystem PrintingSystemBase
        {
            get { return printingSystem; }
            set { printingSystem = value; }
        }

        /// <summary>Shows the print preview; the paper chosen there is kept. Without a printer the pages are shown as pictures.</summary>
        public void ShowPreviewDialog()
        {
            PrintPageEventHandler printPage;
            using (PrintDocument document = CreateDocument(out printPage))
            {
                if (PrinterSettings.InstalledPrinters.Count == 0)
                {
                    ShowPages(document, printPage);
                    return;
                }
                using (var dialog = new PrintPreviewDialog { Document = document, Width = 900, Height = 700 })
                {
                    dialog.ShowDialog();
                    ReadBack(document);
                }
            }
        }

        /// <summary>Shows the print dialog and prints when it is confirmed; the paper chosen there is kept. Without a printer it says so.</summary>
        public void PrintDlg()
        {
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                MessageBox.Show("Es ist kein Drucker eingerichtet.", "Drucken", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            PrintPageEventHandler printPage;
            using (PrintDocument document = CreateDocument(out printPage))
            using (var dialog = new PrintDialog { Document = document, UseEXDialog = true })
            {
                if (dialog.ShowDialog() == DialogResult.OK) document.Print();
                ReadBack(document);
            }
        }

        private void ReadBack(PrintDocument document)
        {
            Landscape = document.DefaultPageSettings.Landscape;
            if (document.DefaultPageSettings.PaperSize != null) PaperKind = document.DefaultPageSettings.PaperSize.Kind;
        }

        private PrintDocument CreateDocument(out PrintPageEventHandler printPage)
        {
            var document = new PrintDocument();
            document.DefaultPageSettings.Landscape = Landscape;
            try
            {
                foreach (PaperSize size in document.PrinterSettings.PaperSizes)
                    if (size.Kind == PaperKind) { document.DefaultPageSettings.PaperSize = size; break; }
            }
            catch (InvalidPrinterException)
            {
                // No printer here: the pages are laid out on A4.
            }
            var grid = Component as GridControl;
            List<string[]> lines = grid != null ? grid.ExportLines(false) : new List<string[]>();
            int next = 1;
            document.BeginPrint += delegate { next = 1; };
            printPage = (s, e) =>
            {
                if (grid == null) { PrintPicture(e); return; }
                next = PrintTable(e, lines, next);
            };
            document.PrintPage += printPage;
            return document;
        }

        /// <summary>Draws the pages on A4 pictures (100 dots per inch) and shows them in a window that a button or Escape closes.</summary>
        private void ShowPages(PrintDocument document, PrintPageEventHandler printPage)
        {
            Size page = Landscape ? new Size(1169, 827) : new Size(827, 1169);
            var margins = new Rectangle(100, 100, page.Width - 200, page.Height - 200);
            var form = new Form { Text = "Druckvorschau", Width = 900, Height = 700, StartPosition = FormStartPosition.CenterParent };
            var pages = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = Color.Gray };
            var close = new Button { Text = "Schließen", Dock = DockStyle.Top, DialogResult = DialogResult.Cancel };
            form.CancelButton = close;
            form.Controls.Add(pages);
            form.Controls.Add(close);
            bool more = true;
            for (int count = 0; more && count < 500; count++)
            {
                var picture = new Bitmap(page.Width, page.Height);
                using (Graphics g = Graphics.FromImage(picture))
                {
                    g.Clear(Color.White);
                    var e = new PrintPageEventArgs(g, margins, new Rectangle(Point.Empty, page), document.DefaultPageSettings);
                    printPage(document, e);
                    more = e.HasMorePages;
                }
                pages.Controls.Add(new PictureBox { Image = picture, Size = page, Margin = new Padding(10) });
            }
            using (form) form.ShowDialog();
        }

        private void PrintPicture(PrintPageEventArgs e)
        {
            var control = Component as Control;
            if (control != null && control.Width > 0 && control.Height > 0)
                using (var picture = new Bitmap(control.Width, control.Height))
                {
                    control.DrawToBitmap(picture, new Rectangle(Point.Empty, control.Size));
                    float scale = Math.Min(1f, Math.Min(e.MarginBounds.Width / (float)picture.Width, e.MarginBounds.Height / (float)picture.Height));
                    e.Graphics.DrawImage(picture, e.MarginBounds.X, e.MarginBounds.Y, picture.Width * scale, picture.Height * scale);
                }
            e.HasMorePages = false;
        }

        /// <summary>Prints the captions and the rows from a row on; returns the row to go on with.</summary>
        private static int PrintTable(PrintPageEventArgs e, List<string[]> lines, int next)
        {
            if (lines.Count == 0) { e.HasMorePages = false; return next; }
            using (var font = new Font(FontFamily.GenericSansSerif, 8f))
            using (var bold = new Font(font, FontStyle.Bold))
            {
                int columns = lines[0].Length;
                float[] widths = new float[columns];
                for (int row = 0; row < Math.Min(lines.Count, 200); row++)
                    for (int i = 0; i < columns; i++)
                        widths[i] = Math.Max(widths[i], Math.Min(250f, e.Graphics.MeasureString(lines[row][i], row == 0 ? bold : font).Width + 6));
                // A table wider than the page is drawn smaller as a whole, text included.
                float scale = Math.Min(1f, e.MarginBounds.Width / Math.Max(1f, widths.Sum()));
                float height = font.GetHeight(e.Graphics) + 4;
                GraphicsState state = e.Graphics.Save();
                e.Graphics.TranslateTransform(e.MarginBounds.Left, e.MarginBounds.Top);
                e.Graphics.ScaleTransform(scale, scale);
                float y = 0;
                DrawLine(e.Graphics, lines[0], widths, y, height, bold);
                y += height;
                while (next < lines.Count && y + height <= e.MarginBounds.Height / scale)
                {
                    DrawLine(e.Graphics, lines[next++], widths, y, height, font);
                    y += height;
                }
                e.Graphics.Restore(state);
            }
            e.HasMorePages = next < lines.Count;
            return next;
        }

        private static void DrawLine(Graphics g, string[] line, float[] widths, float y, float height, Font font)
        {
            float x = 0;
            for (int i = 0; i < line.Length; i++)
            {
                var cell = new RectangleF(x, y, widths[i], height);
                g.DrawRectangle(Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height);
                g.DrawString(line[i], font, Brushes.Black, RectangleF.Inflate(cell, -2, -1), new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter });
                x += cell.Width;
            }
        }
    }
}

namespace DevExpress.XtraPrinting.Export
{
    /// <summary>Names the namespace that the code imports; it holds nothing the code uses.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraPrintingLinks
{
    /// <summary>Names the namespace that the code imports; it holds nothing the code uses.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraExport
{
    /// <summary>Names the namespace that the code imports; it holds nothing the code uses.</summary>
    internal static class NamespaceMarker
    {
    }
}
