/*
 * Looks up articles and pick lists from the Dorleza web service for the order client. Each public
 * search method hands a private WebService method and its arguments to
 * WebServiceInvoker.InvokeMethod. That private method calls DynamicServiceBinding.InitWebservice
 * and then makes its remote calls with the user id and password from
 * DynamicServiceBinding.Kundendaten. The name search first asks for the match count and the record
 * limit, and fetches products only when the count fits. The four pick lists are loaded on first
 * request into instance lists, merged with own data through
 * IPickupEntryListHelper.LoadEigeneDaten, and served from those lists afterwards.
 */
namespace Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Artikel
{
    using System;
    using System.Collections.Generic;
    using Rallerel.Bestellclient.App.Shared;
    using Rallerel.Bestellclient.App.Shared.Lieferanten;
    using Rallerel.Bestellclient.App.Shared.Orm;
    using Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient;
    
    /// <summary>
    /// Keeps no connection state of its own; the service client and credentials are read from
    /// DorlezaWebService and DynamicServiceBinding on every call.
    /// </summary>
    public class ArtikelProvider : IArtikelProvider
    {        
        #region Fields

        /// <summary>
        /// Cache for GetWarengruppen. An empty list means not yet loaded, so if the service
        /// returned nothing, the next call asks it again.
        /// </summary>
        private List<IPickupEntry> _WarengruppenListe = new List<IPickupEntry>();

        /// <summary>
        /// Cache for GetLabel, with the same empty-means-unloaded rule as the Warengruppen cache.
        /// </summary>
        private List<IPickupEntry> _LabelListe = new List<IPickupEntry>();

        /// <summary>
        /// Cache for GetGenre, with the same empty-means-unloaded rule.
        /// </summary>
        private List<IPickupEntry> _GenreListe = new List<IPickupEntry>();

        /// <summary>
        /// Cache for GetSysteme, with the same empty-means-unloaded rule.
        /// </summary>
        private List<IPickupEntry> _SystemListe = new List<IPickupEntry>();

        #endregion

        #region IArtikelProvider Members

        public ArtikelSuchResult FindArtikelByName(string name)
        {
            // Wraps the term in percent signs, so "abc" becomes "%abc%". Both the count query and
            // the product query receive this wrapped form.
            name = string.Format("%{0}%", name);
            return WebServiceInvoker.InvokeMethod<ArtikelSuchResult, string>(WebServiceFindArtikelByName, name, true);
        }

        public ArtikelSuchResult FindArtikelById(int artikelId)
        {
            // Searches without hidden articles; the same as calling the overload with showHidden
            // set to false.
            return WebServiceInvoker.InvokeMethod<ArtikelSuchResult, int, bool>(WebServiceFindArtikelById, artikelId, false, true);
        }

        public ArtikelSuchResult FindArtikelById(int artikelId, bool showHidden)
        {
            return WebServiceInvoker.InvokeMethod<ArtikelSuchResult, int, bool>(WebServiceFindArtikelById, artikelId, showHidden, true);
        }

        public ArtikelSuchResult FindArtikelByBarcode(string barcode)
        {
            return WebServiceInvoker.InvokeMethod<ArtikelSuchResult, string>(WebServiceFindArtikelByBarcode, barcode, true);
        }
               
        public ArtikelSuchResult FindByBestellSchluß(DateTime bestellSchlussStart, DateTime bestellSchlussEnde)
        {
            return WebServiceInvoker.InvokeMethod<ArtikelSuchResult, DateTime, DateTime>(WebServiceFindArtikelByBestellSchluss, bestellSchlussStart, bestellSchlussEnde, true);
        }

        public ArtikelSuchResult FindByAuslieferungsdatum(DateTime auslieferungsdatumStart, DateTime auslieferungsdatumEnde)
        {
            return WebServiceInvoker.InvokeMethod<ArtikelSuchResult, DateTime, DateTime>(WebServiceFindArtikelByAuslieferungsdatum, auslieferungsdatumStart, auslieferungsdatumEnde, true);
        }

