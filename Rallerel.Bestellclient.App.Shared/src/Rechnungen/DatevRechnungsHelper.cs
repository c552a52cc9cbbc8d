/*
 * Groups invoice positions into Rechnung objects by document number, as extension methods on a
 * list of invoices. Both Add methods sort the incoming positions in place by number, walk them,
 * collect each run of equal numbers and flush the run into the invoice that FindByRechnungsNr
 * returns, or into a new invoice appended to the list. The DATEV variant also copies header fields
 * from a run's first position into a newly created invoice and reassigns DatevPositionen so the
 * Rechnung setter stamps the document number and date. Invoices created by AddDetailPositionen get
 * no number, so detail positions attach to numbered invoices only when the DATEV positions were
 * added first.
 */
using System;
using System.Collections.Generic;

namespace Rallerel.Bestellclient.App.Shared.Rechnungen
{
    public static class DatevRechnungsHelper
    {

        /// <summary>
        /// Both arguments are changed: positionen is reordered and Rechnungen grows. The same list
        /// is returned so calls can be chained.
        /// </summary>
        public static List<Rechnung> AddFromDatevRechnungsPositionen(this List<Rechnung> Rechnungen, List<DatevRechnungsPosition> positionen)
        {
            // Starting from "" means the first non-empty number only opens a run and flushes
            // nothing, because no run is collected yet; a first position numbered "" takes the
            // else branch instead.
            string currentBelegNr = "";
            // List.Sort is not stable, so positions inside one run may not keep their input order.
            positionen.Sort(DatevRechnungsPositionenSorter);
            List<DatevRechnungsPosition> currentRechnungsPositions = null;
            foreach (DatevRechnungsPosition position in positionen)
            {
                // Example: input B2, B1, B1 sorts to B1, B1, B2; seeing B2 flushes the B1 run of
                // two, and the B2 run is flushed after the loop, giving two invoices.
                if (currentBelegNr != position.Belegnummer)
                {
                    if (currentRechnungsPositions != null)
                    {
                        // Looking the number up again means a number split across several runs
                        // (possible when the comparer hits nulls and returns 0) still lands on a
                        // single invoice.
                        Rechnung rechnung = Rechnungen.FindByRechnungsNr(currentBelegNr);
                        if (rechnung == null)
                        {
                            rechnung = new Rechnung();
                            Rechnungen.Add(rechnung);
                            if (currentRechnungsPositions.Count > 0)
                            {
                                // Header fields come from the first position of the run and are
                                // copied only into a newly created invoice; an existing invoice
                                // keeps its header.
                                rechnung.FibuNr = currentRechnungsPositions[0].FibuNr;
                                rechnung.Faelligkeit = currentRechnungsPositions[0].Faelligkeit;
                                rechnung.SkontoFaelligkeit = currentRechnungsPositions[0].SkontoFaelligkeit;
                                rechnung.Skontosatz = currentRechnungsPositions[0].Skontosatz;
                                rechnung.NettoErmMwSt = currentRechnungsPositions[0].NettoErmMwSt;
                                rechnung.NettoNullSatz = currentRechnungsPositions[0].NettoNullSatz;
                                rechnung.NettoVollMwSt = currentRechnungsPositions[0].NettoVollMwSt;
                                rechnung.RechnungsEmpfaenger = currentRechnungsPositions[0].RechnungsEmpfaenger;
                            }
                        }
                        rechnung.DatevPositionen.AddRange(currentRechnungsPositions);
                        // Assigning the list to itself runs the DatevPositionen setter, which sets
                        // Belegnummer and Belegdatum from its first element; without it a new
                        // invoice keeps a null number and later runs with the same number would
                        // not find it.
                        rechnung.DatevPositionen = rechnung.DatevPositionen;
                    }
                    currentRechnungsPositions = new List<DatevRechnungsPosition>();
                    currentBelegNr = position.Belegnummer;
                }
                else
                {
                    if (currentRechnungsPositions == null)
                        currentRechnungsPositions = new List<DatevRechnungsPosition>();
                }
                currentRechnungsPositions.Add(position);
            }

            // Flushes the last run, which the loop never reaches because no later number change
            // follows it.
            if (currentRechnungsPositions != null)
            {
                Rechnung rechnung = Rechnungen.FindByRechnungsNr(currentBelegNr);
                bool neu = rechnung == null;
                if (neu)
                {
                    rechnung = new Rechnung();
                    Rechnungen.Add(rechnung);
                }
                rechnung.DatevPositionen.AddRange(currentRechnungsPositions);
                rechnung.DatevPositionen = rechnung.DatevPositionen;
                // The header fields are copied after the setter runs; the order does not matter
                // because the setter touches only the number and date.
                if (neu && currentRechnungsPositions.Count > 0)
                {
                    rechnung.FibuNr = currentRechnungsPositions[0].FibuNr;
                    rechnung.Faelligkeit = currentRechnungsPositions[0].Faelligkeit;
                    rechnung.SkontoFaelligkeit = currentRechnungsPositions[0].SkontoFaelligkeit;
                    rechnung.Skontosatz = currentRechnungsPositions[0].Skontosatz;
                    rechnung.NettoErmMwSt = currentRechnungsPositions[0].NettoErmMwSt;
                    rechnung.NettoNullSatz = currentRechnungsPositions[0].NettoNullSatz;
                    rechnung.NettoVollMwSt = currentRechnungsPositions[0].NettoVollMwSt;
                    rechnung.RechnungsEmpfaenger = currentRechnungsPositions[0].RechnungsEmpfaenger;
                }
            }
            return Rechnungen;
        }

