/*
 * Edits the current user's behavior settings. Load copies each stored flag into its checkbox. OK
 * writes the checkboxes back, saves them, has the main window (if present) reload its pickup
 * lists, and closes with OK. Cancel closes without writing anything.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Rallerel.Bestellclient.App.LieferantenProvider.Dorleza;
using Rallerel.Bestellclient.App.Shared.Settings;

namespace Rallerel.Bestellclient.Formulare
{
	/// <summary>
	/// Die Einstellungen der Anwendung (UserSettings.BehaviorSettings). OK speichert sie und lädt die
	/// Inhaltslisten der offenen Fenster neu; der Lieferant wird über seinen eigenen Dialog eingestellt.
	/// </summary>
	public partial class EinstellungenForm : XtraForm
	{
		public EinstellungenForm()
		{
			InitializeComponent();
		}

		private void EinstellungenForm_Load(object sender, EventArgs e)
		{
			// Reads the live settings object each time the form loads, so reopening the dialog
			// shows the last saved values, not earlier checkbox states.
			BehaviorSettings einstellungen = UserSettings.CurrentUserSettings.BehaviorSettings;
			chkAuswahlAssistent.Checked = einstellungen.ShowAuswahlAssistent;
			chkQuittungsDruck.Checked = einstellungen.AutomatischerQuittungsDruck;
			chkAutoBestFit.Checked = einstellungen.AutoBestFit;
			chkAutoRemoveFilter.Checked = einstellungen.AutoRemoveFilter;
			chkAutoRemoveGroupings.Checked = einstellungen.AutoRemoveGroupings;
			chkVistaMessageBox.Checked = einstellungen.ShowVistaWin7MessageBox;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			BehaviorSettings einstellungen = UserSettings.CurrentUserSettings.BehaviorSettings;
			einstellungen.ShowAuswahlAssistent = chkAuswahlAssistent.Checked;
			einstellungen.AutomatischerQuittungsDruck = chkQuittungsDruck.Checked;
			einstellungen.AutoBestFit = chkAutoBestFit.Checked;
			einstellungen.AutoRemoveFilter = chkAutoRemoveFilter.Checked;
			einstellungen.AutoRemoveGroupings = chkAutoRemoveGroupings.Checked;
			einstellungen.ShowVistaWin7MessageBox = chkVistaMessageBox.Checked;
			// Saves only after all six flags are assigned, so the stored state matches the dialog
			// as a whole.
			UserSettings.Save();

			if (Program.MainForm != null)
			{
				Program.MainForm.ReloadPickupLists();
			}
			// Set here because btnOk has no DialogResult of its own, unlike btnAbbrechen.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnLieferant_Click(object sender, EventArgs e)
		{
			// Supplier settings are edited in a dialog of their own, not through the checkboxes
			// here.
			LieferantDorleza.Instance.ShowSettingsForm();
		}
	}
}
