/*
 * These interfaces describe access to one supplier's web service. ILieferantenWebService groups
 * three providers, for article search, for orders with invoices, and for customer data, alongside
 * the login state, the user id and planner support. Article lookups return ArtikelSuchResult,
 * while order and invoice searches return pages of results.
 */
using System;
using System.Collections.Generic;
using Rallerel.Bestellclient.App.Shared.Orm;
using Rallerel.Bestellclient.App.Shared.Rechnungen;

namespace Rallerel.Bestellclient.App.Shared.Lieferanten
{
    /// <summary>
    /// Zugang zum Webservice eines Lieferanten.
    /// </summary>
    public interface ILieferantenWebService
    {
        /// <summary>
        /// All three providers are reached through the same service instance, next to its login
        /// state.
        /// </summary>
        IArtikelProvider Artikel { get; }
        IBestellungenProvider Bestellungen { get; }
        IKundendatenProvider Kundendaten { get; }
        /// <summary>True nach erfolgreicher Anmeldung</summary>
        bool IsLoggedIn { get; }
        /// <summary>Meldet mit den gespeicherten Zugangsdaten an</summary>
        bool Login();
        void Logout();
        /// <summary>Anmeldename des Kunden</summary>
        string UserId { get; }
        /// <summary>True, wenn der Lieferant Einkaufsplaner anbietet</summary>
        bool SupportsPlaner { get; }
    }

    /// <summary>
    /// Artikelsuche und Auswahllisten des Lieferanten.
    /// </summary>
    public interface IArtikelProvider
    {
        /// <summary>
        /// Every article search returns an ArtikelSuchResult, whether the key is a name, an id, a
        /// barcode or a start and end date pair. Only the id search has an overload with a
        /// showHidden flag.
        /// </summary>
        ArtikelSuchResult FindArtikelByName(string name);
        ArtikelSuchResult FindArtikelById(int artikelId);
        ArtikelSuchResult FindArtikelById(int artikelId, bool showHidden);
        ArtikelSuchResult FindArtikelByBarcode(string barcode);
        ArtikelSuchResult FindByBestellSchluß(DateTime bestellSchlussStart, DateTime bestellSchlussEnde);
        ArtikelSuchResult FindByAuslieferungsdatum(DateTime auslieferungsdatumStart, DateTime auslieferungsdatumEnde);
        /// <summary>
        /// These lists are IPickupEntry lists, the same type that IBestellerfassung.SetGenreListe
        /// and its sibling methods accept.
        /// </summary>
        List<IPickupEntry> GetWarengruppen();
        List<IPickupEntry> GetLabel();
        List<IPickupEntry> GetGenre();
        List<IPickupEntry> GetSysteme();
        IArtikelDetails GetArtikelDetails(int artikelId);
        void SetMaxRecordCount(int count);
    }

    /// <summary>
    /// Bestellungen, Bestellsuche und Rechnungen des Lieferanten.
    /// </summary>
    public interface IBestellungenProvider
    {
        IBestellungAntwort SendeBestellung(IBestellung bestellung);
        /// <summary>
        /// Every order and invoice search has the same shape: a string search term plus start and
        /// limit, answered with a PagedResult. Open and finished orders each have their own set of
        /// search keys.
        /// </summary>
        PagedResult<IOrderState> GetOffeneNachdispoBestellungenByTitel(string suchbegriff, int start, int limit);
        PagedResult<IOrderState> GetOffeneNachdispoBestellungenByBestellNr(string suchbegriff, int start, int limit);
        PagedResult<IOrderState> GetOffeneNachdispoBestellungenByBarcode(string suchbegriff, int start, int limit);
        PagedResult<IOrderState> GetOffeneNachdispoBestellungenByArtikelNr(string suchbegriff, int start, int limit);
        PagedResult<IOrderState> GetOffeneNachdispoBestellungenByAuftragsNr(string suchbegriff, int start, int limit);
        PagedResult<IOrderState> GetFertigeNachdispoBestellungenByTitel(string suchbegriff, int start, int limit);
        PagedResult<IOrderState> GetFertigeNachdispoBestellungenByLieferscheinNr(string suchbegriff, int start, int limit);
        PagedResult<IOrderState> GetFertigeNachdispoBestellungenByRechnungsNr(string suchbegriff, int start, int limit);
        PagedResult<IOrderState> GetFertigeNachdispoBestellungenByArtikelNr(string suchbegriff, int start, int limit);
        /// <summary>
        /// The delivery date is passed as a string, and so is the invoice date below.
        /// </summary>
        PagedResult<IOrderState> GetFertigeNachdispoBestellungenByLieferdatum(string suchbegriff, int start, int limit);
        PagedResult<IOrderState> GetFertigeNachdispoBestellungenByAuftragsNr(string suchbegriff, int start, int limit);
        /// <summary>
        /// An order line is addressed by order number, customer id, branch id and article id.
        /// UpdateOrder also takes the new quantity, and both methods report their outcome only as a
        /// bool.
        /// </summary>
        bool UpdateOrder(int auftragsNummer, int kundenId, int filialId, int artikelId, int menge);
        bool DeleteOrder(int auftragsNummer, int kundenId, int filialId, int artikelId);
        PagedResult<Rechnung> GetRechnungenByRechnungsNr(string suchbegriff, int start, int limit);
        PagedResult<Rechnung> GetRechnungenByRechnungsDatum(string suchbegriff, int start, int limit);
    }

    /// <summary>
    /// Kundendaten (Filialadressen) und Passwort des angemeldeten Kunden.
    /// </summary>
    public interface IKundendatenProvider
    {
        /// <summary>
        /// Customer data comes back as one list, and the method takes no search parameters.
        /// </summary>
        List<IKundendaten> GetKundendaten();
        bool UpdatePassword(string oldPassword, string newPassword);
    }
}
