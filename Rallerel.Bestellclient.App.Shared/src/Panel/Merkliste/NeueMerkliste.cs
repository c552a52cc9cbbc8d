using System;
using System.Windows.Forms;

namespace Rallerel.Bestellclient.App.Shared.Panel.Merkliste
{
    /// <summary>
    /// Fragt den Namen einer neuen Merkliste ab. OK ist nur mit einem Namen möglich.
    /// </summary>
    public partial class NeueMerkliste : DevExpress.XtraEditors.XtraForm
    {
        public NeueMerkliste()
        {
            InitializeComponent();
            txtBezeichnung.Text = CodeTexte.NeueMerkliste;
        }

        /// <summary>Name der neuen Merkliste</summary>
        public string Bezeichnung
        {
            get { return txtBezeichnung.Text.Trim(); }
            set { txtBezeichnung.Text = value; }
        }

        private void txtBezeichnung_TextChanged(object sender, EventArgs e)
        {
            btnOk.Enabled = Bezeichnung.Length > 0;
        }
    }
}
