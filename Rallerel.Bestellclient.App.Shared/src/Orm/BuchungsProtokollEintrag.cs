using System.Collections.Generic;

namespace Rallerel.Bestellclient.App.Shared.Orm
{
    /// <summary>
    /// Eine Zeile des Buchungsprotokolls nach dem Senden einer Bestellung.
    /// </summary>
    public class BuchungsProtokollEintrag
    {
        public string AuftragsNr { get; set; }
        public int ArtikelId { get; set; }
        public int KundenId { get; set; }
        public int FilialId { get; set; }
        /// <summary>Artikelbezeichnung</summary>
        public string Bezeichnung { get; set; }
        /// <summary>Bezeichnung der Filiale</summary>
        public string AdressenName { get; set; }
        public int BestellteMenge { get; set; }
        public int GebuchteMenge { get; set; }
        /// <summary>Fehlertext des Lieferanten; leer, wenn die Position gebucht wurde</summary>
        public string Fehlergrund { get; set; }
    }

    public static class BuchungsProtokollEintragListHelper
    {
        /// <summary>
        /// True, wenn ein Eintrag einen Fehlergrund trägt.
        /// </summary>
        public static bool ContainsErrors(List<BuchungsProtokollEintrag> protokoll)
        {
            return protokoll.Exists(e => !string.IsNullOrEmpty(e.Fehlergrund));
        }

        /// <summary>
        /// True, wenn mindestens eine Menge gebucht wurde.
        /// </summary>
        public static bool ContainsSuccessfullOrders(List<BuchungsProtokollEintrag> protokoll)
        {
            return protokoll.Exists(e => e.GebuchteMenge > 0);
        }

        /// <summary>
        /// Liefert die Einträge ohne die Positionen, die weder bestellt noch gebucht wurden und keinen Fehler tragen.
        /// </summary>
        public static List<BuchungsProtokollEintrag> RemoveEmptyValues(List<BuchungsProtokollEintrag> protokoll)
        {
            return protokoll.FindAll(e => e.BestellteMenge != 0 || e.GebuchteMenge != 0 || !string.IsNullOrEmpty(e.Fehlergrund));
        }
    }
}
