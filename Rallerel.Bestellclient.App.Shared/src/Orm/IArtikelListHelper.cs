using System;
using System.Collections.Generic;


namespace Rallerel.Bestellclient.App.Shared.Orm
{
    public static class IArtikelListHelper
    {
        /// <summary>
        /// Schaut ob er bestellbar ist
        /// </summary>
        public static bool IstBestellbar(this IArtikel artikel, bool istPlaner)
        {
            // Not deliverable always means not orderable. Only planners are also blocked by the
            // order deadline.
            bool bestellbar = true;


            //nur bestellbar wenn es auch lieferbar ist
            if (!artikel.IstLieferbar)
            {
                bestellbar = false;
            }
            else if (istPlaner && artikel.Bestellschluss.HasValue && artikel.Bestellschluss.Value < DateTime.Today)
            {
                bestellbar = false;
            }

            return bestellbar;
        }


        /// <summary>
        /// Gibt den Artikel aus der Liste mit der Artikelnummer zurück
        /// </summary>
        public static IArtikel FindArtikel(this List<IArtikel> ArtikelListe, int artikelId)
        {
            // Matches on Artikelnummer. Returns the first match, or null.
            foreach (IArtikel ia in ArtikelListe)
            {
                if (ia.Artikelnummer == artikelId)
                {
                    return ia;
                }
            }
            return null;
        }
    }

}
