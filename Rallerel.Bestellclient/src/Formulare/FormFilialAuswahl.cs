using System.Collections.Generic;
using DevExpress.XtraEditors;
using Rallerel.Bestellclient.App.Shared.Orm;

namespace Rallerel.Bestellclient.Formulare
{
	/// <summary>
	/// Auswahl der Filialen, für die bestellt wird. Angeboten werden die gesetzten Filialen, alle
	/// zunächst angehakt; nach OK liefert Filialen die angehakten.
	/// </summary>
	public partial class FormFilialAuswahl : XtraForm
	{
		public FormFilialAuswahl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Beim Setzen die angebotenen Filialen, beim Lesen die ausgewählten.
		/// </summary>
		public List<IKundendaten> Filialen
		{
			get { return entryAuswahl.Entries; }
			set { entryAuswahl.Entries = value; }
		}

		/// <summary>
		/// Hakt genau die angegebenen Filialen an.
		/// </summary>
		public void SelectEntries(List<IKundendaten> filialen)
		{
			entryAuswahl.SelectEntries(filialen);
		}
	}
}
