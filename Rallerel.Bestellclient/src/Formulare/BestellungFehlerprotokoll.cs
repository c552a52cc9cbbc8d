using System.Collections.Generic;
using DevExpress.XtraEditors;
using Rallerel.Bestellclient.App.Shared.Orm;

namespace Rallerel.Bestellclient.Formulare
{
	/// <summary>
	/// Buchungsprotokoll einer gesendeten Bestellung mit den gebuchten und den abgelehnten Positionen.
	/// Der Benutzer kann wählen, ob die gebuchten Mengen aus der Bestellerfassung entfernt werden, so
	/// dass dort nur der nicht gebuchte Rest zum erneuten Senden bleibt.
	/// </summary>
	public partial class BestellungFehlerprotokoll : XtraForm
	{
		public BestellungFehlerprotokoll()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Die Einträge des Protokolls.
		/// </summary>
		public List<BuchungsProtokollEintrag> DataSource
		{
			get { return gridProtokoll.DataSource as List<BuchungsProtokollEintrag>; }
			set { gridProtokoll.DataSource = value; }
		}

		/// <summary>
		/// Ob das Entfernen der gebuchten Mengen angeboten wird; ohne Angebot wird nichts entfernt.
		/// </summary>
		public bool CanRemoveOkEintraege
		{
			get { return _CanRemoveOkEintraege; }
			set
			{
				_CanRemoveOkEintraege = value;
				chkRemoveGesendete.Visible = value;
			}
		}
		private bool _CanRemoveOkEintraege = true;

		/// <summary>
		/// Ob die gebuchten Mengen aus der Bestellerfassung entfernt werden sollen.
		/// </summary>
		public bool RemoveGesendete
		{
			get { return CanRemoveOkEintraege && chkRemoveGesendete.Checked; }
		}
	}
}
