/*
 * A modal dialog where the user sets the display format and sort column for articles and for
 * branches in order entry, using two identical settings panels. The constructor fills each panel
 * from the current user settings and from BestellerfassungDisplayConfig. Only the OK handler
 * writes the panel values back, so closing with Abbrechen leaves the settings unchanged.
 */
using System;
using System.Windows.Forms;
using Rallerel.Bestellclient.App.Shared.Orm;
using Rallerel.Bestellclient.App.Shared.Settings;

namespace Rallerel.Bestellclient.App.Shared.Bestellerfassung
{
    /// <summary>
    /// Einstellung von Anzeigeformat und Sortierung der Artikel und Filialen in der Bestellerfassung.
    /// Mit OK werden die Werte in den Benutzereinstellungen übernommen.
    /// </summary>
    public partial class AnzeigeKonfiguration : DevExpress.XtraEditors.XtraForm
    {
        public AnzeigeKonfiguration()
        {
            InitializeComponent();

            settingsArtikel.Caption = "Artikel";
            settingsArtikel.DefaultText = BestellerfassungDisplayConfig.DefaultArtikelDisplayFormat;
            // The stored sort column goes in as CurrentSortColumn, but the OK handler reads the
            // user's choice back through SelectedSortColumn.
            settingsArtikel.CurrentSortColumn = UserSettings.CurrentUserSettings.ArtikelSortColumn;
            settingsArtikel.Columns = BestellerfassungDisplayConfig.GetObjectParams<IArtikel>(false);
            settingsArtikel.DisplayFormat = UserSettings.CurrentUserSettings.ArtikelCaptionFormatString;

            settingsFiliale.Caption = "Filialen";
            settingsFiliale.DefaultText = BestellerfassungDisplayConfig.DefaultFilialDisplayFormat;
            settingsFiliale.CurrentSortColumn = UserSettings.CurrentUserSettings.FilialSortColumn;
            settingsFiliale.Columns = BestellerfassungDisplayConfig.GetObjectParams<IKundendaten>(false);
            settingsFiliale.DisplayFormat = UserSettings.CurrentUserSettings.FilialCaptionFormatString;
        }

        /// <summary>
        /// Copies all four panel values into the shared user settings object. Setting DialogResult
        /// then closes the form when it is shown with ShowDialog.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            UserSettings.CurrentUserSettings.ArtikelCaptionFormatString = settingsArtikel.DisplayFormat;
            UserSettings.CurrentUserSettings.ArtikelSortColumn = settingsArtikel.SelectedSortColumn;
            UserSettings.CurrentUserSettings.FilialCaptionFormatString = settingsFiliale.DisplayFormat;
            UserSettings.CurrentUserSettings.FilialSortColumn = settingsFiliale.SelectedSortColumn;
            this.DialogResult = DialogResult.OK;
        }
    }
}
