/*
 * Maps order and invoice requests from the application's shared interfaces onto a remote web
 * service and maps the replies back into shared result types. Each public method hands a private
 * static worker to WebServiceInvoker, and the worker prepares DynamicServiceBinding, reads its
 * Kundendaten credentials and calls WebserviceClient. Order searches return a single page and
 * record, in PagingMethod and MethodParams, how to ask for further pages with the same search
 * term. The two invoice searches instead keep requesting pages until none remain, retrying each
 * page up to three times. They then assemble Rechnung objects from the collected positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient;
using Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Webservice;
using Rallerel.Bestellclient.App.Shared.Helpers;
using Rallerel.Bestellclient.App.Shared.Http;
using Rallerel.Bestellclient.App.Shared.Lieferanten;
using Rallerel.Bestellclient.App.Shared.Orm;
using Rallerel.Bestellclient.App.Shared.Persistence;
using Rallerel.Bestellclient.App.Shared.Rechnungen;

namespace Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellungen
{
    /// <summary>
    /// Implements IBestellungenProvider without any instance state. Every worker is static and
    /// reads only the shared DynamicServiceBinding, so calls on different instances reach the same
    /// binding and credentials.
    /// </summary>
    public class BestellungenProvider : IBestellungenProvider
    {
        #region Neue Nachdispobestellung

        /// <summary>
        /// Converts the shared order into an Order request and returns whatever IBestellungAntwort
        /// the service reply yields. Nothing is checked locally, so validation of quantities and
        /// ids is left to the remote side.
        /// </summary>
        public IBestellungAntwort SendeBestellung(IBestellung bestellung)
        {
            // Copies the header ids across, taking PlanerNr from PlanerId. Positionen must not be
            // null, because the query enumerates it. An order without positions becomes an empty
            // array rather than null.
            var vitrexbestellung = new Order
            {
                FilialId = bestellung.FilialId,
                KundenId = bestellung.KundenId,
                PlanerNr = bestellung.PlanerId,
                Positionen = (from position in bestellung.Positionen
                              select
                                  new OrderPosition
                                      {
                                          // Only ArtikelId and Menge reach the request. Any other
                                          // data on a position is dropped, and duplicate article
                                          // lines are passed through unmerged.
                                          ArtikelId = position.ArtikelId,
                                          Menge = position.Menge
                                      }).ToArray()
            };

            // The Order is built here, before the invoker runs, so the worker only receives the
            // finished request. The trailing true is passed unchanged to WebServiceInvoker, as in
            // every other call in this class.
            return WebServiceInvoker.InvokeMethod<IBestellungAntwort, Order>(
                WebserviceSendeBestellung, vitrexbestellung, true);
        }

        /// <summary>
        /// Runs inside WebServiceInvoker. It places the order under the credentials held by
        /// DynamicServiceBinding and returns the service result as is, including null.
        /// </summary>
        private static IBestellungAntwort WebserviceSendeBestellung(Order order)
        {
            // Every worker calls InitWebservice first and only then reads Kundendaten and
            // WebserviceClient, so the credentials and client it uses come after that call.
            DynamicServiceBinding.InitWebservice();
            IBestellungAntwort result = null;
            // UserId and Password are sent with each request. No session is kept between calls in
            // this class.
            result = DorlezaWebService.WebserviceClient.PlaceOrder(DynamicServiceBinding.Kundendaten.UserId,
                                                                  DynamicServiceBinding.Kundendaten.Password,
                                                                  order);
            return result;
        }

        #endregion

        #region Offene Nachdispobestellungen

        /// <summary>
        /// Searches open orders by title. Like the other order searches, it fetches one page of at
        /// most limit records starting at start.
        /// </summary>
        public PagedResult<IOrderState> GetOffeneNachdispoBestellungenByTitel(string suchbegriff, int start, int limit)
        {
            return
                WebServiceInvoker.InvokeMethod<PagedResult<IOrderState>, int, int, string>(
                    WebserviceGetOffeneNachdispoBestellungenByTitel, start, limit, suchbegriff, true);
        }

        /// <summary>
        /// Matches the (start, limit, object[]) shape. The search term stored in MethodParams comes
        /// back as args[0]. If args is empty this throws IndexOutOfRangeException, and a value that
        /// is not a string becomes a null search term.
        /// </summary>
        private static PagedResult<IOrderState> WebserviceGetOffeneNachdispoBestellungenByTitel(int start, int limit,
                                                                                       params object[] args)
        {
            // Forwards to the string overload, so both entry points produce the same result and
            // the same paging metadata.
            return WebserviceGetOffeneNachdispoBestellungenByTitel(start, limit, args[0] as string);
        }

        /// <summary>
        /// Does the actual single-page request. It returns a PagedResult that already knows how to
        /// fetch its own neighbouring pages.
        /// </summary>
        private static PagedResult<IOrderState> WebserviceGetOffeneNachdispoBestellungenByTitel(int start, int limit,
                                                                                       string suchbegriff)
        {
            DynamicServiceBinding.InitWebservice();
            // A fresh result is created for each call, so records never carry over from an earlier
            // page.
            var pResult = new PagedResult<IOrderState>();
            // PagingMethod and MethodParams are set before the request is sent. A result that
            // comes back empty still carries the search term, so paging can be retried from it.
            pResult.PagingMethod = WebserviceGetOffeneNachdispoBestellungenByTitel;
            pResult.MethodParams = new object[] {suchbegriff};
            PagedOrderStateResult iResult = null;
            // start and limit go to the service unchanged, so the size and position of this one
            // page are decided by the caller and the remote side.
            iResult = DorlezaWebService.WebserviceClient.FindOffeneBestellungenByTitel(DynamicServiceBinding.Kundendaten.
                                                                                        UserId,
                                                                                    DynamicServiceBinding.Kundendaten.
                                                                                        Password,
                                                                                    suchbegriff, start, limit);
            // A null reply leaves pResult with no records and its default paging values, instead
            // of raising an error.
            if (iResult != null)
            {
                // The paging fields are copied straight from the reply. StartIndex,
                // TotalRecordCount and PageRecordLimit reflect what the service reports, which may
                // differ from the requested start and limit.
                pResult.DataRecords.AddRange(iResult.Orders);
                pResult.HasNextPage = iResult.HasNextPage;
                pResult.HasPreviusPage = iResult.HasPreviusPage;
                pResult.StartIndex = iResult.Start;
                pResult.TotalRecordCount = iResult.Count;
                pResult.PageRecordLimit = iResult.PageLimit;
            }
            return pResult;
        }

        /// <summary>
        /// Searches open orders by order number. The number stays a string and is sent as typed,
        /// with no parsing or trimming here.
        /// </summary>
        public PagedResult<IOrderState> GetOffeneNachdispoBestellungenByBestellNr(string suchbegriff, int start,
                                                                                  int limit)
        {
            return
                WebServiceInvoker.InvokeMethod<PagedResult<IOrderState>, int, int, string>(
                    WebserviceGetOffeneNachdispoBestellungenByBestellNr, start, limit, suchbegriff, true);
        }

        /// <summary>
        /// Same args[0] unpacking as the title search, so MethodParams must hold the search term at
        /// index 0.
        /// </summary>
        private static PagedResult<IOrderState> WebserviceGetOffeneNachdispoBestellungenByBestellNr(int start, int limit, params object[] args)
        {
            return WebserviceGetOffeneNachdispoBestellungenByBestellNr(start, limit, args[0] as string);
        }

        /// <summary>
        /// Apart from the remote method it calls, this worker follows the same single-page pattern
        /// as the title search.
        /// </summary>
        private static PagedResult<IOrderState> WebserviceGetOffeneNachdispoBestellungenByBestellNr(int start, int limit,
                                                                                             string suchbegriff)
        {
            DynamicServiceBinding.InitWebservice();
            var pResult = new PagedResult<IOrderState>();
            pResult.PagingMethod = WebserviceGetOffeneNachdispoBestellungenByBestellNr;
            pResult.MethodParams = new object[] {suchbegriff};
            PagedOrderStateResult iResult = null;
            iResult = DorlezaWebService.WebserviceClient.FindOffeneBestellungenByBestellNr(DynamicServiceBinding.Kundendaten.
                                                                                        UserId,
                                                                                    DynamicServiceBinding.Kundendaten.
                                                                                        Password,
                                                                                    suchbegriff, start, limit);
            if (iResult != null)
            {
                pResult.DataRecords.AddRange(iResult.Orders);
                pResult.HasNextPage = iResult.HasNextPage;
                pResult.HasPreviusPage = iResult.HasPreviusPage;
                pResult.StartIndex = iResult.Start;
                pResult.TotalRecordCount = iResult.Count;
                pResult.PageRecordLimit = iResult.PageLimit;
            }
            return pResult;
        }

        /// <summary>
        /// Searches open orders by barcode. The barcode string is passed through unchanged.
        /// </summary>
        public PagedResult<IOrderState> GetOffeneNachdispoBestellungenByBarcode(string suchbegriff, int start,
                                                                                int limit)
        {
            return
                WebServiceInvoker.InvokeMethod<PagedResult<IOrderState>, int, int, string>(
                    WebserviceGetOffeneNachdispoBestellungenByBarcode, start, limit, suchbegriff, true);
        }

        private static PagedResult<IOrderState> WebserviceGetOffeneNachdispoBestellungenByBarcode(int start, int limit,
                                                                                           params object[] args)
        {
            // Without a string at args[0], the service receives null as the barcode.
            return WebserviceGetOffeneNachdispoBestellungenByBarcode(start, limit, args[0] as string);
        }

        /// <summary>
        /// Builds a single page of open orders matching the barcode, with paging metadata taken
        /// from the reply.
        /// </summary>
        private static PagedResult<IOrderState> WebserviceGetOffeneNachdispoBestellungenByBarcode(int start, int limit,
                                                                                           string suchbegriff)
        {
            DynamicServiceBinding.InitWebservice();
            var pResult = new PagedResult<IOrderState>();
            pResult.PagingMethod = WebserviceGetOffeneNachdispoBestellungenByBarcode;
            pResult.MethodParams = new object[] {suchbegriff};
            PagedOrderStateResult iResult = null;
            iResult = DorlezaWebService.WebserviceClient.FindOffeneBestellungenByBarcode(DynamicServiceBinding.Kundendaten.
                                                                                        UserId,
                                                                                    DynamicServiceBinding.Kundendaten.
                                                                                        Password,
                                                                                    suchbegriff, start, limit);
            if (iResult != null)
            {
                pResult.DataRecords.AddRange(iResult.Orders);
                pResult.HasNextPage = iResult.HasNextPage;
                pResult.HasPreviusPage = iResult.HasPreviusPage;
                pResult.StartIndex = iResult.Start;
                pResult.TotalRecordCount = iResult.Count;
                pResult.PageRecordLimit = iResult.PageLimit;
            }
            return pResult;
        }

        /// <summary>
        /// Searches open orders by article number. The number is kept as a string, so leading zeros
        /// and formatting reach the service untouched.
        /// </summary>
        public PagedResult<IOrderState> GetOffeneNachdispoBestellungenByArtikelNr(string suchbegriff, int start,
                                                                                  int limit)
        {
            return
                WebServiceInvoker.InvokeMethod<PagedResult<IOrderState>, int, int, string>(
                    WebserviceGetOffeneNachdispoBestellungenByArtikelNr, start, limit, suchbegriff, true);
        }

        /// <summary>
        /// Forwards to the string overload after reading the term from args[0].
        /// </summary>
        private static PagedResult<IOrderState> WebserviceGetOffeneNachdispoBestellungenByArtikelNr(int start, int limit, params object[] args)
        {
            return WebserviceGetOffeneNachdispoBestellungenByArtikelNr(start, limit, args[0] as string);
        }

        /// <summary>
        /// Produces one page of open orders for the given article number. An empty page is returned
        /// when the service replies with null.
        /// </summary>
        private static PagedResult<IOrderState> WebserviceGetOffeneNachdispoBestellungenByArtikelNr(int start, int limit,
                                                                                             string suchbegriff)
        {
            DynamicServiceBinding.InitWebservice();
            var pResult = new PagedResult<IOrderState>();
            pResult.PagingMethod = WebserviceGetOffeneNachdispoBestellungenByArtikelNr;
            pResult.MethodParams = new object[] {suchbegriff};
            PagedOrderStateResult iResult = null;
            iResult = DorlezaWebService.WebserviceClient.FindOffeneBestellungenByArtikelNr(DynamicServiceBinding.Kundendaten.
                                                                                        UserId,
                                                                                    DynamicServiceBinding.Kundendaten.
                                                                                        Password,
                                                                                    suchbegriff, start, limit);
            if (iResult != null)
            {
                pResult.DataRecords.AddRange(iResult.Orders);
                pResult.HasNextPage = iResult.HasNextPage;
                pResult.HasPreviusPage = iResult.HasPreviusPage;
                pResult.StartIndex = iResult.Start;
                pResult.TotalRecordCount = iResult.Count;
                pResult.PageRecordLimit = iResult.PageLimit;
            }
            return pResult;
        }

        /// <summary>
        /// Searches open orders by job number, using the same single-page paging as the other
        /// open-order searches.
        /// </summary>
        public PagedResult<IOrderState> GetOffeneNachdispoBestellungenByAuftragsNr(string suchbegriff, int start,
                                                                                   int limit)
        {
            return
                WebServiceInvoker.InvokeMethod<PagedResult<IOrderState>, int, int, string>(
                    WebserviceGetOffeneNachdispoBestellungenByAuftragsNr, start, limit, suchbegriff, true);
        }

        /// <summary>
        /// Reads the job number from args[0], so it matches the one-element MethodParams array
        /// stored below.
        /// </summary>
        private static PagedResult<IOrderState> WebserviceGetOffeneNachdispoBestellungenByAuftragsNr(int start, int limit, params object[] args)
        {
            return WebserviceGetOffeneNachdispoBestellungenByAuftragsNr(start, limit, args[0] as string);
        }

        /// <summary>
        /// Requests one page of open orders for the job number and copies the reply's paging data
        /// onto the result.
        /// </summary>
        private static PagedResult<IOrderState> WebserviceGetOffeneNachdispoBestellungenByAuftragsNr(int start, int limit,
                                                                                              string suchbegriff)
        {
            DynamicServiceBinding.InitWebservice();
            var pResult = new PagedResult<IOrderState>();
            pResult.PagingMethod = WebserviceGetOffeneNachdispoBestellungenByAuftragsNr;
            pResult.MethodParams = new object[] {suchbegriff};
            PagedOrderStateResult iResult = null;
            iResult = DorlezaWebService.WebserviceClient.FindOffeneBestellungenByAuftragsNr(DynamicServiceBinding.Kundendaten.
                                                                                          UserId,
                                                                                      DynamicServiceBinding.Kundendaten
                                                                                          .
                                                                                          Password,
                                                                                      suchbegriff, start, limit);
            if (iResult != null)
            {
                pResult.DataRecords.AddRange(iResult.Orders);
                pResult.HasNextPage = iResult.HasNextPage;
                pResult.HasPreviusPage = iResult.HasPreviusPage;
                pResult.StartIndex = iResult.Start;
                pResult.TotalRecordCount = iResult.Count;
                pResult.PageRecordLimit = iResult.PageLimit;
            }
            return pResult;
        }

        #endregion

        #region Fertige Nachdispobestellungen

        /// <summary>
        /// The public name says title, while the worker is named after a description. The remote
        /// call it ends in is FindFertigeBestellungenByTitel.
        /// </summary>
        public PagedResult<IOrderState> GetFertigeNachdispoBestellungenByTitel(string suchbegriff, int start, int limit)
        {
            return
                WebServiceInvoker.InvokeMethod<PagedResult<IOrderState>, int, int, string>(
                    WebserviceGetFertigeNachdispoBestellungenByBezeichnung, start, limit, suchbegriff, true);
        }

        /// <summary>
        /// The term stored in MethodParams is read back from args[0], so later pages keep the same
        /// search.
        /// </summary>
        private static PagedResult<IOrderState> WebserviceGetFertigeNachdispoBestellungenByBezeichnung(int start, int limit,
                                                                                                params object[] args)
        {
            return WebserviceGetFertigeNachdispoBestellungenByBezeichnung(start, limit, args[0] as string);
        }

        /// <summary>
        /// Completed orders come from a separate remote method set (FindFertige…) from open orders.
        /// The mapping into PagedResult is the same.
        /// </summary>
        private static PagedResult<IOrderState> WebserviceGetFertigeNachdispoBestellungenByBezeichnung(int start, int limit,
                                                                                                string suchbegriff)
        {
            DynamicServiceBinding.InitWebservice();
            var pResult = new PagedResult<IOrderState>();
            pResult.PagingMethod = WebserviceGetFertigeNachdispoBestellungenByBezeichnung;
            pResult.MethodParams = new object[] {suchbegriff};
            PagedOrderStateResult iResult = null;
            // The reply type is PagedOrderStateResult, as in the open searches, so the same six
            // fields are copied.
            iResult = DorlezaWebService.WebserviceClient.FindFertigeBestellungenByTitel(DynamicServiceBinding.Kundendaten.
                                                                                       UserId,
                                                                                   DynamicServiceBinding.Kundendaten.
                                                                                       Password,
                                                                                   suchbegriff, start, limit);
            if (iResult != null)
            {
                pResult.DataRecords.AddRange(iResult.Orders);
                pResult.HasNextPage = iResult.HasNextPage;
                pResult.HasPreviusPage = iResult.HasPreviusPage;
                pResult.StartIndex = iResult.Start;
                pResult.TotalRecordCount = iResult.Count;
                pResult.PageRecordLimit = iResult.PageLimit;
            }
            return pResult;
        }

        /// <summary>
        /// Searches completed orders by delivery note number, one page per call.
        /// </summary>
        public PagedResult<IOrderState> GetFertigeNachdispoBestellungenByLieferscheinNr(string suchbegriff, int start,
                                                                                        int limit)
        {
            return
                WebServiceInvoker.InvokeMethod<PagedResult<IOrderState>, int, int, string>(
                    WebserviceGetFertigeNachdispoBestellungenByLieferscheinNr, start, limit, suchbegriff, true);
        }

        /// <summary>
        /// Reads the delivery note number from args[0]. A non-string value becomes null.
        /// </summary>
        private static PagedResult<IOrderState> WebserviceGetFertigeNachdispoBestellungenByLieferscheinNr(int start,
                                                                                                      int limit,
                                                                                                      params object[]
                                                                                                          args)
        {
            return WebserviceGetFertigeNachdispoBestellungenByLieferscheinNr(start, limit, args[0] as string);
        }

        /// <summary>
        /// Fetches one page of completed orders for the delivery note number. It stores itself as
        /// PagingMethod so the next page repeats this search.
        /// </summary>
        private static PagedResult<IOrderState> WebserviceGetFertigeNachdispoBestellungenByLieferscheinNr(int start,
                                                                                                      int limit,
                                                                                                      string
                                                                                                          suchbegriff)
        {
            DynamicServiceBinding.InitWebservice();
            var pResult = new PagedResult<IOrderState>();
            pResult.PagingMethod = WebserviceGetFertigeNachdispoBestellungenByLieferscheinNr;
            pResult.MethodParams = new object[] {suchbegriff};
            PagedOrderStateResult iResult = null;
            iResult = DorlezaWebService.WebserviceClient.FindFertigeBestellungenByLieferscheinNr(DynamicServiceBinding.Kundendaten.
                                                                                            UserId,
                                                                                        DynamicServiceBinding.Kundendaten.
                                                                                            Password,
                                                                                        suchbegriff, start, limit);
            if (iResult != null)
            {
                pResult.DataRecords.AddRange(iResult.Orders);
                pResult.HasNextPage = iResult.HasNextPage;
                pResult.HasPreviusPage = iResult.HasPreviusPage;
                pResult.StartIndex = iResult.Start;
                pResult.TotalRecordCount = iResult.Count;
                pResult.PageRecordLimit = iResult.PageLimit;
            }
            return pResult;
        }

        /// <summary>
        /// Searches completed orders by invoice number. This returns order states, not Rechnung
        /// objects; invoices themselves come from the invoice search region below.
        /// </summary>
        public PagedResult<IOrderState> GetFertigeNachdispoBestellungenByRechnungsNr(string suchbegriff, int start,
                                                                                     int limit)
        {
            return
                WebServiceInvoker.InvokeMethod<PagedResult<IOrderState>, int, int, string>(
                    WebserviceGetFertigeNachdispoBestellungenByRechnungsNr, start, limit, suchbegriff, true);
        }

        /// <summary>
        /// Forwards the term found at args[0] to the string overload.
        /// </summary>
        private static PagedResult<IOrderState> WebserviceGetFertigeNachdispoBestellungenByRechnungsNr(int start, int limit,
                                                                                                   params object[] args)
        {
            return WebserviceGetFertigeNachdispoBestellungenByRechnungsNr(start, limit, args[0] as string);
        }

        /// <summary>
        /// Requests one page of completed orders for the invoice number. The page is left empty if
        /// the service returns null.
        /// </summary>
        private static PagedResult<IOrderState> WebserviceGetFertigeNachdispoBestellungenByRechnungsNr(int start, int limit,
                                                                                                string suchbegriff)
        {
            DynamicServiceBinding.InitWebservice();
            var pResult = new PagedResult<IOrderState>();
            pResult.PagingMethod = WebserviceGetFertigeNachdispoBestellungenByRechnungsNr;
            pResult.MethodParams = new object[] {suchbegriff};
            PagedOrderStateResult iResult = null;
            iResult = DorlezaWebService.WebserviceClient.FindFertigeBestellungenByRechnungsNr(DynamicServiceBinding.Kundendaten.
                                                                                        UserId,
                                                                                    DynamicServiceBinding.Kundendaten.
                                                                                        Password,
                                                                                    suchbegriff, start, limit);
            if (iResult != null)
            {
                pResult.DataRecords.AddRange(iResult.Orders);
                pResult.HasNextPage = iResult.HasNextPage;
                pResult.HasPreviusPage = iResult.HasPreviusPage;
                pResult.StartIndex = iResult.Start;
                pResult.TotalRecordCount = iResult.Count;
                pResult.PageRecordLimit = iResult.PageLimit;
            }
            return pResult;
        }

        /// <summary>
        /// Searches completed orders by article number. The term is passed through as a string.
        /// </summary>
        public PagedResult<IOrderState> GetFertigeNachdispoBestellungenByArtikelNr(string suchbegriff, int start, int limit)
        {
            return
                WebServiceInvoker.InvokeMethod<PagedResult<IOrderState>, int, int, string>(
                    WebserviceGetFertigeNachdispoBestellungenByArtikelNr, start, limit, suchbegriff, true);
        }

        /// <summary>
        /// The args overload keeps the single-term MethodParams contract used throughout this
        /// class.
        /// </summary>
        private static PagedResult<IOrderState> WebserviceGetFertigeNachdispoBestellungenByArtikelNr(int start, int limit, params object[] args)
        {
            return WebserviceGetFertigeNachdispoBestellungenByArtikelNr(start, limit, args[0] as string);
        }

        /// <summary>
        /// Builds one page of completed orders for the article number from the remote reply.
        /// </summary>
        private static PagedResult<IOrderState> WebserviceGetFertigeNachdispoBestellungenByArtikelNr(int start, int limit,
                                                                                                string suchbegriff)
        {
            DynamicServiceBinding.InitWebservice();
            var pResult = new PagedResult<IOrderState>();
            pResult.PagingMethod = WebserviceGetFertigeNachdispoBestellungenByArtikelNr;
            pResult.MethodParams = new object[] {suchbegriff};
            PagedOrderStateResult iResult = null;
            iResult = DorlezaWebService.WebserviceClient.FindFertigeBestellungenByArtikelNr(DynamicServiceBinding.Kundendaten.
                                                                                       UserId,
                                                                                   DynamicServiceBinding.Kundendaten.
                                                                                       Password,
                                                                                   suchbegriff, start, limit);
            if (iResult != null)
            {
                pResult.DataRecords.AddRange(iResult.Orders);
                pResult.HasNextPage = iResult.HasNextPage;
                pResult.HasPreviusPage = iResult.HasPreviusPage;
                pResult.StartIndex = iResult.Start;
                pResult.TotalRecordCount = iResult.Count;
                pResult.PageRecordLimit = iResult.PageLimit;
            }
            return pResult;
        }

        /// <summary>
        /// Searches completed orders by delivery date. The date arrives as a string and is not
        /// parsed here, so its format must be one the service accepts.
        /// </summary>
        public PagedResult<IOrderState> GetFertigeNachdispoBestellungenByLieferdatum(string suchbegriff, int start,
                                                                                     int limit)
        {
            return
                WebServiceInvoker.InvokeMethod<PagedResult<IOrderState>, int, int, string>(
                    WebserviceGetFertigeNachdispoBestellungenByLieferdatum, start, limit, suchbegriff, true);
        }

        /// <summary>
        /// Reads the date string from args[0] and passes it on unchanged.
        /// </summary>
        private static PagedResult<IOrderState> WebserviceGetFertigeNachdispoBestellungenByLieferdatum(int start, int limit, params object[] args)
        {
            return WebserviceGetFertigeNachdispoBestellungenByLieferdatum(start, limit, args[0] as string);
        }

        private static PagedResult<IOrderState> WebserviceGetFertigeNachdispoBestellungenByLieferdatum(int start, int limit,
                                                                                                string suchbegriff)
        {
            DynamicServiceBinding.InitWebservice();
            var pResult = new PagedResult<IOrderState>();
            pResult.PagingMethod = WebserviceGetFertigeNachdispoBestellungenByLieferdatum;
            pResult.MethodParams = new object[] {suchbegriff};
            PagedOrderStateResult iResult = null;
            // The remote method searches by delivery note date, so the date is matched against
            // delivery notes.
            iResult =
                DorlezaWebService.WebserviceClient.FindFertigeBestellungenByLieferscheinDatum(DynamicServiceBinding.
                                                                                             Kundendaten.UserId,
                                                                                         DynamicServiceBinding.
                                                                                             Kundendaten.Password,
                                                                                         suchbegriff, start, limit);
            if (iResult != null)
            {
                pResult.DataRecords.AddRange(iResult.Orders);
                pResult.HasNextPage = iResult.HasNextPage;
                pResult.HasPreviusPage = iResult.HasPreviusPage;
                pResult.StartIndex = iResult.Start;
                pResult.TotalRecordCount = iResult.Count;
                pResult.PageRecordLimit = iResult.PageLimit;
            }
            return pResult;
        }

        /// <summary>
        /// Searches completed orders by job number, one page per call.
        /// </summary>
        public PagedResult<IOrderState> GetFertigeNachdispoBestellungenByAuftragsNr(string suchbegriff, int start,
                                                                                    int limit)
        {
            return
                WebServiceInvoker.InvokeMethod<PagedResult<IOrderState>, int, int, string>(
                    WebserviceGetFertigeNachdispoBestellungenByAuftragsNr, start, limit, suchbegriff, true);
        }

        /// <summary>
        /// The term is taken from args[0], as for every paged search here.
        /// </summary>
        private static PagedResult<IOrderState> WebserviceGetFertigeNachdispoBestellungenByAuftragsNr(int start, int limit, params object[] args)
        {
            return WebserviceGetFertigeNachdispoBestellungenByAuftragsNr(start, limit, args[0] as string);
        }

        /// <summary>
        /// Fetches one page of completed orders for the job number, with an empty result on a null
        /// reply.
        /// </summary>
        private static PagedResult<IOrderState> WebserviceGetFertigeNachdispoBestellungenByAuftragsNr(int start, int limit,
                                                                                                 string suchbegriff)
        {
            DynamicServiceBinding.InitWebservice();
            var pResult = new PagedResult<IOrderState>();
            pResult.PagingMethod = WebserviceGetFertigeNachdispoBestellungenByAuftragsNr;
            pResult.MethodParams = new object[] {suchbegriff};
            PagedOrderStateResult iResult = null;
            iResult = DorlezaWebService.WebserviceClient.FindFertigeBestellungenByAuftragsNr(DynamicServiceBinding.Kundendaten.
                                                                                        UserId,
                                                                                    DynamicServiceBinding.Kundendaten.
                                                                                        Password,
                                                                                    suchbegriff, start, limit);
            if (iResult != null)
            {
                pResult.DataRecords.AddRange(iResult.Orders);
                pResult.HasNextPage = iResult.HasNextPage;
                pResult.HasPreviusPage = iResult.HasPreviusPage;
                pResult.StartIndex = iResult.Start;
                pResult.TotalRecordCount = iResult.Count;
                pResult.PageRecordLimit = iResult.PageLimit;
            }
            return pResult;
        }

        /// <summary>
        /// Changes the quantity of one article within an order and returns the boolean the service
        /// reports. No local check is made on menge, so zero or negative values go to the service
        /// as given.
        /// </summary>
        public bool UpdateOrder(int auftragsNummer, int kundenId, int filialId, int artikelId, int menge)
        {
            return
                WebServiceInvoker.InvokeMethod<bool, int, int, int, int, int>(
                    WebserviceUpdateOrder, auftragsNummer, kundenId, filialId, artikelId, menge, true);
        }

        /// <summary>
        /// Called by WebServiceInvoker with the five ints in the same order as UpdateOrder's
        /// parameters.
        /// </summary>
        private static bool WebserviceUpdateOrder(int auftragsNummer, int kundenId, int filialId, int artikelId,
                                                    int menge)
        {
            DynamicServiceBinding.InitWebservice();
            var iResult = false;
            // The remote call expects kundenId, filialId and artikelId before auftragsNummer, then
            // menge. The ids are reordered here, so the public parameter order differs from the
            // service's.
            iResult = DorlezaWebService.WebserviceClient.UpdateBestellung(DynamicServiceBinding.Kundendaten.UserId,
                                                                         DynamicServiceBinding.Kundendaten.Password,
                                                                         kundenId, filialId, artikelId, auftragsNummer,
                                                                         menge);
            return iResult;
        }

        /// <summary>
        /// Removes one article from an order and returns the service's success flag.
        /// </summary>
        public bool DeleteOrder(int auftragsNummer, int kundenId, int filialId, int artikelId)
        {
            return
                WebServiceInvoker.InvokeMethod<bool, int, int, int, int>(
                    WebserviceDeleteOrder, auftragsNummer, kundenId, filialId, artikelId, true);
        }

        private static bool WebserviceDeleteOrder(int auftragsNummer, int kundenId, int filialId, int artikelId)
        {
            DynamicServiceBinding.InitWebservice();
            var iResult = false;
            // As in the update call, auftragsNummer is passed after the customer, branch and
            // article ids.
            iResult = DorlezaWebService.WebserviceClient.DeleteBestellung(DynamicServiceBinding.Kundendaten.UserId,
                                                                         DynamicServiceBinding.Kundendaten.Password,
                                                                         kundenId, filialId, artikelId, auftragsNummer);
            return iResult;
        }

        #endregion

        #region Rechnungssuche

        /// <summary>
        /// Searches invoices by invoice number. Unlike the order searches, the worker collects
        /// every page from start onward before returning.
        /// </summary>
        public PagedResult<Rechnung> GetRechnungenByRechnungsNr(string suchbegriff, int start, int limit)
        {
            return WebServiceInvoker.InvokeMethod<PagedResult<Rechnung>, int, int,string>(
                WebserviceGetRechnungenByRechnungsNr, start, limit, suchbegriff, true);
        }

        /// <summary>
        /// Reads the invoice number from args[0] for the paging callback.
        /// </summary>
        private static PagedResult<Rechnung> WebserviceGetRechnungenByRechnungsNr(int start, int limit, params object[] args)
        {
            return WebserviceGetRechnungenByRechnungsNr(start, limit, args[0] as string);
        }

        private static PagedResult<Rechnung> WebserviceGetRechnungenByRechnungsNr(int start, int limit, string suchbegriff)
        {
            // Positions from every page are first gathered into two lists and only turned into
            // Rechnung objects after the last page has arrived.
            DynamicServiceBinding.InitWebservice();
            var pResult = new PagedResult<Rechnung>();
            pResult.PagingMethod = WebserviceGetRechnungenByRechnungsNr;
            pResult.MethodParams = new object[] {suchbegriff};

            // rechnungen holds the invoice-level positions and rechnungsDetailsPositionen the
            // detail positions, both filled from the same pages. alteRechnungen receives the
            // assembled invoices.
            var rechnungen = new List<DatevRechnungsPosition>();
            var alteRechnungen = new List<Rechnung>();
            var rechnungsDetailsPositionen = new List<RechnungsDetailPosition>();

            // Invoice pages are requested in blocks of limit records, starting at offset start. The
            // loop below gathers every page before returning, so one call yields all matching
            // invoices from start on.
            int vitStart = limit;

            // totalCount is also the offset of the next request, growing by the number of records
            // each page returned. With start 0, limit 300 and pages of 300, 300 and 120 records, the
            // requests start at 0, 300 and 600, and totalCount ends at 720.
            int totalCount = start;
            // A page request is attempted at most three times before the exception is passed on.
            int errorLoopCount = 3;
            // The wait between attempts is given in seconds and multiplied by 1000 for
            // Thread.Sleep.
            int sleepTime = 10;

            PagedRechnungenResult iResult;

            do
            {
                // The failure counter is reset for each page, so every page gets its own three
                // attempts.
                int i = 0;
                while (true)
                {

                    try
                    {
                        // totalCount is the offset and vitStart the page size. Because the offset
                        // moves by the records actually returned, a short page does not leave a
                        // gap.
                        iResult = DorlezaWebService.WebserviceClient.FindRechnungsPositionenByRechnungsNr(DynamicServiceBinding.Kundendaten.
                                                                                    UserId,
                                                                                DynamicServiceBinding.Kundendaten.
                                                                                    Password,
                                                                                suchbegriff, totalCount, vitStart);
                        // Leaving the retry loop only on success means iResult is always assigned
                        // when the code below reads it.
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Example: the first two calls fail, giving i = 1 and then i = 2, each
                        // followed by a 10 second wait. A third failure makes i = 3, so the
                        // exception is rethrown after about 20 seconds of waiting.
                        i++;
                        if (i == errorLoopCount)
                            throw ex;

                        // The wait blocks the calling thread. A page that keeps failing therefore
                        // holds that thread for up to 20 seconds before the exception surfaces.
                        System.Threading.Thread.Sleep(sleepTime*1000);
                    }
                }

                // Counting returned records, rather than adding limit, keeps the next offset right
                // when the service sends fewer than limit rows.
                totalCount += iResult.Rechnungen.Count();

                // Each page's invoice positions are appended, so records from all pages accumulate
                // in page order.
                DatevRechnungsHelper.AddFromRechnungsPositionen(rechnungen, iResult.Rechnungen);
                // The same page is also read into detail positions, through an overload taking the
                // detail list type.
                DatevRechnungsHelper.AddFromRechnungsPositionen(rechnungsDetailsPositionen, iResult.Rechnungen);
                
            } while (iResult != null && iResult.HasNextPage);

            // The loop ends only once HasNextPage is false, so the result always reports no next
            // page. The caller receives everything at once.
            pResult.HasNextPage = iResult.HasNextPage;
            pResult.HasPreviusPage = iResult.HasPreviusPage;
            // These values come from the last page, so StartIndex is that page's Start and not the
            // start the caller requested.
            pResult.StartIndex = iResult.Start;
            pResult.TotalRecordCount = iResult.Count;
            pResult.PageRecordLimit = iResult.PageLimit;

            // Builds the Rechnung objects from all collected invoice positions in one pass.
            Shared.Rechnungen.DatevRechnungsHelper.AddFromDatevRechnungsPositionen(alteRechnungen, rechnungen);
            // Must run after the invoices exist in alteRechnungen, because the detail positions
            // are attached to those invoices.
            Shared.Rechnungen.DatevRechnungsHelper.AddDetailPositionen(alteRechnungen, rechnungsDetailsPositionen);

            // DataRecords is replaced with the assembled list instead of being appended to.
            pResult.DataRecords = alteRechnungen;

            return pResult;
        }

        /// <summary>
        /// Searches invoices by invoice date. The date string is passed to the service without
        /// parsing.
        /// </summary>
        public PagedResult<Rechnung> GetRechnungenByRechnungsDatum(string suchbegriff, int start, int limit)
        {
            return
                WebServiceInvoker.InvokeMethod<PagedResult<Rechnung>, int, int, string>(
                    WebserviceGetRechnungenByRechnungsDatum, start, limit, suchbegriff, true);
        }

        /// <summary>
        /// The date string is read from args[0], so MethodParams must carry it at index 0.
        /// </summary>
        private static PagedResult<Rechnung> WebserviceGetRechnungenByRechnungsDatum(int start, int limit, params object[] args)
        {
            return WebserviceGetRechnungenByRechnungsDatum(start, limit, args[0] as string);
        }

        /// <summary>
        /// Follows the same paging, retry and assembly rules as the search by invoice number:
        /// blocks of limit records from start, offset taken from totalCount, three attempts per
        /// page with 10 seconds between them, and paging fields taken from the last page.
        /// </summary>
        private static PagedResult<Rechnung> WebserviceGetRechnungenByRechnungsDatum(int start, int limit, string suchbegriff)
        {
            // Before any request is sent, PagingMethod and MethodParams are set to point back at
            // this date search.
            DynamicServiceBinding.InitWebservice();
            var pResult = new PagedResult<Rechnung>();
            pResult.PagingMethod = WebserviceGetRechnungenByRechnungsDatum;
            pResult.MethodParams = new object[] { suchbegriff };

            // The same three collections as in the invoice number search, filled page by page and
            // assembled at the end.
            var rechnungen = new List<DatevRechnungsPosition>();
            var alteRechnungen = new List<Rechnung>();
            var rechnungsDetailsPositionen = new List<RechnungsDetailPosition>();


            int vitStart = limit;

            int totalCount = start;
            int errorLoopCount = 3;
            int sleepTime = 10;

            PagedRechnungenResult iResult;

            // Each pass fetches one page at offset totalCount, retrying up to three times, until
            // the service reports no further page.
            do
            {
                int i = 0;
                while (true)
                {

                    try
                    {
                        // The date search differs from the invoice number search only in this
                        // remote method. Offset and page size are handled the same way.
                        iResult = DorlezaWebService.WebserviceClient.FindRechnungsPositionenByRechnungsDatum(DynamicServiceBinding.Kundendaten.
                                                                                    UserId,
                                                                                DynamicServiceBinding.Kundendaten.
                                                                                    Password,
                                                                                suchbegriff, totalCount, vitStart);
                        break;
                    }
                    catch (Exception ex)
                    {
                        // After the third consecutive failure on one page, the exception is
                        // rethrown and invoices gathered from earlier pages are discarded.
                        i++;
                        if (i == errorLoopCount)
                            throw ex;

                        System.Threading.Thread.Sleep(sleepTime *1000);
                    }
                }

                // Advances the offset by the number of invoices this page actually delivered.
                totalCount += iResult.Rechnungen.Count();

                DatevRechnungsHelper.AddFromRechnungsPositionen(rechnungen, iResult.Rechnungen);
                DatevRechnungsHelper.AddFromRechnungsPositionen(rechnungsDetailsPositionen, iResult.Rechnungen);

            } while (iResult != null && iResult.HasNextPage);

            // Copies the paging values of the final page, whose HasNextPage is false once the loop
            // has ended.
            pResult.HasNextPage = iResult.HasNextPage;
            pResult.HasPreviusPage = iResult.HasPreviusPage;
            pResult.StartIndex = iResult.Start;
            pResult.TotalRecordCount = iResult.Count;
            pResult.PageRecordLimit = iResult.PageLimit;

            // Invoices are assembled first and the detail positions attached afterwards, in the
            // same order as the invoice number search.
            Shared.Rechnungen.DatevRechnungsHelper.AddFromDatevRechnungsPositionen(alteRechnungen, rechnungen);
            Shared.Rechnungen.DatevRechnungsHelper.AddDetailPositionen(alteRechnungen, rechnungsDetailsPositionen);

            // The result holds every invoice found from start onward, not a single page of limit
            // records.
            pResult.DataRecords = alteRechnungen;

            return pResult;
        }

        #endregion
    }
}
