/*
 * Turns invoice line items from the web service into two forms: grouped DATEV booking entries and
 * detail rows that map one to one. The DATEV path groups items by cost centre, expense account and
 * invoice number, using FindEntry to locate a group. It sums each item's GesamtPreis into that
 * group's Betrag. Cost centre and expense account come from the current supplier's web service
 * data, which is queried for each item. Fixed "unknown" texts are used when no supplier is
 * current, nothing matches, or the stored value is empty.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient;
using Rallerel.Bestellclient.App.Shared.Lieferanten;
using Rallerel.Bestellclient.App.Shared.Rechnungen;

namespace Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellungen
{
    public static class DatevRechnungsHelper
    {
        /// <summary>
        /// Example: two items of invoice R1 with the same branch and product group and GesamtPreis
        /// 10.0 and 5.5 give one entry with Betrag 15.5, while a third item in another product
        /// group gets its own entry. Header fields such as dates, Skonto and net amounts are copied
        /// only from the first item of each group. The list is changed in place and returned.
        /// </summary>
        public static List<DatevRechnungsPosition> AddFromRechnungsPositionen(this List<DatevRechnungsPosition> positionen, RechnungsPosition[] wsPositionen)
        {
            foreach (var wsPosition in wsPositionen)
            {
                var wsRechnungsNr = wsPosition.RechnungsNummer;

                var kostenstelle = KostenstelleFromFiliale(wsPosition.KundenId, wsPosition.FilialId);
                var aufwandskonto = AufwandskontoFromWarengruppe(wsPosition.WarengruppenId);

                var entry = positionen.FindEntry(kostenstelle, aufwandskonto, wsRechnungsNr);

                if (entry == null)
                {
                    entry = new DatevRechnungsPosition();

                    entry.Belegnummer = wsPosition.RechnungsNummer;
                    entry.Buchungstext = wsPosition.RechnungsNummer;
                    // RechnungsDatum is nullable, and reading Value on a null date throws
                    // InvalidOperationException. The exception is swallowed here, so BelegDatum
                    // keeps whatever value the new entry already had.
                    try
                    {
                        entry.BelegDatum = wsPosition.RechnungsDatum.Value;
                    }
                    catch { }
                    entry.Aufwandskonto = AufwandskontoFromWarengruppe(wsPosition.WarengruppenId);
                    entry.Kostenstelle = KostenstelleFromFiliale(wsPosition.KundenId, wsPosition.FilialId);
                    entry.FibuNr = wsPosition.FibuNr;
                    entry.Faelligkeit = wsPosition.Faelligkeit;
                    entry.SkontoFaelligkeit = wsPosition.SkontoFaelligkeit;
                    entry.Skontosatz = wsPosition.Skontosatz;
                    entry.NettoErmMwSt = wsPosition.NettoErmMwSt;
                    entry.NettoNullSatz = wsPosition.NettoNullsatz;
                    entry.NettoVollMwSt = wsPosition.NettoVollMwSt;
                    entry.RechnungsEmpfaenger = wsPosition.RechnungsEmpfaenger;
                    
                    positionen.Add(entry);
                }

                // This runs for both new and existing entries, so the first item of a group is
                // counted as well.
                entry.Betrag += wsPosition.GesamtPreis;
            }

            return positionen;
        }

        /// <summary>
        /// Adds one detail row per item, with no grouping or summing. A null wsPositionen makes the
        /// foreach throw NullReferenceException.
        /// </summary>
        public static List<RechnungsDetailPosition> AddFromRechnungsPositionen(this List<RechnungsDetailPosition> positionen, RechnungsPosition[] wsPositionen)
       {
           foreach (var wsPosition in wsPositionen)
           {
               var entry = new RechnungsDetailPosition();

               entry.ArtikelId = wsPosition.ArtikelId;
               entry.Barcode = wsPosition.Barcode;
               entry.Bestellmenge = wsPosition.Bestellmenge;
               entry.Bezeichnung = wsPosition.Bezeichnung;
               entry.EinzelPreis = wsPosition.EinzelPreis;
               entry.FilialId = wsPosition.FilialId;
               entry.GenreId = wsPosition.GenreId;
               entry.GesamtPreis = wsPosition.GesamtPreis;
               entry.KundenId = wsPosition.KundenId;
               entry.LabelId = wsPosition.LabelId;
               entry.Lieferanschrift = wsPosition.Lieferanschrift;
               entry.Rabatt = wsPosition.Rabatt;
               entry.RechnungsNummer = wsPosition.RechnungsNummer;
               entry.WarengruppenId = wsPosition.WarengruppenId;
               entry.FibuNr = wsPosition.FibuNr;
               entry.Faelligkeit = wsPosition.Faelligkeit;
               entry.SkontoFaelligkeit = wsPosition.SkontoFaelligkeit;
               entry.Skontosatz = wsPosition.Skontosatz;
               entry.NettoErmMwSt = wsPosition.NettoErmMwSt;
               entry.NettoNullSatz = wsPosition.NettoNullsatz;
               entry.NettoVollMwSt = wsPosition.NettoVollMwSt;
               entry.RechnungsEmpfaenger = wsPosition.RechnungsEmpfaenger;

               positionen.Add(entry);
           }

           return positionen;
       }

        /// <summary>
        /// Returns the Aufwandskonto of the first product group whose Id matches. It returns
        /// "Unbekanntes Aufwandskonto" when no supplier is current, no Id matches, or the matched
        /// value is null or empty.
        /// </summary>
        public static string AufwandskontoFromWarengruppe(int warengruppenId)
        {
            if (LieferantenManager.Instance.CurrentLieferant != null)
            {
                foreach (var warengruppe in LieferantenManager.Instance.CurrentLieferant.WebService.Artikel.GetWarengruppen())
                {
                    if (warengruppe.Id == warengruppenId)
                        return (string.IsNullOrEmpty(warengruppe.Aufwandskonto)) ? "Unbekanntes Aufwandskonto" : warengruppe.Aufwandskonto;
                }
            }

            return "Unbekanntes Aufwandskonto";
        }

        /// <summary>
        /// A record matches only if both KundenId and FilialId are equal. Its Aufwandskonto field
        /// is returned as the cost centre, or "Unbekannte Kostenstelle" when there is no supplier,
        /// no match or an empty value.
        /// </summary>
        public static string KostenstelleFromFiliale(int kundenId, int filialId)
        {
            if (LieferantenManager.Instance.CurrentLieferant != null)
            {
                foreach (var kundendaten in LieferantenManager.Instance.CurrentLieferant.WebService.Kundendaten.GetKundendaten())
                {
                    if (kundendaten.KundenId == kundenId && kundendaten.FilialId == filialId)
                        return (string.IsNullOrEmpty(kundendaten.Aufwandskonto)) ? "Unbekannte Kostenstelle" : kundendaten.Aufwandskonto;
                }
            }

            return "Unbekannte Kostenstelle"; 
        }

        /// <summary>
        /// Linear scan that returns the first entry with all three keys equal, or null if none
        /// matches. String == is an ordinal, case-sensitive comparison, and null equals only null.
        /// </summary>
        public static DatevRechnungsPosition FindEntry(this List<DatevRechnungsPosition> positionen, string kostenstelle, string aufwandskonto, string belegNr)
        {
            foreach (var position in positionen)
            {
                if (     position.Kostenstelle == kostenstelle
                      && position.Aufwandskonto == aufwandskonto
                      && position.Belegnummer == belegNr
                   )
                {
                    return position;
                }
            }

            return null;
        }
    }
}
