/*
 * Opens the order-entry MDI form and sends its orders through the current supplier's web service,
 * showing a modal background-worker dialog for each long-running step. The OpenBestellerfassung
 * overloads all lead to the one taking an article list, a planer id and a caption, which may let
 * the user narrow the branch addresses before showing the form. SendOrder packs orders, articles
 * and addresses into SendOrderArguments, lets wkDlg_DoWork turn each service answer into
 * booking-log entries, then picks the follow-up dialog and fills a SendOrderResponse for the
 * caller. The search methods check the login, then dispatch on the provider's search field to the
 * matching web-service query for open or completed orders. Web access goes through
 * LieferantenManager.Instance.CurrentLieferant, which is looked up again at each use rather than
 * stored.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Rallerel.Bestellclient.App.Shared;
using Rallerel.Bestellclient.App.Shared.Lieferanten;
using Rallerel.Bestellclient.App.Shared.Orm;
using Rallerel.Bestellclient.App.Shared.Settings;
using Rallerel.Bestellclient.App.Shared.StatusBackgroundOverlay;
using Rallerel.Bestellclient.App.Shared.Suche;
using Rallerel.Bestellclient.App.Shared.WindowsApi;
using Rallerel.Bestellclient.Formulare;

#endregion

namespace Rallerel.Bestellclient.Funktionen
{
    /// <summary>
    /// Stateless static class; the only shared state it touches is the LieferantenManager singleton
    /// and UserSettings.CurrentUserSettings.
    /// </summary>
    public static class Bestellungen
    {
        #region Methods

        /// <summary>
        /// Einstiegspunkt für das Bestellformular 
        /// </summary>
        public static void OpenBestellerfassung(int planerId)
        {
            // Builds the default caption from the id, e.g. planerId 7 gives "Einkaufsplaner [
            // Planernummer = 7]", the same text the list-based overload uses for a non-zero id.
            OpenBestellerfassung(planerId, "Einkaufsplaner [ Planernummer = " + planerId + "]");
        }

        /// <summary>
        /// Einstiegspunkt für das Bestellformular 
        /// </summary>
        public static void OpenBestellerfassung(int planerId, string bezeichnung)
        {
            ArtikelSuchResult suchResult = null;
            using (var wkDlg = new BackgroundWorkerDialog())
            {
                wkDlg.Properties.ProgresBarType = ProgresBarType.Marquee;
                wkDlg.Properties.StatusText = "Planerartikel werden geladen";
                wkDlg.DoWork += WaitDialog_DoWork;
                // ShowDialogAsync hands planerId to the DoWork handler as e.Argument and returns
                // its e.Result as object; the direct cast lets null through but throws if the
                // worker returns another type.
                suchResult = (ArtikelSuchResult)wkDlg.ShowDialogAsync(planerId);
            }
            // A null result and an empty article list both lead to the message box, so the form is
            // never opened without articles on this path.
            if (suchResult != null && suchResult.Artikel.Count > 0)
            {
                OpenBestellerfassung(suchResult.Artikel, planerId, bezeichnung);
            }
            else
            {
                TorreviaMessageBox.Show("Es konnten keine Artikel für den angegebenen Planer geladen werden", "Keine Artikel verfügbar");
            }
        }

        private static void WaitDialog_DoWork(object sender, DoWorkEventArgs e)
        {
            int planerId = (int)e.Argument;
            e.Result = null;
        }

        /// <summary>
        /// Einstiegspunkt für das Bestellformular 
        /// </summary>
        public static void OpenBestellerfassung(List<IArtikel> artikel, int planerId)
        {
            // Planer id 0 stands for an entry without planer and gets the plain caption; any other
            // id gets the planer caption, e.g. 12 gives "Einkaufsplaner [ Planernummer = 12]".
            if (planerId == 0)
            {
                OpenBestellerfassung(artikel, planerId, "Bestellerfassung");
            }
            else
            {
                OpenBestellerfassung(artikel, planerId, "Einkaufsplaner [ Planernummer = " + planerId + "]");
            }
        }

        /// <summary>
        /// Einstiegspunkt für das Bestellformular 
        /// </summary>
        public static void OpenBestellerfassung(List<IArtikel> artikel, int planerId, string bezeichnung)
        {
            bool showForm = true;

            // The customer's branch addresses are fetched from the web service each time the form
            // is opened; they become the form's KundenAdressen.
            var filialen = LieferantenManager.Instance.CurrentLieferant.WebService.Kundendaten.GetKundendaten();
            // The selection wizard appears only with more than one address and the user setting
            // switched on; a single address, or the setting off, passes the full list straight to
            // the form.
            if (filialen.Count > 1)
            {
                if (UserSettings.CurrentUserSettings.BehaviorSettings.ShowAuswahlAssistent)
                {
                    using (var auswahlForm = new FormFilialAuswahl())
                    {
                        auswahlForm.Filialen = filialen;
                        // OK replaces the list with the wizard's selection; any other result
                        // cancels opening the form entirely.
                        if (auswahlForm.ShowDialog() == DialogResult.OK)
                        {
                            filialen = auswahlForm.Filialen;
                        }
                        else
                        {
                            showForm = false;
                        }
                    }
                }
            }
            if (showForm)
            {
                // The form is shown non-modal as an MDI child of Program.MainForm, so this method
                // returns at once and the form lives on until the user closes it.
                var mdiForm = new BestellerfassungForm();
                mdiForm.Text = bezeichnung;
                mdiForm.MdiParent = Program.MainForm;
                mdiForm.PlanerId = planerId;
                mdiForm.Artikel = artikel;
                mdiForm.KundenAdressen = filialen;
                mdiForm.Show();
            }
        }

        /// <summary>
        /// Übertrage eine Liste von Bestellungen.
        /// </summary>
        public static SendOrderResponse SendOrder(IBestellung[] Bestellungen, List<IArtikel> artikel, List<IKundendaten> kundenAdressen)
        {
            // The defaults (all flags false, empty log) are what callers get back when the user is
            // not logged in or the worker produced no result.
            SendOrderResponse response = new SendOrderResponse();

            // The login is checked once before the dialog opens; the worker checks
            // CurrentLieferant again for every order.
            if (LieferantenManager.Instance.CurrentLieferant != null && LieferantenManager.Instance.CurrentLieferant.WebService.IsLoggedIn)
            {
                using (var wkDlg = new BackgroundWorkerDialog())
                {
                    // Percent mode matches the ReportProgress calls made per order in
                    // wkDlg_DoWork.
                    wkDlg.Properties.ProgresBarType = ProgresBarType.Percent;
                    wkDlg.Properties.StatusText = "Die Bestellungen werden übertragen";
                    wkDlg.DoWork += wkDlg_DoWork;

                    SendOrderArguments args = new SendOrderArguments(Bestellungen, artikel, kundenAdressen);

                    var result = wkDlg.ShowDialogAsync(args);

                    if (result != null)
                    {
                        // A list result means the worker ran through all orders; SuccessFull is
                        // then true even if single positions failed, and the failures are visible
                        // only in Protokoll.
                        if (result is List<BuchungsProtokollEintrag>)
                        {
                            response.SuccessFull = true;
                            List<BuchungsProtokollEintrag> protokoll = result as List<BuchungsProtokollEintrag>;
                            response.Protokoll = protokoll;

                            // The plain success message is shown only when the helper finds no
                            // errors and finds successful orders; any other mix, including a log
                            // with nothing booked, opens the error log dialog instead.
                            if (!BuchungsProtokollEintragListHelper.ContainsErrors(protokoll) && BuchungsProtokollEintragListHelper.ContainsSuccessfullOrders(protokoll))
                            {
                                TorreviaMessageBox.Show("Ihre Bestellung wurde erfolgreich übertragen", "Übertragung erfolgreich");
                            }
                            else
                            {
                                using (BestellungFehlerprotokoll protokollForm = new BestellungFehlerprotokoll())
                                {
                                    // The dialog gets the log after RemoveEmptyValues, while
                                    // response.Protokoll keeps the full list for the caller, e.g.
                                    // for printing.
                                    protokollForm.DataSource = BuchungsProtokollEintragListHelper.RemoveEmptyValues(response.Protokoll);

                                    // Only the first order's PlanerId decides; for planer orders
                                    // the user may not remove the successfully sent entries.
                                    if (Bestellungen[0].PlanerId > 0)
                                    {
                                        protokollForm.CanRemoveOkEintraege = false;
                                    }

                                    protokollForm.ShowDialog();
                                    // The user's choice in the log dialog is handed to the caller,
                                    // which must do the removal itself; after the plain success
                                    // message this flag stays false.
                                    response.RemoveSubmited = protokollForm.RemoveGesendete;
                                }
                            }

                            // Short-circuit order matters: with automatic receipt printing on, the
                            // Yes/No question is never asked.
                            if (UserSettings.CurrentUserSettings.BehaviorSettings.AutomatischerQuittungsDruck ||
                                TorreviaMessageBox.Show("Möchten Sie das Buchungsprotokoll jetzt ausdrucken?", "", "Protokoll drucken?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                // Only the flag is set; the actual printing is left to the caller.
                                response.PrintOrder = true;
                            }
                        }
                        else
                        {
                            response.SuccessFull = false;
                        }
                    }
                }
            }
            else
            {
                // Not logged in: the login message appears and the default, unsuccessful response
                // is returned.
                DefaultMessages.ShowAnmeldungErfoderlichDialog();
            }

            return response;
        }

        /// <summary>
        /// Runs on the dialog's worker thread, sends the orders one by one and builds one log entry
        /// per answered position, or per ordered position when there is no answer or no supplier.
        /// </summary>
        private static void wkDlg_DoWork(object sender, DoWorkEventArgs e)
        {
            // The sender is the dialog itself; it is needed for ReportProgress.
            BackgroundWorkerDialog wkDlg = sender as BackgroundWorkerDialog;
            // Any other argument type leaves e.Result unset, so SendOrder sees a null result and
            // returns the default response.
            if (e.Argument is SendOrderArguments)
            {
                SendOrderArguments args = e.Argument as SendOrderArguments;

                double currProgress = 0;
                // Count is a double so the percentage below is computed in floating point and not
                // cut to zero by integer division.
                double count = args.Bestellungen.Length;
                List<BuchungsProtokollEintrag> protokoll = new List<BuchungsProtokollEintrag>();

                foreach (var bestellung in args.Bestellungen)
                {
                    // Checked for every order; without a current supplier nothing is sent and each
                    // position is logged with the login reason.
                    if (LieferantenManager.Instance.CurrentLieferant != null)
                    {
                        IBestellungAntwort bestellungAntwort = LieferantenManager.Instance.CurrentLieferant.WebService.Bestellungen.SendeBestellung(bestellung);
                        // A null answer counts as no reply: each ordered position is logged with 0
                        // booked and the full ordered quantity.
                        if (bestellungAntwort != null)
                        {
                            // Entries follow the supplier's answer positions, so their count may
                            // differ from the number of ordered positions.
                            foreach (IBestellPositionenAntwort antwortPosition in bestellungAntwort.AntwortPositionen)
                            {
                                BuchungsProtokollEintrag protokollEintrag = new BuchungsProtokollEintrag();
                                protokollEintrag.AuftragsNr = antwortPosition.AuftragsNr;
                                protokollEintrag.ArtikelId = antwortPosition.ArtikelId;
                                protokollEintrag.KundenId = bestellung.KundenId;
                                protokollEintrag.FilialId = bestellung.FilialId;
                                protokollEintrag.Fehlergrund = antwortPosition.FehlerText;
                                protokollEintrag.GebuchteMenge = antwortPosition.GebuchteMenge;
                                // Article title and address name are looked up in the lists that
                                // the caller passed to SendOrder, by ArtikelId and by customer and
                                // branch id.
                                protokollEintrag.Bezeichnung = IArtikelListHelper.FindArtikel(args.Artikel, antwortPosition.ArtikelId).Titel;
                                protokollEintrag.AdressenName = IKundendatenListHelper.FindAdresse(args.Kundendaten, bestellung.KundenId, bestellung.FilialId).Bezeichnung;

                                // The ordered quantity comes from the first order position with
                                // the same ArtikelId; if none matches, BestellteMenge keeps its
                                // default.
                                foreach (IBestellPosition orderPosition in bestellung.Positionen)
                                {
                                    if (orderPosition.ArtikelId == antwortPosition.ArtikelId)
                                    {
                                        protokollEintrag.BestellteMenge = orderPosition.Menge;
                                        break;
                                    }
                                }

                                protokoll.Add(protokollEintrag);
                            }
                        }
                        else
                        {
                            foreach (IBestellPosition orderPosition in bestellung.Positionen)
                            {
                                BuchungsProtokollEintrag protokollEintrag = new BuchungsProtokollEintrag();
                                protokollEintrag.ArtikelId = orderPosition.ArtikelId;
                                protokollEintrag.KundenId = bestellung.KundenId;
                                protokollEintrag.FilialId = bestellung.FilialId;
                                protokollEintrag.Fehlergrund = "Keine Antwort von der Gegenstelle";
                                protokollEintrag.GebuchteMenge = 0;
                                protokollEintrag.BestellteMenge = orderPosition.Menge;
                                protokollEintrag.Bezeichnung = IArtikelListHelper.FindArtikel(args.Artikel, orderPosition.ArtikelId).Titel;
                                protokollEintrag.AdressenName = IKundendatenListHelper.FindAdresse(args.Kundendaten, bestellung.KundenId, bestellung.FilialId).Bezeichnung;

                                protokoll.Add(protokollEintrag);
                            }
                        }
                    }
                    else
                    {
                        // Same entry layout as the no-reply case, only with the login message as
                        // reason.
                        foreach (IBestellPosition orderPosition in bestellung.Positionen)
                        {
                            BuchungsProtokollEintrag protokollEintrag = new BuchungsProtokollEintrag();
                            protokollEintrag.ArtikelId = orderPosition.ArtikelId;
                            protokollEintrag.KundenId = bestellung.KundenId;
                            protokollEintrag.FilialId = bestellung.FilialId;
                            protokollEintrag.Fehlergrund = "Anmeldung erforderlich!";
                            protokollEintrag.GebuchteMenge = 0;
                            protokollEintrag.BestellteMenge = orderPosition.Menge;
                            protokollEintrag.Bezeichnung = IArtikelListHelper.FindArtikel(args.Artikel, orderPosition.ArtikelId).Titel;
                            protokollEintrag.AdressenName = IKundendatenListHelper.FindAdresse(args.Kundendaten, bestellung.KundenId, bestellung.FilialId).Bezeichnung;

                            protokoll.Add(protokollEintrag);
                        }
                    }

                    // Progress is reported once per order and truncated, e.g. with 3 orders: 33.3
                    // gives 33, 66.7 gives 66, then 100.
                    currProgress++;
                    double percent = ((currProgress * 100) / count);

                    wkDlg.ReportProgress((int)percent);
                }

                // Set only after the loop, so the log lists entries in order sequence and, within
                // an order, in answer or position sequence.
                e.Result = protokoll;
            }
        }

        /// <summary>
        /// Builds one request per address listing every article with quantity 0, e.g. 2 addresses
        /// and 3 articles give 2 requests of 3 positions, and runs them through the dialog; returns
        /// an empty list, never null, when no list comes back.
        /// </summary>
        public static List<IBestellmengenAnfrage> GetBestellmengen(List<IArtikel> artikelListe, List<IKundendaten> kundendaten, int planerId)
        {
            List<IBestellmengenAnfrage> result = new List<IBestellmengenAnfrage>();

            using (BackgroundWorkerDialog wkDlg = new BackgroundWorkerDialog())
            {
                wkDlg.Properties.ProgresBarType = ProgresBarType.Percent;
                wkDlg.Properties.StatusText = "Bestellte Mengen werden geladen.";
                wkDlg.DoWork += GetBestellmengenDialog_DoWork;

                List<IBestellmengenAnfrage> anfragen = new List<IBestellmengenAnfrage>();

                foreach (var adresse in kundendaten)
                {
                    IBestellmengenAnfrage anfrage = new DefaultBestellmengenAnfrage();
                    anfrage.KundenId = adresse.KundenId;
                    anfrage.FilialId = adresse.FilialId;
                    anfrage.PlanerId = planerId;

                    foreach (IArtikel artikel in artikelListe)
                    {
                        IBestellmengenAnfragePosition anfragePosition = new DefaultBestellmengenAnfragePosition();
                        // The request position's ArtikelId is filled from the article's
                        // Artikelnummer.
                        anfragePosition.ArtikelId = artikel.Artikelnummer;
                        anfragePosition.Menge = 0;

                        anfrage.MengenPositionen.Add(anfragePosition);
                    }

                    anfragen.Add(anfrage);
                }

                var dlgResult = wkDlg.ShowDialogAsync(anfragen);

                // A null or differently typed dialog result leaves the empty list created above.
                if (dlgResult is List<IBestellmengenAnfrage>)
                {
                    result = dlgResult as List<IBestellmengenAnfrage>;
                }
            }

            return result;
        }

        /// <summary>
        /// Worker for GetBestellmengen; it reports progress once per request and always sets a list
        /// as result.
        /// </summary>
        private static void GetBestellmengenDialog_DoWork(object sender, DoWorkEventArgs e)
        {
            List<IBestellmengenAnfrage> result = new List<IBestellmengenAnfrage>();
            BackgroundWorkerDialog wkDlg = sender as BackgroundWorkerDialog;
            // Any other argument type skips the loop, and the worker returns an empty list.
            List<IBestellmengenAnfrage> anfrage = e.Argument as List<IBestellmengenAnfrage>;
            if (anfrage != null)
            {

                double progress = 0;
                foreach (IBestellmengenAnfrage anfrageKdFil in anfrage)
                {
                    IBestellmengenAnfrage antwort = null;

                    if (antwort != null)
                    {
                        result.Add(antwort);
                    }

                    progress += 1;
                    // Progress per address request, e.g. 4 requests give 25, 50, 75, 100.
                    double percent = ((progress * 100) / anfrage.Count);

                    wkDlg.ReportProgress((int)percent);
                }
            }

            e.Result = result;
        }

        /// <summary>
        /// Returns null after the login message when the user is not logged in, so callers must
        /// handle null as well as an empty page.
        /// </summary>
        public static PagedResult<IOrderState> SucheAbgeschlosseneBestellungen(SuchProvider provider, object suchbegriff, int start, int recordCount)
        {
            if (LieferantenManager.Instance.CurrentLieferant != null && LieferantenManager.Instance.CurrentLieferant.WebService.IsLoggedIn)
            {
                return DispatchAbgeschlosseneBestellungenSuchProvider(provider, suchbegriff, start, recordCount); ;
            }
            else
            {
                DefaultMessages.ShowAnmeldungErfoderlichDialog();
                return null;
            }
        }

        /// <summary>
        /// Same login check as the completed-order search; a null return means not logged in.
        /// </summary>
        public static PagedResult<IOrderState> SucheOffeneBestellungen(SuchProvider provider, object suchbegriff, int start, int recordCount)
        {
            if (LieferantenManager.Instance.CurrentLieferant != null && LieferantenManager.Instance.CurrentLieferant.WebService.IsLoggedIn)
            {
                return DispatchSuchProvider(provider, suchbegriff, start, recordCount); ;
            }
            else
            {
                DefaultMessages.ShowAnmeldungErfoderlichDialog();
                return null;
            }
        }

        private static PagedResult<IOrderState> DispatchAbgeschlosseneBestellungenSuchProvider(SuchProvider provider, object suchbegriff, int start, int recordCount)
        {
            PagedResult<IOrderState> result = null;

            // The minimum length is checked on the ToString text; a short term gives an empty page
            // plus a message, not null.
            if (suchbegriff.ToString().Length < 3)
            {
                result = new PagedResult<IOrderState>();
                TorreviaMessageBox.Show("Bitte geben Sie mindestens 3 Zeichen als Suchbegriff an!", "Eingabe zu kurz");
            }
            else
            {
                // Each supported search field maps to one web-service query for completed orders,
                // passing the term as text and the paging values unchanged.
                switch (provider.SuchFelder)
                {
                    case ProviderSearchField.Titel:
                        result = LieferantenManager.Instance.CurrentLieferant.WebService.Bestellungen.GetFertigeNachdispoBestellungenByTitel(suchbegriff.ToString(), start, recordCount);
                        break;
                    case ProviderSearchField.Lieferschein:
                        result = LieferantenManager.Instance.CurrentLieferant.WebService.Bestellungen.GetFertigeNachdispoBestellungenByLieferscheinNr(suchbegriff.ToString(), start, recordCount);
                        break;
                    case ProviderSearchField.Rechnung:
                        result = LieferantenManager.Instance.CurrentLieferant.WebService.Bestellungen.GetFertigeNachdispoBestellungenByRechnungsNr(suchbegriff.ToString(), start, recordCount);
                        break;
                    case ProviderSearchField.Artikelnummer:
                        result = LieferantenManager.Instance.CurrentLieferant.WebService.Bestellungen.GetFertigeNachdispoBestellungenByArtikelNr(suchbegriff.ToString(), start, recordCount);
                        break;
                    case ProviderSearchField.Auftragsnummer:
                        result = LieferantenManager.Instance.CurrentLieferant.WebService.Bestellungen.GetFertigeNachdispoBestellungenByAuftragsNr(suchbegriff.ToString(), start, recordCount);
                        break;
                    // The date query runs only for a DateRange with both dates set; with a missing
                    // date the user is told, and for a non-DateRange term nothing is shown; in
                    // both cases the result stays null.
                    case ProviderSearchField.Lieferdatum:
                        if (suchbegriff is DateRange)
                        {
                            DateRange range = suchbegriff as DateRange;
                            if (range.StartDate.HasValue && range.EndDate.HasValue)
                            {
                                result = LieferantenManager.Instance.CurrentLieferant.WebService.Bestellungen.GetFertigeNachdispoBestellungenByLieferdatum(suchbegriff.ToString(), start, recordCount);
                            }
                            else
                            {
                                TorreviaMessageBox.Show("Sie müssen ein Startdatum und ein Enddatum für die Suche hinterlegen", "Fehlende Eingabe");
                            }

                        }
                        break;
                    // Fields this search does not support return an empty page rather than null.
                    default:
                        result = new PagedResult<IOrderState>();
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Dispatch for open orders; unlike the completed-order search it has no minimum term
        /// length and supports order number and barcode instead of delivery note, invoice and
        /// delivery date.
        /// </summary>
        private static PagedResult<IOrderState> DispatchSuchProvider(SuchProvider provider, object suchbegriff, int start, int recordCount)
        {
            PagedResult<IOrderState> result = null;
            switch (provider.SuchFelder)
            {
                case ProviderSearchField.Titel:
                    result = LieferantenManager.Instance.CurrentLieferant.WebService.Bestellungen.GetOffeneNachdispoBestellungenByTitel(suchbegriff.ToString(), start, recordCount);
                    break;
                case ProviderSearchField.BestellNr:
                    result = LieferantenManager.Instance.CurrentLieferant.WebService.Bestellungen.GetOffeneNachdispoBestellungenByBestellNr(suchbegriff.ToString(), start, recordCount);
                    break;
                case ProviderSearchField.Barcode:
                    result = LieferantenManager.Instance.CurrentLieferant.WebService.Bestellungen.GetOffeneNachdispoBestellungenByBarcode(suchbegriff.ToString(), start, recordCount);
                    break;
                case ProviderSearchField.Artikelnummer:
                    result = LieferantenManager.Instance.CurrentLieferant.WebService.Bestellungen.GetOffeneNachdispoBestellungenByArtikelNr(suchbegriff.ToString(), start, recordCount);
                    break;
                case ProviderSearchField.Auftragsnummer:
                    result = LieferantenManager.Instance.CurrentLieferant.WebService.Bestellungen.GetOffeneNachdispoBestellungenByAuftragsNr(suchbegriff.ToString(), start, recordCount);
                    break;
                // Unsupported fields give an empty page, so a null result here can only come from
                // the web service.
                default:
                    result = new PagedResult<IOrderState>();
                    break;
            }

            return result;
        }

        #endregion
    }

    /// <summary>
    /// Bundles the three SendOrder inputs into the single object that ShowDialogAsync passes to the
    /// worker as e.Argument.
    /// </summary>
    public class SendOrderArguments
    {
        public SendOrderArguments()
        {
        }

        public SendOrderArguments(IBestellung[] bestellungen, List<IArtikel> artikel, List<IKundendaten> kundendaten)
        {
            Bestellungen = bestellungen;
            Artikel = artikel;
            Kundendaten = kundendaten;
        }

        #region Properties

        /// <summary>
        /// The initializers give the parameterless constructor empty collections; the
        /// three-argument constructor overwrites them, with null if null is passed.
        /// </summary>
        public IBestellung[] Bestellungen { get; set; } = new List<IBestellung>().ToArray();

        public List<IArtikel> Artikel{ get; set; } = new List<IArtikel>();

        public List<IKundendaten> Kundendaten { get; set; } = new List<IKundendaten>();

        #endregion 
    }

    /// <summary>
    /// Outcome of SendOrder that tells the caller what still has to be done after the dialogs
    /// close.
    /// </summary>
    public class SendOrderResponse
    {
        #region Properties

        /// <summary>
        /// True once the worker returned a log, even if that log contains failed positions.
        /// </summary>
        public bool SuccessFull { get; set; } = false;

        /// <summary>
        /// Set only from the error log dialog; after the plain success message it stays false.
        /// </summary>
        public bool RemoveSubmited { get; set; } = false;

        /// <summary>
        /// True when automatic receipt printing is on or the user answered Yes.
        /// </summary>
        public bool PrintOrder { get; set; } = false;

        /// <summary>
        /// Starts empty and is replaced by the worker's full log, without RemoveEmptyValues
        /// applied.
        /// </summary>
        public List<BuchungsProtokollEintrag> Protokoll { get; set; } = new List<BuchungsProtokollEintrag>();

        #endregion
    }
}