        public List<IPickupEntry> WarengruppenListe
        {
            get { return _WarengruppenListe; }
            // The private setter lets GetWarengruppen replace the cached list with the list that
            // LoadEigeneDaten returns.
            private set { _WarengruppenListe = value; }
        }

        public List<IPickupEntry> GetWarengruppen()
        {
            // The service is called only while the cache is empty, so after a successful load
            // every later call returns the stored entries without a remote call.
            if (WarengruppenListe.Count == 0)
            {
                WarengruppenListe.Clear();

                List<IPickupEntry> resultList = WebServiceInvoker.InvokeMethod<List<IPickupEntry>>(WebServiceGetWarengruppen, true);
                if (resultList != null)
                {
                    WarengruppenListe.AddRange(resultList);
                    // The list returned by LoadEigeneDaten replaces the cache, so the cache holds
                    // the merged entries rather than the plain service entries.
                    WarengruppenListe = IPickupEntryListHelper.LoadEigeneDaten(WarengruppenListe, LieferantDorleza.ProviderName, PickupListType.Warengruppen);
                }
            }

            // Returns the cached list itself, not a copy, so any change a caller makes to it stays
            // visible to later calls.
            return WarengruppenListe;
        }

        public List<IPickupEntry> LabelListe
        {
            get { return _LabelListe; }
            private set { _LabelListe = value; }
        }

        /// <summary>
        /// Loads and caches the label list the same way as GetWarengruppen, using
        /// PickupListType.Label for the merge.
        /// </summary>
        public List<IPickupEntry> GetLabel()
        {
            if (LabelListe.Count == 0)
            {
                LabelListe.Clear();

                List<IPickupEntry> resultList = WebServiceInvoker.InvokeMethod<List<IPickupEntry>>(WebServiceGetLabel, true);
                if (resultList != null)
                {
                    LabelListe.AddRange(resultList);
                    LabelListe = IPickupEntryListHelper.LoadEigeneDaten(LabelListe, LieferantDorleza.ProviderName, PickupListType.Label);
                }
            }

            return LabelListe;
        }

        public List<IPickupEntry> GenreListe
        {
            get { return _GenreListe; }
            private set { _GenreListe = value; }
        }

        /// <summary>
        /// Loads and caches the genre list the same way as GetWarengruppen, using
        /// PickupListType.Genre for the merge.
        /// </summary>
        public List<IPickupEntry> GetGenre()
        {
            if (GenreListe.Count == 0)
            {
                GenreListe.Clear();
                
                List<IPickupEntry> resultList = WebServiceInvoker.InvokeMethod<List<IPickupEntry>>(WebServiceGetGenre, true);
                if (resultList != null)
                {
                    GenreListe.AddRange(resultList);
                    GenreListe = IPickupEntryListHelper.LoadEigeneDaten(GenreListe, LieferantDorleza.ProviderName, PickupListType.Genre);
                }
            }

            return GenreListe;
        }

        public List<IPickupEntry> SystemListe
        {
            get { return _SystemListe; }
            private set { _SystemListe = value; }
        }

        /// <summary>
        /// Loads and caches the system list the same way as GetWarengruppen, using
        /// PickupListType.Systeme for the merge.
        /// </summary>
        public List<IPickupEntry> GetSysteme()
        {
            if (SystemListe.Count == 0)
            {
                SystemListe.Clear();

                List<IPickupEntry> resultList = WebServiceInvoker.InvokeMethod<List<IPickupEntry>>(WebServiceGetSysteme, true);
                if (resultList != null)
                {
                    SystemListe.AddRange(resultList);
                    SystemListe = IPickupEntryListHelper.LoadEigeneDaten(SystemListe, LieferantDorleza.ProviderName, PickupListType.Systeme);
                }
            }

            return SystemListe;
        }

        public IArtikelDetails GetArtikelDetails(int artikelId)
        {
            return WebServiceInvoker.InvokeMethod<IArtikelDetails, int>(WebServiceGetArtikelDetails, artikelId, true);
        }

        public void SetMaxRecordCount(int count)
        {
            // Calls the service directly rather than through WebServiceInvoker, unlike the other
            // public methods.
            WebServiceSetMaxRecordCount(count);
        }