        /// <summary>
        /// Uses the same run grouping keyed on RechnungsNummer, but only appends detail positions;
        /// it copies no header fields and sets no number.
        /// </summary>
        public static List<Rechnung> AddDetailPositionen(this List<Rechnung> Rechnungen, List<RechnungsDetailPosition> positionen)
        {
            string currentBelegNr = "";
            positionen.Sort(RechnungsDetailPositionenSorter);
            List<RechnungsDetailPosition> currentRechnungsPositions = null;
            foreach (RechnungsDetailPosition position in positionen)
            {
                if (currentBelegNr != position.RechnungsNummer)
                {
                    if (currentRechnungsPositions != null)
                    {
                        Rechnung rechnung = Rechnungen.FindByRechnungsNr(currentBelegNr);
                        if (rechnung == null)
                        {
                            rechnung = new Rechnung();
                            Rechnungen.Add(rechnung);
                        }
                        rechnung.DetailPositionen.AddRange(currentRechnungsPositions);
                    }
                    currentRechnungsPositions = new List<RechnungsDetailPosition>();
                    currentBelegNr = position.RechnungsNummer;
                }
                else
                {
                    if (currentRechnungsPositions == null)
                        currentRechnungsPositions = new List<RechnungsDetailPosition>();
                }
                currentRechnungsPositions.Add(position);
            }

            if (currentRechnungsPositions != null)
            {
                Rechnung rechnung = Rechnungen.FindByRechnungsNr(currentBelegNr);
                if (rechnung == null)
                {
                    rechnung = new Rechnung();
                    Rechnungen.Add(rechnung);
                }
                rechnung.DetailPositionen.AddRange(currentRechnungsPositions);
            }
            return Rechnungen;
        }

        /// <summary>
        /// Returns the first invoice whose Belegnummer equals the argument in a linear scan; two
        /// null numbers compare equal here.
        /// </summary>
        public static Rechnung FindByRechnungsNr(this List<Rechnung> Rechnungen, string rechnungsNr)
        {
            foreach (Rechnung r in Rechnungen)
            {
                if (r.Belegnummer == rechnungsNr)
                    return r;
            }
            return null;
        }

        /// <summary>
        /// Plain sum of Betrag over the list; an empty list gives 0.
        /// </summary>
        public static double GetGesamtPreis(this List<DatevRechnungsPosition> positionen)
        {
            double sum = 0;
            foreach (DatevRechnungsPosition pos in positionen)
            {
                sum += pos.Betrag;
            }
            return sum;
        }

        /// <summary>
        /// Uses culture-sensitive string.CompareTo; a non-null number sorts after a null one, and a
        /// null first number throws and is treated as equal (0).
        /// </summary>
        public static int DatevRechnungsPositionenSorter(DatevRechnungsPosition pos1, DatevRechnungsPosition pos2)
        {
            try
            {
                return pos1.Belegnummer.CompareTo(pos2.Belegnummer);
            }
            catch 
            {
                return 0;
            }
        }
        /// <summary>
        /// Same ordering rule as DatevRechnungsPositionenSorter, applied to RechnungsNummer.
        /// </summary>
        public static int RechnungsDetailPositionenSorter(RechnungsDetailPosition pos1, RechnungsDetailPosition pos2)
        {

            try
            {
                return pos1.RechnungsNummer.CompareTo(pos2.RechnungsNummer);
            }
            catch
            {
                return 0;
            }
        }

        


    }
}
