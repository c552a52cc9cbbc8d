/*
 * Holds the values of one invoice posting for accounting export: document number and date, cost
 * centre, expense account, amount, currency, booking text, debtor number, due dates, cash discount
 * rate, net amounts per VAT rate and recipient. It only stores what callers set, and no value is
 * checked or derived from another.
 */
using System;

namespace Rallerel.Bestellclient.App.Shared.Rechnungen
{
    public class DatevRechnungsPosition
    {
        private string _Belegnummer;
        /// <summary>
        /// DateTime fields that are never set hold DateTime.MinValue, and numeric fields hold 0.
        /// </summary>
        private DateTime _BelegDatum;
        private string _Kostenstelle;
        private string _Aufwandskonto;
        private double _Betrag;
        private string _Buchungstext;
        /// <summary>
        /// This is the only field with a preset value, and every other string starts as null until
        /// a caller fills it.
        /// </summary>
        private string _Waehrung = "Euro";
        /// <summary>
        /// Debitorennummer
        /// </summary>
        private string _FibuNr;
        /// <summary>
        /// Letzter Zahlungszeitpunkt (ohne Skonto)
        /// </summary>
        private DateTime _Faelligkeit;
        /// <summary>
        /// Letzter Zahlungszeitpunkt mit Skonto
        /// </summary>
        private DateTime _SkontoFaelligkeit;
        /// <summary>
        /// Skontoprozentsatz
        /// </summary>
        private double _Skontosatz;
        /// <summary>
        /// Nettobetrag 0% MwSt.
        /// </summary>
        private double _NettoNullSatz;
        /// <summary>
        /// Nettobetrag ermäßiger MwSt.
        /// </summary>
        private double _NettoErmMwSt;
        /// <summary>
        /// Nettobetrag voller MwSt.
        /// </summary>
        private double _NettoVollMwSt;

        private string _RechnungsEmpfaenger;

        public string Belegnummer
        {
            get { return _Belegnummer; }
            set { _Belegnummer = value; }
        }
        public DateTime BelegDatum
        {
            get { return _BelegDatum; }
            set { _BelegDatum = value; }
        }
        public string Kostenstelle
        {
            get { return _Kostenstelle; }
            set { _Kostenstelle = value; }
        }
        public string Aufwandskonto
        {
            get { return _Aufwandskonto; }
            set { _Aufwandskonto = value; }
        }
        /// <summary>
        /// Betrag is independent of the three net amounts below. Nothing here keeps them in step,
        /// so the caller fills each one.
        /// </summary>
        public double Betrag
        {
            get { return _Betrag; }
            set { _Betrag = value; }
        }
        public string Waehrung
        {
            get { return _Waehrung; }
            set { _Waehrung = value; }
        }
        public string Buchungstext
        {
            get { return _Buchungstext; }
            set { _Buchungstext = value; }
        }
        /// <summary>
        /// Debitorennummer
        /// </summary>
        public string FibuNr
        {
            get { return _FibuNr; }
            set { _FibuNr = value; }
        }
        /// <summary>
        /// Letzter Zahlungszeitpunkt (ohne Skonto)
        /// </summary>
        public DateTime Faelligkeit
        {
            // Stored as given, with no ordering against BelegDatum or SkontoFaelligkeit enforced
            // here.
            get { return _Faelligkeit; }
            set { _Faelligkeit = value; }
        }
        /// <summary>
        /// Letzter Zahlungszeitpunkt mit Skonto
        /// </summary>
        public DateTime SkontoFaelligkeit
        {
            get { return _SkontoFaelligkeit; }
            set { _SkontoFaelligkeit = value; }
        }
        /// <summary>
        /// Skontoprozentsatz
        /// </summary>
        public double Skontosatz
        {
            // Read as a percentage, a rate of 2 on an amount of 100.00 would mean a discount of
            // 2.00, but no such calculation happens in this class.
            get { return _Skontosatz; }
            set { _Skontosatz = value; }
        }
        /// <summary>
        /// Nettobetrag 0% MwSt.
        /// </summary>
        public double NettoNullSatz
        {
            // Each net bucket holds the net sum for one VAT rate and stays 0 unless set.
            get { return _NettoNullSatz; }
            set { _NettoNullSatz = value; }
        }
        /// <summary>
        /// Nettobetrag ermäßiger MwSt.
        /// </summary>
        public double NettoErmMwSt
        {
            get { return _NettoErmMwSt; }
            set { _NettoErmMwSt = value; }
        }
        /// <summary>
        /// Nettobetrag voller MwSt.
        /// </summary>
        public double NettoVollMwSt
        {
            get { return _NettoVollMwSt; }
            set { _NettoVollMwSt = value; }
        }

        /// <summary>
        /// This is free text, and nothing in this class ties it to FibuNr.
        /// </summary>
        public string RechnungsEmpfaenger
        {
            get { return _RechnungsEmpfaenger; }
            set { _RechnungsEmpfaenger = value; }
        }
    }
}