        private void WebServiceSetMaxRecordCount(int count)
        {
            DynamicServiceBinding.InitWebservice();
            DorlezaWebService.WebserviceClient.SetMaxRecordCount(DynamicServiceBinding.Kundendaten.UserId, DynamicServiceBinding.Kundendaten.Password, count);
        }

        private ArtikelSuchResult WebServiceFindArtikelByName(string name)
        {
            ArtikelSuchResult result = new ArtikelSuchResult();
            DynamicServiceBinding.InitWebservice();

            // Counting first avoids transferring a result that is too large. For example, 250
            // matches with a limit of 200 returns no products.
            int matchCount = DorlezaWebService.WebserviceClient.FindProduktByNameCount(DynamicServiceBinding.Kundendaten.UserId, DynamicServiceBinding.Kundendaten.Password, name);
            int maxItemsInResult = DorlezaWebService.WebserviceClient.GetMaxRecordCount(DynamicServiceBinding.Kundendaten.UserId, DynamicServiceBinding.Kundendaten.Password);

            // Only a count strictly above the limit is refused. With 200 matches and a limit of
            // 200, the products are still fetched. When refused, Artikel stays empty and the
            // caller has to check RecordLimitReached.
            if (matchCount > maxItemsInResult)
            {
                result.MaxRecordLimit = maxItemsInResult;
                result.RecordLimitReached = true;
            }
            else
            {
                Produkt[] resultList = DorlezaWebService.WebserviceClient.FindProduktByName(DynamicServiceBinding.Kundendaten.UserId, DynamicServiceBinding.Kundendaten.Password, name);
                result.Artikel.AddRange(resultList);
            }

            return result;
        }

        private ArtikelSuchResult WebServiceFindArtikelById(int artikelId, bool showHidden)
        {
            DynamicServiceBinding.InitWebservice();
            ArtikelSuchResult result = new ArtikelSuchResult();

            Produkt item = null;
            // showHidden selects FindProduktByIdHidden, which lets the lookup include hidden
            // articles; otherwise FindProduktById is used.
            if (showHidden)
            {
                item = DorlezaWebService.WebserviceClient.FindProduktByIdHidden(DynamicServiceBinding.Kundendaten.UserId, DynamicServiceBinding.Kundendaten.Password, artikelId);
            }
            else
            {
                item = DorlezaWebService.WebserviceClient.FindProduktById(DynamicServiceBinding.Kundendaten.UserId, DynamicServiceBinding.Kundendaten.Password, artikelId);
            }

            // An unknown id gives a result with an empty Artikel list rather than a null result.
            if (item != null)
            {
                result.Artikel.Add(item);
            }

            return result;
        }

        private ArtikelSuchResult WebServiceFindArtikelByBarcode(string barcode)
        {
            DynamicServiceBinding.InitWebservice();
            ArtikelSuchResult result = new ArtikelSuchResult();

            int maxItemsInResult = DorlezaWebService.WebserviceClient.GetMaxRecordCount(DynamicServiceBinding.Kundendaten.UserId, DynamicServiceBinding.Kundendaten.Password);
            // The limit is only reported here, not checked. Every product the service returns for
            // the barcode is added.
            result.MaxRecordLimit = maxItemsInResult;

            Produkt[] resultList = DorlezaWebService.WebserviceClient.FindProduktByBarcode(DynamicServiceBinding.Kundendaten.UserId, DynamicServiceBinding.Kundendaten.Password, barcode);            
            result.Artikel.AddRange(resultList);

            return result;
        }
        
