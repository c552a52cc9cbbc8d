/*
 * Connects one registered MerklistePanel to the rest of the client. Registering stores the panel
 * statically and subscribes handlers that send detail requests to ArtikelSuche and order-entry
 * requests to Bestellungen. InsertArtikel forwards articles to that panel.
 */
using System.Collections.Generic;
using Rallerel.Bestellclient.App.Shared.Orm;
using Rallerel.Bestellclient.App.Shared.Panel.Merkliste;

namespace Rallerel.Bestellclient.Funktionen
{
    public static class Merkliste
    {
        private static MerklistePanel _MerklistePanel;
        public static MerklistePanel MerklistePanel
        {
            get { return _MerklistePanel; }
            // Handlers are attached on each assignment of a non-null panel and never detached from
            // an earlier one, so assigning the same panel twice subscribes it twice.
            private set
            {
                _MerklistePanel = value;
                if (value != null)
                {
                    value.ShowArtikelDetails += merklistenPanel_ShowArtikelDetails;
                    value.OpenBestellerfassung += merklistenPanel_OpenBestellerfassung;
                }
            }
        }

        public static void RegisterMerklistenEvents(MerklistePanel merklistenPanel)
        {
            MerklistePanel = merklistenPanel;
        }

        static void merklistenPanel_OpenBestellerfassung(object sender,
                                                         MerklistenEventArgs e)
        {
            // The tab title depends on PlanerId: name "Woche" with PlanerId 0 gives
            // "Bestellerfassung [Woche]", with PlanerId 3 gives "Einkaufsplaner (Woche)".
            string text = string.Format("Bestellerfassung [{0}]", e.MerklistenName);
            if (e.PlanerId > 0)
            {
                text = string.Format("Einkaufsplaner ({0})", e.MerklistenName);
            }
            Bestellungen.OpenBestellerfassung(e.ArtikelListe, e.PlanerId, text);
        }

        private static void merklistenPanel_ShowArtikelDetails(object sender,
                                                               MerklistenEventArgs e)
        {
            ArtikelSuche.ShowArtikelDetails(e.ArtikelId);
        }

        public static void InsertArtikel(List<IArtikel> artikelListe, int planerId)
        {
            // Before RegisterMerklistenEvents has stored a panel, the articles are dropped without
            // an error.
            if (MerklistePanel != null)
            {
                MerklistePanel.AddArtikel(artikelListe, planerId);
            }
        }
    }
}
