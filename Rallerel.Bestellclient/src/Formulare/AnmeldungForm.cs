using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Rallerel.Bestellclient.App.LieferantenProvider.Dorleza;
using Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Kundendaten;
using Rallerel.Bestellclient.App.Shared.Lieferanten;

namespace Rallerel.Bestellclient.Formulare
{
	/// <summary>
	/// Anmeldung am Webservice des Lieferanten. Nach erfolgreicher Anmeldung ist der Lieferant der
	/// aktuelle Lieferant des LieferantenManager; eine abgelehnte Anmeldung lässt den Dialog offen.
	/// </summary>
	public partial class AnmeldungForm : XtraForm
	{
		public AnmeldungForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Der Lieferant, an dem angemeldet wird.
		/// </summary>
		private static LieferantDorleza Lieferant
		{
			get { return LieferantDorleza.Instance; }
		}

		private void AnmeldungForm_Load(object sender, EventArgs e)
		{
			// Der zuletzt verwendete Benutzername wird vorgeschlagen.
			txtBenutzername.Text = ((KundendatenProvider)Lieferant.WebService.Kundendaten).UserId;
			lblLieferant.Text = Lieferant.Name;
		}

		private void btnAnmelden_Click(object sender, EventArgs e)
		{
			KundendatenProvider kunde = (KundendatenProvider)Lieferant.WebService.Kundendaten;
			kunde.UserId = txtBenutzername.Text.Trim();
			kunde.Password = txtPasswort.Text;

			// Eine abgelehnte Anmeldung meldet der Webservice selbst; der Dialog bleibt dann offen.
			if (Lieferant.WebService.Login())
			{
				LieferantenManager.Instance.CurrentLieferant = Lieferant;
				DialogResult = DialogResult.OK;
				Close();
			}
			else
			{
				txtPasswort.Text = "";
				txtPasswort.Focus();
			}
		}
	}
}
