/*
 * Turns article prices into date and price points sorted by date and shows them in a read-only
 * grid. FromArtikelPreisListe copies GueltigAb and Einkaufspreis of each price into a
 * PreisverlaufEintrag and sorts the copies; the Preisverlauf control takes such a list through
 * DataSource and passes it straight to its grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Rallerel.Bestellclient.App.Shared.Orm;

namespace Rallerel.Bestellclient.App.Shared.Preise
{
    /// <summary>
    /// Ein Punkt des Preisverlaufs: der Preis ab einem Datum.
    /// </summary>
    public class PreisverlaufEintrag
    {
        public DateTime Datum { get; set; }
        public decimal Preis { get; set; }

        /// <summary>
        /// Liefert die Preise nach Datum aufsteigend; null ergibt eine leere Liste.
        /// </summary>
        public static List<PreisverlaufEintrag> FromArtikelPreisListe(List<IArtikelPreis> preise)
        {
            List<PreisverlaufEintrag> result = new List<PreisverlaufEintrag>();
            if (preise != null)
            {
                foreach (IArtikelPreis preis in preise)
                {
                    result.Add(new PreisverlaufEintrag { Datum = preis.GueltigAb, Preis = preis.Einkaufspreis });
                }
                // List.Sort is not stable, so prices with the same GueltigAb may come out in
                // either order; dates 3.5., 1.5., 2.5. come out as 1.5., 2.5., 3.5.
                result.Sort((a, b) => a.Datum.CompareTo(b.Datum));
            }
            return result;
        }
    }

    /// <summary>
    /// Zeigt den Preisverlauf eines Artikels.
    /// </summary>
    public class Preisverlauf : UserControl
    {
        private DataGridView gridVerlauf;
        private List<PreisverlaufEintrag> _DataSource;

        public Preisverlauf()
        {
            gridVerlauf = new DataGridView();
            gridVerlauf.Dock = DockStyle.Fill;
            gridVerlauf.ReadOnly = true;
            gridVerlauf.AllowUserToAddRows = false;
            gridVerlauf.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Controls.Add(gridVerlauf);
        }

        public List<PreisverlaufEintrag> DataSource
        {
            get { return _DataSource; }
            set
            {
                _DataSource = value;
                // The grid shows Datum and Preis as its columns; null empties it.
                gridVerlauf.DataSource = value;
            }
        }
    }
}
