/*
 * Opens article search windows inside the main window and asks the current supplier's web service
 * for article details and search results. ShowArtikelDetails and SucheArtikel both read
 * LieferantenManager.Instance.CurrentLieferant and need its web service to be logged in; otherwise
 * they show the login-required dialog. SucheArtikel maps the search provider's field to one of the
 * article provider's find calls. It returns null only when not logged in, while bad input and
 * unsupported fields give an empty ArtikelSuchResult, after a message for bad input.
 */
using System.Text;
using System.Windows.Forms;
using Rallerel.Bestellclient.App.Shared.Lieferanten;
using Rallerel.Bestellclient.App.Shared.Orm;
using Rallerel.Bestellclient.App.Shared.Suche;
using Rallerel.Bestellclient.App.Shared.WindowsApi;

namespace Rallerel.Bestellclient.Funktionen
{
    /// <summary>
    /// Einstiegspunkte der Artikelsuche: Suchfenster öffnen, Artikel beim Lieferanten suchen und
    /// Artikeldetails anzeigen.
    /// </summary>
    public static class ArtikelSuche
    {
        /// <summary>
        /// Öffnet ein neues Suchfenster im Hauptfenster.
        /// </summary>
        public static void ShowArtikelSuche(Form mdiParent)
        {
            // Each call creates a separate window, so several searches can be open side by side as
            // MDI children of the given parent.
            var suche = new Formulare.ArtikelSuche();
            suche.MdiParent = mdiParent;
            suche.Show();
        }

        /// <summary>
        /// Öffnet ein Suchfenster mit den Artikeln eines Planers.
        /// </summary>
        public static void ShowPlanerArtikel(Form mdiParent, int planerId)
        {
            var suche = new Formulare.ArtikelSuche(true);
            suche.MdiParent = mdiParent;
            suche.Show();
            // The planner search starts only after the window has been attached to the parent and
            // shown.
            suche.StartPlanerSuche(planerId);
        }

        /// <summary>
        /// Zeigt die Details eines Artikels; ohne Artikel geschieht nichts.
        /// </summary>
        public static void ShowArtikelDetails(IArtikel artikel)
        {
            if (artikel != null)
            {
                // The article's Artikelnummer is passed on as the numeric id that the overload
                // sends to the supplier.
                ShowArtikelDetails(artikel.Artikelnummer);
            }
        }

        /// <summary>
        /// Holt die Details eines Artikels beim Lieferanten und zeigt sie an.
        /// </summary>
        public static void ShowArtikelDetails(int artikelId)
        {
            if (LieferantenManager.Instance.CurrentLieferant != null && LieferantenManager.Instance.CurrentLieferant.WebService.IsLoggedIn)
            {
                IArtikelProvider provider = LieferantenManager.Instance.CurrentLieferant.WebService.Artikel;
                // When the supplier returns no details, nothing is shown, not even a message.
                IArtikelDetails details = provider.GetArtikelDetails(artikelId);
                if (details != null)
                {
                    ArtikelSuchResult artikel = provider.FindArtikelById(artikelId, true);
                    // The title comes from a second lookup by id; if that finds no article, the id
                    // itself becomes the title, e.g. 4711 gives "4711".
                    string titel = (artikel != null && artikel.Artikel.Count > 0) ? artikel.Artikel[0].Titel : artikelId.ToString();

                    StringBuilder text = new StringBuilder();
                    text.AppendLine("Artikelnummer: " + details.ArtikelId);
                    // The cast, director and cover lines appear only when they have content; the
                    // description follows after one blank line even when it is empty.
                    if (details.Darsteller != null && details.Darsteller.Length > 0)
                        text.AppendLine("Darsteller: " + string.Join(", ", details.Darsteller));
                    if (details.Regie != null && details.Regie.Length > 0)
                        text.AppendLine("Regie: " + string.Join(", ", details.Regie));
                    if (!string.IsNullOrEmpty(details.CoverUrl))
                        text.AppendLine("Cover: " + details.CoverUrl);
                    text.AppendLine();
                    text.Append(details.Inhaltsbeschreibung);

                    TorreviaMessageBox.Show(text.ToString(), titel, "Artikeldetails");
                }
            }
            else
            {
                DefaultMessages.ShowAnmeldungErfoderlichDialog();
            }
        }

        /// <summary>
        /// Sucht Artikel beim aktuellen Lieferanten im Feld des Suchproviders. Ohne Anmeldung wird der
        /// Hinweis gezeigt und null geliefert.
        /// </summary>
        public static ArtikelSuchResult SucheArtikel(SuchProvider provider, object suchbegriff)
        {
            if (LieferantenManager.Instance.CurrentLieferant == null || !LieferantenManager.Instance.CurrentLieferant.WebService.IsLoggedIn)
            {
                DefaultMessages.ShowAnmeldungErfoderlichDialog();
                return null;
            }

            IArtikelProvider artikel = LieferantenManager.Instance.CurrentLieferant.WebService.Artikel;
            // Null when the search term is not a DateRange; only the two date fields below use it.
            DateRange zeitraum = suchbegriff as DateRange;
            int nummer;

            switch (provider.SuchFelder)
            {
                case ProviderSearchField.Artikelnummer:
                    // The text goes to FindArtikelByName without trimming, unlike the EAN and
                    // number searches.
                    return artikel.FindArtikelByName(suchbegriff.ToString());
                case ProviderSearchField.EAN:
                    return artikel.FindArtikelByBarcode(suchbegriff.ToString().Trim());
                case ProviderSearchField.ArtikelnummerLieferantenLike:
                    // Surrounding blanks are trimmed before parsing: " 42 " searches id 42, while
                    // "4a" shows a message and yields an empty result rather than null.
                    if (int.TryParse(suchbegriff.ToString().Trim(), out nummer))
                    {
                        return artikel.FindArtikelById(nummer);
                    }
                    TorreviaMessageBox.Show("Die Artikelnummer muss eine Zahl sein", "Ungültige Eingabe");
                    return new ArtikelSuchResult();
                case ProviderSearchField.Auslieferdatum:
                case ProviderSearchField.Bestellschluss:
                    // Both dates must be set; a range with only a start date is rejected with a
                    // message and an empty result.
                    if (zeitraum == null || !zeitraum.StartDate.HasValue || !zeitraum.EndDate.HasValue)
                    {
                        TorreviaMessageBox.Show("Sie müssen ein Startdatum und ein Enddatum für die Suche hinterlegen", "Fehlende Eingabe");
                        return new ArtikelSuchResult();
                    }
                    if (provider.SuchFelder == ProviderSearchField.Auslieferdatum)
                    {
                        return artikel.FindByAuslieferungsdatum(zeitraum.StartDate.Value, zeitraum.EndDate.Value);
                    }
                    return artikel.FindByBestellSchluß(zeitraum.StartDate.Value, zeitraum.EndDate.Value);
                // Planerartikel liefert der Lieferant nicht; die Suche ergibt eine leere Liste.
                default:
                    return new ArtikelSuchResult();
            }
        }
    }
}
