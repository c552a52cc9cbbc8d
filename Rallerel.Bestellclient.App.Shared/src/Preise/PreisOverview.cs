/*
 * Tab view that shows one list of article prices both as a price list and as a price history.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Rallerel.Bestellclient.App.Shared.Orm;

namespace Rallerel.Bestellclient.App.Shared.Preise
{
    public partial class PreisOverview : UserControl
    {
        public PreisOverview()
        {
            InitializeComponent();
        }

        public List<IArtikelPreis> DataSource
        {
            get
            {
                return this.preisListe1.DataSource;
            }
            set
            {
                this.preisListe1.DataSource = value;
                // The history is derived from the list only here, so the getter returns just what
                // the price list holds.
                this.preisverlauf1.DataSource = PreisverlaufEintrag.FromArtikelPreisListe(value);
            }
        }
    }
}