        private ArtikelSuchResult WebServiceFindArtikelByBestellSchluss(DateTime bestellSchlußStart, DateTime bestellSchlußEnde)
        {
            DynamicServiceBinding.InitWebservice();
            ArtikelSuchResult result = new ArtikelSuchResult();
            
            int matchCount = 0;
            int maxItemsInResult = DorlezaWebService.WebserviceClient.GetMaxRecordCount(DynamicServiceBinding.Kundendaten.UserId, DynamicServiceBinding.Kundendaten.Password);

            if (matchCount > maxItemsInResult)
            {                
                result.MaxRecordLimit = maxItemsInResult;
                result.RecordLimitReached = true;                
            }
            else
            {
                Produkt[] resultList = DorlezaWebService.WebserviceClient.FindProduktByBestellSchluss(DynamicServiceBinding.Kundendaten.UserId, DynamicServiceBinding.Kundendaten.Password, bestellSchlußStart, bestellSchlußEnde);
                result.Artikel.AddRange(resultList);
            }

            return result;
        }

        private ArtikelSuchResult WebServiceFindArtikelByAuslieferungsdatum(DateTime AuslieferungsdatumStart, DateTime AuslieferungsdatumEnde)
        {
            DynamicServiceBinding.InitWebservice();
            ArtikelSuchResult result = new ArtikelSuchResult();

            int matchCount = 0;
            int maxItemsInResult = DorlezaWebService.WebserviceClient.GetMaxRecordCount(DynamicServiceBinding.Kundendaten.UserId, DynamicServiceBinding.Kundendaten.Password);

            if (matchCount > maxItemsInResult)
            {
                result.MaxRecordLimit = maxItemsInResult;
                result.RecordLimitReached = true;
            }
            else
            {
                Produkt[] resultList = DorlezaWebService.WebserviceClient.FindProduktByAuslierfungsDatum(DynamicServiceBinding.Kundendaten.UserId, DynamicServiceBinding.Kundendaten.Password, AuslieferungsdatumStart, AuslieferungsdatumEnde);
                result.Artikel.AddRange(resultList);
            }

            return result;
        }

        private List<IPickupEntry> WebServiceGetWarengruppen()
        {
            DynamicServiceBinding.InitWebservice();            
            List<IPickupEntry> result = new List<IPickupEntry>();

            AuswahlEintrag[] resultList = DorlezaWebService.WebserviceClient.GetWarengruppen(DynamicServiceBinding.Kundendaten.UserId, DynamicServiceBinding.Kundendaten.Password);
            // Each AuswahlEintrag is added as an IPickupEntry. GetWarengruppen then fills its
            // cache from this new list.
            result.AddRange(resultList);

            return result;
        }

        private List<IPickupEntry> WebServiceGetLabel()
        {
            DynamicServiceBinding.InitWebservice();            
            List<IPickupEntry> result = new List<IPickupEntry>();

            AuswahlEintrag[] resultList = DorlezaWebService.WebserviceClient.GetLabel(DynamicServiceBinding.Kundendaten.UserId, DynamicServiceBinding.Kundendaten.Password);
            result.AddRange(resultList);

            return result;
        }

        private List<IPickupEntry> WebServiceGetSysteme()
        {
            DynamicServiceBinding.InitWebservice();

            List<IPickupEntry> result = new List<IPickupEntry>();

            AuswahlEintrag[] resultList = DorlezaWebService.WebserviceClient.GetSysteme(DynamicServiceBinding.Kundendaten.UserId, DynamicServiceBinding.Kundendaten.Password);
            result.AddRange(resultList);

            return result;
        }

        private List<IPickupEntry> WebServiceGetGenre()
        {
            DynamicServiceBinding.InitWebservice();

            List<IPickupEntry> result = new List<IPickupEntry>();

            AuswahlEintrag[] resultList = DorlezaWebService.WebserviceClient.GetGenre(DynamicServiceBinding.Kundendaten.UserId, DynamicServiceBinding.Kundendaten.Password);
            result.AddRange(resultList);

            return result;
        }
        
        private IArtikelDetails WebServiceGetArtikelDetails(int artikelId)
        {
            DynamicServiceBinding.InitWebservice();

            IArtikelDetails result = null;

            // The service's return value is passed back unchanged, with no caching and no merging.
            result = DorlezaWebService.WebserviceClient.GetArtikelDetails(DynamicServiceBinding.Kundendaten.UserId, DynamicServiceBinding.Kundendaten.Password, artikelId);            
            
            return result;
        }

        #endregion
    }
}
