/*
 * Shows a list of article prices in a read-only grid that fills the control; setting DataSource
 * hands the same list to the grid, which builds its columns from the list's element type.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Rallerel.Bestellclient.App.Shared.Orm;

namespace Rallerel.Bestellclient.App.Shared.Preise
{
    /// <summary>
    /// Zeigt die Preise eines Artikels als Tabelle.
    /// </summary>
    public class PreisListe : UserControl
    {
        private DataGridView gridPreise;
        private List<IArtikelPreis> _DataSource;

        public PreisListe()
        {
            gridPreise = new DataGridView();
            gridPreise.Dock = DockStyle.Fill;
            // ReadOnly together with no new-row line means the grid only displays prices and never
            // edits the list.
            gridPreise.ReadOnly = true;
            gridPreise.AllowUserToAddRows = false;
            gridPreise.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Controls.Add(gridPreise);
        }

        public List<IArtikelPreis> DataSource
        {
            get { return _DataSource; }
            set
            {
                _DataSource = value;
                gridPreise.DataSource = value;
            }
        }
    }
}
