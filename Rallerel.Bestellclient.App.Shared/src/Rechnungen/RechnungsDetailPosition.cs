/*
 * Holds one invoice detail line as a set of get/set properties: KundenId, FilialId, article data,
 * Bestellmenge, prices, Rabatt, the two Faelligkeit dates, Skontosatz, three Netto amounts and
 * invoice metadata such as RechnungsNummer and AuftragsNummer. Apart from two read-only
 * properties, nothing is computed or checked, and each value is exactly what the caller last
 * assigned. The two read-only properties look up an address by passing KundenId and FilialId to
 * IKundendatenListHelper.FindAdresse. They search the customer data of the supplier currently
 * selected in LieferantenManager, so both ids should be set first and a current supplier must be
 * available.
 */
using System;
using Rallerel.Bestellclient.App.Shared.Lieferanten;
using Rallerel.Bestellclient.App.Shared.Orm;

namespace Rallerel.Bestellclient.App.Shared.Rechnungen
{
    public class RechnungsDetailPosition
    {
        /// <summary>
        /// Sets nothing, so a new instance has 0 in every int and double, null in every string
        /// except Waehrung, and DateTime.MinValue in both dates.
        /// </summary>
        public RechnungsDetailPosition()
        {
            
        }

        private int _FilialId;
        public int FilialId
        {
            get { return _FilialId; }
            set { _FilialId = value; }
        }
        
        private int _KundenId;
        public int KundenId
        {
            get { return _KundenId; }
            set { _KundenId = value; }
        }

        private int _ArtikelId;
        public int ArtikelId
        {
            get { return _ArtikelId; }
            set { _ArtikelId = value; }
        }

        private string _Bezeichnung;
        public string Bezeichnung
        {
            get { return _Bezeichnung; }
            set { _Bezeichnung = value; }
        }

        private int _Bestellmenge;
        public int Bestellmenge
        {
            get { return _Bestellmenge; }
            set { _Bestellmenge = value; }
        }

        private double _EinzelPreis;
        public double EinzelPreis
        {
            get { return _EinzelPreis; }
            set { _EinzelPreis = value; }
        }

        private double _Rabatt;
        public double Rabatt
        {
            get { return _Rabatt; }
            set { _Rabatt = value; }
        }

        /// <summary>
        /// Stored as given: the class neither derives it from EinzelPreis, Bestellmenge and Rabatt
        /// nor checks it against them.
        /// </summary>
        private double _GesamtPreis;
        public double GesamtPreis
        {
            get { return _GesamtPreis; }
            set { _GesamtPreis = value; }
        }

        private string _Lieferanschrift;
        public string Lieferanschrift
        {
            get { return _Lieferanschrift; }
            set { _Lieferanschrift = value; }
        }

        private string _RechnungsNummer;
        public string RechnungsNummer
        {
            get { return _RechnungsNummer; }
            set { _RechnungsNummer = value; }
        }

        private int _LabelId;
        public int LabelId
        {
            get { return _LabelId; }
            set { _LabelId = value; }
        }

        private int _GenreId;
        public int GenreId
        {
            get { return _GenreId; }
            set { _GenreId = value; }
        }

        private int _WarengruppenId;
        public int WarengruppenId
        {
            get { return _WarengruppenId; }
            set { _WarengruppenId = value; }
        }

        private string _FibuNr;
        public string FibuNr
        {
            get { return _FibuNr; }
            set { _FibuNr = value; }
        }

        private DateTime _Faelligkeit;
        public DateTime Faelligkeit
        {
            get { return _Faelligkeit; }
            set { _Faelligkeit = value; }
        }

        private DateTime _SkontoFaelligkeit;
        public DateTime SkontoFaelligkeit
        {
            get { return _SkontoFaelligkeit; }
            set { _SkontoFaelligkeit = value; }
        }

        private double _Skontosatz;
        public double Skontosatz
        {
            get { return _Skontosatz; }
            set { _Skontosatz = value; }
        }

        private double _NettoNullSatz;
        public double NettoNullSatz
        {
            get { return _NettoNullSatz; }
            set { _NettoNullSatz = value; }
        }

        private double _NettoErmMwSt;
        public double NettoErmMwSt
        {
            get { return _NettoErmMwSt; }
            set { _NettoErmMwSt = value; }
        }

        private double _NettoVollMwSt;
        public double NettoVollMwSt
        {
            get { return _NettoVollMwSt; }
            set { _NettoVollMwSt = value; }
        }

        private string _RechnungsEmpfaenger;
        public string RechnungsEmpfaenger
        {
            get { return _RechnungsEmpfaenger; }
            set { _RechnungsEmpfaenger = value; }
        }

        /// <summary>
        /// Computed on every read with a new GetKundendaten call, so repeated reads repeat the
        /// whole lookup and nothing is cached.
        /// </summary>
        public string EigeneFilialbezeichnung
        {
            get
            {
                try
                {
                    // The chain goes from the current supplier to its web service, to its customer
                    // data list, to the address matching KundenId and FilialId, and then to
                    // EigeneKennung. A null anywhere along it, or an exception from GetKundendaten
                    // or FindAdresse, lands in the catch.
                    return IKundendatenListHelper.FindAdresse(LieferantenManager.Instance.CurrentLieferant.WebService.Kundendaten.GetKundendaten(), KundenId, FilialId).EigeneKennung;
                }
                catch
                {
                    // Any failure yields an empty string rather than an exception, so callers
                    // cannot tell a failed lookup from an empty EigeneKennung.
                    return "";
                }
            }
        }

        /// <summary>
        /// Same lookup and failure handling as EigeneFilialbezeichnung, but returns the
        /// EigeneNummer of the address that is found.
        /// </summary>
        public string EigeneFilialKennung
        {
            get
            {
                try
            {
                    return IKundendatenListHelper.FindAdresse(LieferantenManager.Instance.CurrentLieferant.WebService.Kundendaten.GetKundendaten(), KundenId, FilialId).EigeneNummer;
                }
                catch
                {
                    return "";
                }
                
            }
        }

        private int _AuftragsNummer;

        public int AuftragsNummer
        {
            get { return _AuftragsNummer; }
            set { _AuftragsNummer = value; }
        }

        private string _Barcode;
        public string Barcode
        {
            get { return _Barcode; }
            set { _Barcode = value; }
        }

        /// <summary>
        /// Defaults to "Euro", so an instance whose currency is never assigned still reports one.
        /// </summary>
        private string _Waehrung = "Euro";

        public string Waehrung
        {
            get { return _Waehrung; }
            set { _Waehrung = value; }
        }
    }
}
