using System;
using System.IO;
using System.Windows.Forms;
using Rallerel.Bestellclient.App.Shared.Bestellerfassung;
using Rallerel.Bestellclient.App.Shared.MruList;
using Rallerel.Bestellclient.App.Shared.Storage;
using Rallerel.Bestellclient.App.Shared.WindowsApi;
using Rallerel.Bestellclient.Formulare;

namespace Rallerel.Bestellclient
{
    /// <summary>
    /// Öffnet gespeicherte Bestellungen (*.xodr) und führt die Liste der zuletzt geöffneten Dateien.
    /// </summary>
    public static class FileManager
    {
        /// <summary>
        /// Endung der gespeicherten Bestellungen.
        /// </summary>
        public const string BestellungEndung = ".xodr";

        /// <summary>
        /// Die Liste der zuletzt geöffneten Dateien im Anwendungsmenü.
        /// </summary>
        public static MruListControl MruCtrl { get; set; }

        /// <summary>
        /// Lässt den Benutzer eine Bestellung wählen und öffnet sie.
        /// </summary>
        public static void OpenFile()
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.InitialDirectory = DefaultDirectories.UserDocumentsFolder;
                ofd.Filter = "Bestellungen | *.xodr";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    OpenFile(ofd.FileName);
                }
            }
        }

        /// <summary>
        /// Öffnet eine gespeicherte Bestellung in einer neuen Bestellerfassung und trägt sie in die
        /// Liste der zuletzt geöffneten Dateien ein.
        /// </summary>
        public static void OpenFile(string fileName)
        {
            if (!string.Equals(Path.GetExtension(fileName), BestellungEndung, StringComparison.OrdinalIgnoreCase))
            {
                DefaultMessages.ShowNichtUnterstütztesDateiformatDialog();
                return;
            }

            SpreadSheetData bestellung = SpreadSheetData.Load(fileName);
            if (bestellung != null)
            {
                BestellerfassungForm form = new BestellerfassungForm();
                form.Text = string.Format("Bestellerfassung [{0}]", Path.GetFileNameWithoutExtension(fileName));
                form.LoadData(bestellung);
                form.MdiParent = Program.MainForm;
                form.Show();

                if (MruCtrl != null)
                {
                    MruCtrl.AddFile(fileName, true);
                }
            }
        }
    }
}
