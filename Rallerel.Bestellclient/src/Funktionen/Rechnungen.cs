using Rallerel.Bestellclient.App.Shared.Lieferanten;
using Rallerel.Bestellclient.App.Shared.Orm;
using Rallerel.Bestellclient.App.Shared.Rechnungen;
using Rallerel.Bestellclient.App.Shared.Suche;
using Rallerel.Bestellclient.App.Shared.WindowsApi;

namespace Rallerel.Bestellclient.Funktionen
{
    /// <summary>
    /// Suche der Rechnungen beim Lieferanten.
    /// </summary>
    public static class Rechnungen
    {
        /// <summary>
        /// Sucht Rechnungen nach Rechnungsnummer oder Rechnungsdatum. Ohne Anmeldung wird der Hinweis
        /// gezeigt und null geliefert; andere Suchfelder ergeben eine leere Seite.
        /// </summary>
        public static PagedResult<Rechnung> SucheRechnungen(SuchProvider provider, object suchbegriff, int start, int limit)
        {
            if (LieferantenManager.Instance.CurrentLieferant == null || !LieferantenManager.Instance.CurrentLieferant.WebService.IsLoggedIn)
            {
                DefaultMessages.ShowAnmeldungErfoderlichDialog();
                return null;
            }

            IBestellungenProvider bestellungen = LieferantenManager.Instance.CurrentLieferant.WebService.Bestellungen;
            switch (provider.SuchFelder)
            {
                case ProviderSearchField.Rechnungsnummer:
                    return bestellungen.GetRechnungenByRechnungsNr(suchbegriff.ToString(), start, limit);
                case ProviderSearchField.Rechnungsdatum:
                    // Der Zeitraum geht wie bei der Suche nach Lieferdatum als Text an den Lieferanten.
                    return bestellungen.GetRechnungenByRechnungsDatum(suchbegriff.ToString(), start, limit);
                default:
                    return new PagedResult<Rechnung>();
            }
        }
    }
}
