using System;
using System.Threading;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using Rallerel.Bestellclient.App.LieferantenProvider.Dorleza;
using Rallerel.Bestellclient.App.Shared.Settings;
using Rallerel.Bestellclient.App.Shared.Storage;
using Rallerel.Bestellclient.App.Shared.WindowsApi;
using Rallerel.Bestellclient.Formulare;

namespace Rallerel.Bestellclient
{
    /// <summary>
    /// Start der Bestellclient-Anwendung.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Das Hauptfenster; die Formulare und Funktionen öffnen ihre Fenster darin.
        /// </summary>
        public static RibbonMainForm MainForm { get; private set; }

        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Wie unter Windows zeigt ein nicht behandelter Fehler eines Fensters den Fehlerdialog (Mono beendet sonst das Programm).
            Application.ThreadException += delegate(object sender, ThreadExceptionEventArgs e)
            {
                using (ThreadExceptionDialog dialog = new ThreadExceptionDialog(e.Exception))
                {
                    if (dialog.ShowDialog() == DialogResult.Abort) Application.Exit();
                }
            };

            Starten();
            Application.Run(MainForm);

            // Das Hauptfenster schreibt beim Schließen seine Einstellungen in UserSettings.
            UserSettings.Save();
        }

        /// <summary>
        /// Legt die Standardordner an, erzeugt den Lieferanten und das Hauptfenster.
        /// </summary>
        public static void Starten()
        {
            DefaultDirectories.CreateDefaultDirectories();

            // Der Lieferant liest seine Adresse aus Dorleza.provider; die Anmeldung setzt ihn als aktuellen Lieferanten.
            new LieferantDorleza();

            UserLookAndFeel.Default.SetSkinStyle(UserSettings.CurrentUserSettings.LayoutSettings.SkinName);

            MainForm = new RibbonMainForm();
            TaskBar.MainForm = MainForm;
        }
    }
}
