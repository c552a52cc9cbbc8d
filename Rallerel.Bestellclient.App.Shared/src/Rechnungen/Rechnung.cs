/*
 * Holds one invoice: header data, three net amounts whose sum is the total, and two position
 * lists. Assigning a non-empty DATEV position list copies the document number and date from its
 * first element, which is how DatevRechnungsHelper numbers the invoices it creates.
 */
using System;
using System.Collections.Generic;

namespace Rallerel.Bestellclient.App.Shared.Rechnungen
{
    public class Rechnung
    {
        private string _Belegnummer;
        /// <summary>
        /// EN: IncoiceNumber
        /// </summary>
        public string Belegnummer
        {
            get { return _Belegnummer; }
            set { _Belegnummer = value; }
        }
        private DateTime _Belegdatum;
        /// <summary>
        /// EN: InvoiceDate
        /// </summary>
        public DateTime Belegdatum
        {
            get { return _Belegdatum; }
            set { _Belegdatum = value; }
        }
        /// <summary>
        /// EN: GrossValue (gross value of an invoice position)
        /// </summary>
        public double Gesamtpreis
        {
            // Always derived from the three net amounts, for example 10 + 0 + 20 = 30;
            // assignments, including the one in the DatevPositionen setter, leave it unchanged.
            get 
            {
                return NettoErmMwSt + NettoNullSatz + NettoVollMwSt;
            }
            set 
            {
            }
        }
        /// <summary>
        /// New invoices report "Euro" until Waehrung is assigned.
        /// </summary>
        private string _Waehrung = "Euro";
        /// <summary>
        /// EN: Currency
        /// </summary>
        public string Waehrung
        {
            get { return _Waehrung; }
            set { _Waehrung = value; }
        }

        /// <summary>
        /// EN: FiBuKontoNr
        /// </summary>
        public string FibuNr { get; set; }
        /// <summary>
        /// EN: PaymentDate
        /// </summary>
        public DateTime Faelligkeit { get; set; }
        
        /// <summary>
        /// EN: SkontoPaymentDate
        /// </summary>
        public DateTime SkontoFaelligkeit { get; set; }

        /// <summary>
        /// EN: ButPSatz
        /// </summary>
        public double Skontosatz { get; set; }
        /// <summary>
        /// EN: NetValue0Percent
        /// </summary>
        public double NettoNullSatz { get; set; }
        /// <summary>
        /// EN: NetValueReducedTaxRate
        /// </summary>
        public double NettoErmMwSt { get; set; }
        /// <summary>
        /// EN: NetValueFullTaxRate
        /// </summary>
        public double NettoVollMwSt { get; set; }


        /// <summary>
        /// EN: InvoiceAddress
        /// </summary>
        public string RechnungsEmpfaenger { get; set; }

        /// <summary>
        /// Starts as an empty list so callers can AddRange on a fresh invoice without a null check.
        /// </summary>
        private List<DatevRechnungsPosition> _DatevPositionen = new List<DatevRechnungsPosition>();
        public List<DatevRechnungsPosition> DatevPositionen
        {
            get { return _DatevPositionen; }
            // A non-empty list copies Belegnummer and Belegdatum from element 0; a null or empty
            // list is stored but leaves the header fields as they were.
            set 
            { 
                _DatevPositionen = value;
                if (value != null && value.Count > 0)
                {
                    Belegnummer = value[0].Belegnummer;
                    Belegdatum = value[0].BelegDatum;
                    Gesamtpreis = value.GetGesamtPreis();
                }
            }
        }

        /// <summary>
        /// Also starts as an empty list; unlike DatevPositionen, assigning it touches no other
        /// field.
        /// </summary>
        private List<RechnungsDetailPosition> _DetailPositionen = new List<RechnungsDetailPosition>();
        public List<RechnungsDetailPosition> DetailPositionen
        {
            get { return _DetailPositionen; }
            set { _DetailPositionen = value; }
        }

    }
}
