using DevExpress.XtraEditors;

namespace Rallerel.Bestellclient.Formulare
{
	/// <summary>
	/// Erfragt die neue Bestellmenge einer offenen Bestellung.
	/// </summary>
	public partial class MengeAendernDialog : XtraForm
	{
		public MengeAendernDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Die Bestellmenge; vorbelegt mit der bisherigen Menge.
		/// </summary>
		public int Menge
		{
			get { return (int)numMenge.Value; }
			set { numMenge.Value = value; }
		}
	}
}
