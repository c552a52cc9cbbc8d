/*
 * Wraps a single DevExpress text box as an ISearchEdit. SearchValue reads and writes the typed
 * text, and pressing Enter in the box raises ExecuteSearch so the host can run the search.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Rallerel.Bestellclient.App.Shared.Suche
{
    public partial class TextSearch : UserControl, ISearchEdit
    {
        public TextSearch()
        {
            InitializeComponent();
        }

        #region Implementation of ISearchEdit

        public object SearchValue
        {
            get { return edtSuchbegriff.Text; }
            set
            {
                // Non-string values, including null, are ignored and leave the current text
                // unchanged.
                if (value is string)
                {
                    edtSuchbegriff.Text = value.ToString();
                }
            }
        }

        public event EventHandler ExecuteSearch;

        #endregion

        private void edtSuchbegriff_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextEdit EditControl = sender as TextEdit;
            if (e.KeyChar == (char)13)
            {
                if (ExecuteSearch != null)
                    ExecuteSearch(this, new EventArgs());
            }
        }
    }
}
