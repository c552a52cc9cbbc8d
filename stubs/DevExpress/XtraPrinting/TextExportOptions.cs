// Stand-in for DevExpress (DevExpress.XtraPrinting), which no package registry serves here.
using System.Text;

namespace DevExpress.XtraPrinting
{
    /// <summary>Whether a text export writes the cells' values or their shown texts.</summary>
    public enum TextExportMode { Value, Text }

    /// <summary>Settings of a text export: separator, encoding, values or texts.</summary>
    public class TextExportOptions
    {
        /// <summary>Tab-separated UTF-8 text of the shown texts.</summary>
        public TextExportOptions() : this("\t", Encoding.UTF8, TextExportMode.Text)
        {
        }

        /// <summary>Creates the settings.</summary>
        public TextExportOptions(string separator, Encoding encoding, TextExportMode textExportMode)
        {
            Separator = separator;
            Encoding = encoding;
            TextExportMode = textExportMode;
        }

        /// <summary>Text between two cells.</summary>
        public string Separator { get; set; }

        /// <summary>Encoding of the file.</summary>
        public Encoding Encoding { get; set; }

        /// <summary>Values or shown texts.</summary>
        public TextExportMode TextExportMode { get; set; }
    }
}
