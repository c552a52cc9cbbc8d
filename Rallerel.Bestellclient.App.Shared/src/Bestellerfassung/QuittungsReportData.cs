/*
 * Builds receipt data from booking log entries. Each booking with a positive quantity is folded
 * into one record per customer and branch pair, which collects the delivery address, the first
 * non-empty order number and one article line per booking whose article is known. Lookups go
 * through the customer and article list helpers, and the extension methods at the end find the
 * record for a pair and sum its lines. Records appear in the order their pair first shows up in
 * the log, and totals are recomputed after every booking so they match the lines collected so far.
 */
using System;
using System.Collections.Generic;
using Rallerel.Bestellclient.App.Shared.Orm;

namespace Rallerel.Bestellclient.App.Shared.Bestellerfassung
{
    public class QuittungsReportData
    {
        /// <summary>
        /// Erstellt eine neue Liste, in der die Artikel-Einträge nach Kunden/Filialen gruppiert sind.
        /// </summary>
        /// <param name="protokollListe"></param>
        /// <param name="kundenListe"></param>
        /// <param name="artikelListe"></param>
        /// <returns>Liste mit Quittungs-Daten nach Filialen gruppiert.</returns>
        public static List<QuittungsReportData> FromBuchungsProtokollEintrag(List<BuchungsProtokollEintrag> protokollListe, List<IKundendaten> kundenListe, List<IArtikel> artikelListe)
        {
            // Records are kept by reference, so changes made to a record after it was added still
            // show in this list.
            List<QuittungsReportData> arrResult = new List<QuittungsReportData>();
            bool isNew;
            foreach (BuchungsProtokollEintrag buchung in protokollListe)
            {
                // Bookings with zero or negative quantity are skipped entirely and create no
                // record, not even an empty one.
                if (buchung.GebuchteMenge > 0)
                {
                    isNew = false;
                    // This is a linear search over the records built so far, so for n bookings and
                    // k distinct pairs the work grows with n times k.
                    QuittungsReportData currentKundenEntry = arrResult.GetFilialDatensatz(buchung.KundenId, buchung.FilialId);
                    if (currentKundenEntry == null)
                    {
                        currentKundenEntry = new QuittungsReportData();
                        currentKundenEntry.KundenId = buchung.KundenId;
                        currentKundenEntry.FilialId = buchung.FilialId;
                        // isNew defers the Add until the record is filled, so a pair is added
                        // exactly once even though later bookings update the same object.
                        isNew = true;
                    }

                    // The address is copied again for every booking of the pair. If no customer
                    // matches, the fields keep whatever an earlier booking set, or stay null.
                    IKundendaten kundenFiliale = IKundendatenListHelper.FindAdresse(kundenListe, buchung.KundenId, buchung.FilialId);
                    if (kundenFiliale != null)
                    {
                        currentKundenEntry.AnschriftName = kundenFiliale.Bezeichnung;
                        currentKundenEntry.Lieferanschrift = kundenFiliale.Strasse;
                        currentKundenEntry.Postleitzahl = kundenFiliale.Plz;
                        currentKundenEntry.Ort = kundenFiliale.Ort;
                    }

                    // Auftragsnr ist immer gleich, deshalb wird diese bei der 
                    // 1. Buchung gesetzt, bei den nachfolgenden immer abgefragt, ob vorhanden
                    if (currentKundenEntry.AuftragsNr == null || currentKundenEntry.AuftragsNr.Length == 0)
                    {
                        // The first booking with a non-empty order number wins, and later numbers
                        // for the same pair are ignored.
                        if (buchung.AuftragsNr != null && buchung.AuftragsNr.Length > 0)
                        {
                            currentKundenEntry.AuftragsNr = buchung.AuftragsNr;
                        }
                    }

                    // Artikeldaten
                    IArtikel artikelDaten = IArtikelListHelper.FindArtikel(artikelListe, buchung.ArtikelId);
                    // A booking whose article is not found adds no line, but its pair still gets a
                    // record, possibly with no lines and totals of zero.
                    if (artikelDaten != null)
                    {
                        QuittungsArtikelDaten artikel = new QuittungsArtikelDaten();
                        artikel.ArtikelNr = buchung.ArtikelId;
                        artikel.Bezeichnung = artikelDaten.Titel;
                        artikel.Einzelpreis = (double)artikelDaten.Einkaufspreis;
                        artikel.Menge = buchung.GebuchteMenge;
                        artikel.Rabatt = artikelDaten.Rabatt;
                        // Rabatt is a percentage of the purchase price: with Einkaufspreis 10.00
                        // and Rabatt 20 this is 10 / 100 * 20 = 2.0.
                        double rabatt = (((double)artikelDaten.Einkaufspreis) / 100 * artikelDaten.Rabatt);
                        // The line total is the discounted unit price times the booked quantity,
                        // so (10.00 - 2.0) * 3 = 24.0 for three items, while Einzelpreis keeps the
                        // undiscounted 10.00.
                        artikel.Gesamtpreis =(double) (((double)artikelDaten.Einkaufspreis) - rabatt) * buchung.GebuchteMenge;
                        currentKundenEntry.Artikel.Add(artikel);
                    }

                    // Both totals are rebuilt from all lines instead of being added to, so they
                    // stay consistent however many bookings hit this record.
                    currentKundenEntry.GesamtMenge = currentKundenEntry.Artikel.GetGesamtMenge(); 
                    currentKundenEntry.GesamtSumme = currentKundenEntry.Artikel.GetGesamtSumme();

                    if (isNew)
                    {
                        arrResult.Add(currentKundenEntry);
                    }
                }// end gebuchte menge > 0
            }// end foreach

            return arrResult;
        }

        private string _AuftragsNr;
        private int _KundenId;
        private int _FilialId;
        private string _AnschriftName;
        private string _Lieferanschrift;
        private string _Postleitzahl;
        private string _Ort;
        /// <summary>
        /// Starts empty so a new record can take lines at once.
        /// </summary>
        private List<QuittungsArtikelDaten> _Artikel = new List<QuittungsArtikelDaten>();
        private int _GesamtMenge;
        private double _GesamtSumme;

        public string AuftragsNr
        {
            get { return _AuftragsNr; }
            set { _AuftragsNr = value; }
        }
        
        public int KundenId
        {
            get { return _KundenId; }
            set { _KundenId = value; }
        }

        public int FilialId
        {
            get { return _FilialId; }
            set { _FilialId = value; }
        }

        public string AnschriftName
        {
            get { return _AnschriftName; }
            set { _AnschriftName = value; }
        }

        public string Lieferanschrift
        {
            get { return _Lieferanschrift; }
            set { _Lieferanschrift = value; }
        }

        public string Postleitzahl
        {
            get { return _Postleitzahl; }
            set { _Postleitzahl = value; }
        }
        
        public string Ort
        {
            get { return _Ort; }
            set { _Ort = value; }
        }

        public List<QuittungsArtikelDaten> Artikel
        {
            get { return _Artikel; }
            set { _Artikel = value; }
        }

        public int GesamtMenge
        {
            get { return _GesamtMenge; }
            set { _GesamtMenge = value; }
        }

        public double GesamtSumme
        {
            get { return _GesamtSumme; }
            set { _GesamtSumme = value; }
        }
    }


    /// <summary>
    /// One article line of a receipt. All values are copied in from booking and article data, and
    /// only RabattString is computed here.
    /// </summary>
    public class QuittungsArtikelDaten
    {
        private int _ArtikelNr;
        private string _Bezeichnung;
        private double _Einzelpreis;
        private int _Menge;
        private double _Rabatt;
        private double _Gesamtpreis;

        public int ArtikelNr
        {
            get { return _ArtikelNr; }
            set { _ArtikelNr = value; }
        }

        public string Bezeichnung
        {
            get { return _Bezeichnung; }
            set { _Bezeichnung = value; }
        }
        
        public double Einzelpreis
        {
            get { return _Einzelpreis; }
            set { _Einzelpreis = value; }
        }

        public int Menge
        {
            get { return _Menge; }
            set { _Menge = value; }
        }

        public string RabattString
        {
            // Formats with the current culture, so Rabatt 12.5 becomes "12,5 %" under a German
            // culture and "12.5 %" under an English one.
            get { return String.Format("{0} %", Rabatt); }
        }

        public double Rabatt
        {
            get { return _Rabatt; }
            set { _Rabatt = value; }
        }

        public double Gesamtpreis
        {
            get { return _Gesamtpreis; }
            set { _Gesamtpreis = value; }
        }
    }

    /// <summary>
    /// Extension methods over the receipt lists, used while the records are built.
    /// </summary>
    public static class QuittungsReportDataHelper
    {
        /// <summary>
        /// Ermittelt den Quittungs-Datensatz anhand KundenId und FilialId. Falls kein Datensatz
        /// gefunden wird, wird NULL zurückgegeben.
        /// </summary>
        /// <param name="liste"></param>
        /// <param name="kundenId"></param>
        /// <param name="filialId"></param>
        /// <returns></returns>
        public static QuittungsReportData GetFilialDatensatz(this List<QuittungsReportData> liste, int kundenId, int filialId)
        {
            // Returns the first match. The builder adds at most one record per pair, so the first
            // match is the only one.
            foreach (QuittungsReportData current in liste)
            {
                if (current.KundenId == kundenId && current.FilialId == filialId)
                {
                    return current;
                }
            }

            return null;
        }

        /// <summary>
        /// Ermittelt die Gesamt-Menge an Artikeln, die in der Liste pro Filiale vorhanden ist.
        /// </summary>
        /// <param name="liste"></param>
        /// <returns>Gesamt-Menge (Int)</returns>
        public static int GetGesamtMenge(this List<QuittungsArtikelDaten> liste)
        {
            int result = 0;
            foreach (QuittungsArtikelDaten current in liste)
            {
                // Sums Menge over all lines, and an empty list gives 0.
                result = result + current.Menge;
            }

            return result;
        }

        /// <summary>
        /// Ermittelt die Gesamt-Summe an Artikeln, die in der Liste pro Filiale vorhanden ist.
        /// </summary>
        /// <param name="liste"></param>
        /// <returns>Gesamt-Summe (Double)</returns>
        public static double GetGesamtSumme(this List<QuittungsArtikelDaten> liste)
        {
            double result = 0.0;
            foreach (QuittungsArtikelDaten current in liste)
            {
                // Adds the already discounted line totals, so lines of 24.0 and 6.5 give 30.5.
                // Over many lines, double arithmetic may carry small rounding errors.
                result = result + current.Gesamtpreis;
            }

            return result;
        }
    }
}
