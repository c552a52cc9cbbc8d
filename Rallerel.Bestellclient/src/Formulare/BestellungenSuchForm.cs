/*
 * Shows a searchable list of orders, either open ones or delivered goods, chosen once at
 * construction, with item details, change-amount, delete, print and export actions. A search
 * provider's BeginSearch fetches the first page of up to MaxRecordCount records on the overlay
 * worker and binds it to the browser grid. If the total is larger, a second BackgroundWorker
 * fetches the following pages one after another and appends them to the same list. The two workers
 * share SuchProviderArguments, CurrentStartIndex and the generation counters, which keep pages of
 * an earlier search out of the current list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Rallerel.Bestellclient.App.Shared.WindowsApi;
using Rallerel.Bestellclient.Funktionen;
using Rallerel.Bestellclient.App.Shared;
using Rallerel.Bestellclient.App.Shared.Formulare;
using Rallerel.Bestellclient.App.Shared.Lieferanten;
using Rallerel.Bestellclient.App.Shared.Orm;
using Rallerel.Bestellclient.App.Shared.Suche;
using DevExpress.XtraPrinting;

namespace Rallerel.Bestellclient.Formulare
{
    public partial class BestellungenSuchForm : XtraForm, IModuleForm
    {
        /// <summary>
        /// Page size for every fetch, the first page and each page loaded afterwards.
        /// </summary>
        private const int MaxRecordCount = 300;



        /// <summary>
        /// Default only; the setter of OffeneBestellungen is not run for this initial value.
        /// </summary>
        private bool _OffeneBestellungen = true;
        /// <summary>
        /// Offset of the next page the background loader fetches; written on the UI thread and read
        /// in asyncBackgroundLoader_DoWork.
        /// </summary>
        private int _CurrentStartIndex = 0;
        /// <summary>
        /// Incremented once per started search, so each search has its own number.
        /// </summary>
        private int _SuchGeneration = 0;
        /// <summary>
        /// Search number the running background loader was started for; compared with
        /// _SuchGeneration when a page arrives.
        /// </summary>
        private int _LoaderGeneration = 0;
        /// <summary>
        /// Set when a new search needs the background loader while it is still busy with a page of
        /// an older search.
        /// </summary>
        private bool _LoaderRestart = false;

        /// <summary>
        /// Keeps the field default of true for OffeneBestellungen, so the open-order providers are
        /// registered, but the setter that adjusts title, panel and menu does not run here.
        /// </summary>
        public BestellungenSuchForm()
        {
            InitializeComponent();
            RegisterSearchProvider();
        }


        /// <summary>
        /// Die Picklisten werden neu anzeigt
        /// </summary>
        public void UpdatePickupLists()
        {
            bestellungenBrowser1.UpdatePickupLists();
        }

        /// <summary>
        /// The mode is set before RegisterSearchProvider because the set of providers depends on
        /// it. Only this constructor subscribes to FocusedOrderChanged.
        /// </summary>
        public BestellungenSuchForm(bool offeneBestellungen)
        {
            InitializeComponent();
            OffeneBestellungen = offeneBestellungen;
            RegisterSearchProvider();
            bestellungenBrowser1.FocusedOrderChanged += new EventHandler(bestellungenBrowser1_FocusedOrderChanged);
        }

        /// <summary>
        /// Enables the two detail buttons only while a row is focused, then lets the host refresh
        /// its own buttons.
        /// </summary>
        void bestellungenBrowser1_FocusedOrderChanged(object sender, EventArgs e)
        {
            IOrderState orderState = bestellungenBrowser1.GetFocusedOrderState();

            if (orderState != null)
            {
                btnShowArtikelDetails.Enabled = true;
                btnViewDetails.Enabled = true;
            }
            else
            {
                btnShowArtikelDetails.Enabled = false;
                btnViewDetails.Enabled = false;
            }

            if (ButtonStatesChanged != null)
            {
                ButtonStatesChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Handelt es sich um offene Bestellungen
        /// </summary>
        public bool OffeneBestellungen
        {
            get { return _OffeneBestellungen; }
            // Changes visible state only; providers registered earlier are not replaced, so a
            // later change leaves the search fields of the old mode in place.
            set
            {
                _OffeneBestellungen = value;

                // The browser gets the inverse flag: open orders mean Ausgelieferte is false.
                bestellungenBrowser1.Ausgelieferte = !value;
                //Panel bleibt nur sichtbar solange offene Bestellungen
                pnlButtons.Visible = value;

                //Popup Menu Einträge anpassen
                if (value)
                {
                    // Changing the amount and deleting a position exist only for open orders; for
                    // delivered goods they are hidden from the context menu as well as from the
                    // side panel.
                    btnPopupMengeAendern.Visibility = BarItemVisibility.Always;
                    btnDeleteOrder.Visibility = BarItemVisibility.Always;
                }
                else
                {
                    btnPopupMengeAendern.Visibility = BarItemVisibility.Never;
                    btnDeleteOrder.Visibility = BarItemVisibility.Never;
                }

                //Titel entsprechend setzen
                if (value)
                {
                    Text = "Offene Bestellungen";
                    Icon = Icons.box_view;
                }
                else
                {
                    Text = "Gelieferte Ware";
                    Icon = Icons.package_view;
                }
            }
        }


        /// <summary>
        /// Both modes search by title, article number and order number; open orders add barcode,
        /// delivered goods add delivery note number, invoice number and a date search on the
        /// delivery note date. Each provider reports to provider_BeginSearch.
        /// </summary>
        private void RegisterSearchProvider()
        {
            if (OffeneBestellungen)
            {
                //SucheTitel
                SuchProvider provider = new SuchProvider(ProviderSearchField.Titel, ProviderType.Filter, SuchProviderTitel.Titel);
                provider.BeginSearch += new EventHandler<SucheEventArgs>(provider_BeginSearch);
                // Only the first provider of each mode is added with true.
                suchPanel1.AddSuchProvider(provider, true);
                //Suche ArtikelNr
                provider = new SuchProvider(ProviderSearchField.ArtikelNr, ProviderType.Filter, SuchProviderTitel.ArtikelNr);
                provider.BeginSearch += new EventHandler<SucheEventArgs>(provider_BeginSearch);
                suchPanel1.AddSuchProvider(provider);
                //Suche Barcode
                provider = new SuchProvider(ProviderSearchField.Barcode, ProviderType.Filter, SuchProviderTitel.Barcode);
                provider.BeginSearch += new EventHandler<SucheEventArgs>(provider_BeginSearch);
                suchPanel1.AddSuchProvider(provider);
                //Suche Auftragsnummer
                provider = new SuchProvider(ProviderSearchField.AuftragsNr, ProviderType.Filter, "Auftragsnummer");
                provider.BeginSearch += new EventHandler<SucheEventArgs>(provider_BeginSearch);
                suchPanel1.AddSuchProvider(provider);

            }
            else //Gelieferte  Bestellungen
            {
                //SucheTitel
                SuchProvider provider = new SuchProvider(ProviderSearchField.Titel, ProviderType.Filter, SuchProviderTitel.Titel);
                provider.BeginSearch += new EventHandler<SucheEventArgs>(provider_BeginSearch);
                suchPanel1.AddSuchProvider(provider, true);
                //Suche ArtikelNr
                provider = new SuchProvider(ProviderSearchField.ArtikelNr, ProviderType.Filter, SuchProviderTitel.ArtikelNr);
                provider.BeginSearch += new EventHandler<SucheEventArgs>(provider_BeginSearch);
                suchPanel1.AddSuchProvider(provider);
                //Suche Auftragsnummer
                provider = new SuchProvider(ProviderSearchField.AuftragsNr, ProviderType.Filter, "Auftragsnummer");
                provider.BeginSearch += new EventHandler<SucheEventArgs>(provider_BeginSearch);
                suchPanel1.AddSuchProvider(provider);
                //Suche Lieferscheinnummer
                provider = new SuchProvider(ProviderSearchField.Lieferscheinnummer, ProviderType.Filter, "LieferscheinNr.");
                provider.BeginSearch += new EventHandler<SucheEventArgs>(provider_BeginSearch);
                suchPanel1.AddSuchProvider(provider);
                //Suche Rechnungsnummer
                provider = new SuchProvider(ProviderSearchField.Rechnungsnummer, ProviderType.Filter, "RechnungsNr.");
                provider.BeginSearch += new EventHandler<SucheEventArgs>(provider_BeginSearch);
                suchPanel1.AddSuchProvider(provider);
                //Suche Lieferscheindatum
                provider = new SuchProvider(ProviderSearchField.Lieferscheindatum, ProviderType.DateTime, "Lieferschein Datum");
                provider.BeginSearch += new EventHandler<SucheEventArgs>(provider_BeginSearch);
                suchPanel1.AddSuchProvider(provider);
            }

            //Register ContextMenu
            bestellungenBrowser1.ContextMenu = popupMenu1;

        }

        /// <summary>
        /// Builds the title as "{mode} [{Bezeichnung} = {SearchValues}]", e.g. a provider with
        /// Bezeichnung "Titel" and value "Rot" gives "Offene Bestellungen [Titel = Rot]".
        /// </summary>
        void provider_BeginSearch(object sender, SucheEventArgs e)
        {
            //Title setzen
            SuchProvider provider = sender as SuchProvider;
            string titleText = "Offene Bestellungen";
            if (!OffeneBestellungen)
            {
                titleText = "Gelieferte Ware";
            }
            Text = string.Format("{2} [{0} = {1}]", provider.Bezeichnung, e.SearchValues, titleText);

            // Stored on the form because the background loader later reads the provider and search
            // term from here rather than from an argument.
            SuchProviderArguments = new ProviderArguments(provider, e.SearchValues);
            // A new generation marks any page the background loader is still fetching as belonging
            // to an older search.
            _SuchGeneration++;
            // Clears a restart request of an earlier search; the new first page sets it again only
            // if it needs more pages while the loader is busy.
            _LoaderRestart = false;
            overlayBackgroundWorker1.RunWorkerAsync(SuchProviderArguments);
        }

        public ProviderArguments SuchProviderArguments
        {
            get { return _SuchProviderArguments; }
            set { _SuchProviderArguments = value; }
        }
        ProviderArguments _SuchProviderArguments;


        /// <summary>
        /// Runs off the UI thread and always fetches from index 0; further pages come from the
        /// background loader.
        /// </summary>
        void overlayBackgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            ProviderArguments args = e.Argument as ProviderArguments;
            //Wir holen erst die ersten Einträge
            if (OffeneBestellungen)
            {
                e.Result = Bestellungen.SucheOffeneBestellungen(args.Provider, args.Suchbegriff, 0, MaxRecordCount);
            }
            else
            {
                e.Result = Bestellungen.SucheAbgeschlosseneBestellungen(args.Provider, args.Suchbegriff, 0, MaxRecordCount);
            }
        }

        /// <summary>
        /// On an error or a result of another type nothing changes, and the grid and buttons keep
        /// the previous search's state.
        /// </summary>
        void overlayBackgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null && e.Result != null && e.Result is PagedResult<IOrderState> )
            {
                //Datasource neu setzen
                bestellungenBrowser1.Datasource = e.Result as PagedResult<IOrderState>;

                //Buttons aktualisiern
                if (bestellungenBrowser1.Datasource.DataRecords.Count > 0)
                {
                    btnMengeAendern.Enabled = true;
                    btnPositionLoeschen.Enabled = true;
                    btnPopupMengeAendern.Enabled = true;
                    btnDeleteOrder.Enabled = true;
                }
                else
                {
                    btnMengeAendern.Enabled = false;
                    btnPositionLoeschen.Enabled = false;
                    btnPopupMengeAendern.Enabled = false;
                    btnDeleteOrder.Enabled = false;
                }

                // Starts the page loader when the first page is incomplete, e.g. StartIndex 0, 300
                // records and a total of 750: 0 + 300 < 750.
                if (bestellungenBrowser1.Datasource.StartIndex + bestellungenBrowser1.Datasource.DataRecords.Count < bestellungenBrowser1.Datasource.TotalRecordCount)
                {
                    StartBackgroundAsyncLoader();
                }
            }
        }

        /// <summary>
        /// Reads CurrentStartIndex and SuchProviderArguments from the form, so both must be set
        /// before RunWorkerAsync. Cancellation is checked only after the page has been fetched.
        /// </summary>
        void asyncBackgroundLoader_DoWork(object sender, DoWorkEventArgs e)
        {
            if (OffeneBestellungen)
            {
                e.Result = Bestellungen.SucheOffeneBestellungen(SuchProviderArguments.Provider, SuchProviderArguments.Suchbegriff, CurrentStartIndex, MaxRecordCount);
            }
            else
            {
                e.Result = Bestellungen.SucheAbgeschlosseneBestellungen(SuchProviderArguments.Provider, SuchProviderArguments.Suchbegriff, CurrentStartIndex, MaxRecordCount);
            }

            if (asyncBackgroundLoader.CancellationPending)
            {
                // With Cancel set, the completed handler sees Cancelled and drops the fetched
                // page.
                e.Cancel = true;
            }
        }

        public int CurrentStartIndex
        {
            get { return _CurrentStartIndex; }
            set { _CurrentStartIndex = value; }
        }

        /// <summary>
        /// Does nothing without a bound list or search arguments.
        /// </summary>
        void StartBackgroundAsyncLoader()
        {
            if (bestellungenBrowser1.Datasource != null && SuchProviderArguments != null)
            {
                // A BackgroundWorker cannot be started while busy, so the start is deferred to
                // asyncBackgroundLoader_RunWorkerCompleted.
                if (asyncBackgroundLoader.IsBusy)
                {
                    // The running page belongs to an earlier search; the loader is started again
                    // from its completed handler.
                    _LoaderRestart = true;
                    return;
                }
                // Ties this run, and the pages that follow it, to the current search.
                _LoaderGeneration = _SuchGeneration;
                // The first page starts at 0, so its record count is the offset of the next page,
                // e.g. 300.
                CurrentStartIndex = bestellungenBrowser1.Datasource.DataRecords.Count;
                asyncDataLoader1.Index = CurrentStartIndex;
                asyncDataLoader1.Total = bestellungenBrowser1.Datasource.TotalRecordCount;
                asyncBackgroundLoader.RunWorkerAsync();
                asyncDataLoader1.Visible = true;
            }
        }

        /// <summary>
        /// Runs on the UI thread after each page; IsBusy is already false here, which lets this
        /// handler start the same worker again.
        /// </summary>
        void asyncBackgroundLoader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A new search began after this loader was started, so its page is discarded.
            if (_LoaderGeneration != _SuchGeneration)
            {
                // Page of an earlier search, it is not added to the current list.
                asyncDataLoader1.Visible = false;
                if (_LoaderRestart)
                {
                    _LoaderRestart = false;
                    // Restarts for the current search, whose first page is already bound.
                    StartBackgroundAsyncLoader();
                }
                return;
            }
            if (!e.Cancelled)
            {
                if (e.Error == null && e.Result != null && e.Result is PagedResult<IOrderState>)
                {
                    PagedResult<IOrderState> result = e.Result as PagedResult<IOrderState>;
                    // Continues the progress display from the page just received, e.g. StartIndex
                    // 300 with 300 records shows 600 of 750.
                    asyncDataLoader1.Index = result.StartIndex + result.DataRecords.Count;
                    asyncDataLoader1.Total = result.TotalRecordCount;
                    // Appends to the list the grid is bound to; RefreshDataSource makes the grid
                    // show the new rows.
                    bestellungenBrowser1.Datasource.DataRecords.AddRange(result.DataRecords);
                    bestellungenBrowser1.RefreshDataSource();
                    CurrentStartIndex = result.StartIndex + result.DataRecords.Count;
                    // With a total of 750 the pages start at 0, 300 and 600; the last one has 150
                    // records, 600 + 150 is not below 750, and loading stops.
                    if (result.StartIndex + result.DataRecords.Count < result.TotalRecordCount)
                    {
                        // Reuses the stored search arguments and the CurrentStartIndex just
                        // advanced, without a new generation.
                        asyncBackgroundLoader.RunWorkerAsync();
                    }
                    else
                    {
                        asyncDataLoader1.Visible = false;
                    }
                }
                else
                {
                    asyncDataLoader1.Visible = false;
                }
            }
            else
            {
                asyncDataLoader1.Visible = false;
            }
        }


        /// <summary>
        /// Requests cancellation only; the page being fetched still completes and is then dropped.
        /// </summary>
        void asyncDataLoader1_Abbruch(object sender, EventArgs e)
        {
            if (asyncBackgroundLoader.IsBusy)
            {
                asyncBackgroundLoader.CancelAsync();
            }
        }





        #region IModuleForm Member

        /// <summary>
        /// Print, print preview and export are supported; save, save as and import are not and have
        /// empty bodies below.
        /// </summary>
        public bool SupportsPrint
        {
            get { return true; }
        }

        public bool SupportsSave
        {
            get { return false; }
        }

        public bool SupportsSaveAs
        {
            get { return false; }
        }

        public bool SupportsExport
        {
            get { return true; }
        }

        public bool SupportsImport
        {
            get { return false; }
        }

        public bool SupportsPrintPreview
        {
            get { return true; }
        }

        /// <summary>
        /// True exactly when a row is focused in the grid.
        /// </summary>
        public bool SupportsShowArtikelDetails
        {
            get
            {
                IOrderState focusedOrder = bestellungenBrowser1.GetFocusedOrderState();
                if (focusedOrder != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public void ShowArtikelDetails()
        {
            IOrderState focusedOrder = bestellungenBrowser1.GetFocusedOrderState();
            if (focusedOrder != null)
            {
                // Opens the details of the article of the focused row.
                Funktionen.ArtikelSuche.ShowArtikelDetails(focusedOrder.ArtikelId);
            }
        }


        /// <summary>
        /// The browser prints with the main form's printing system, set to A4 before each call; the
        /// two methods differ only in the flag passed to PrintView.
        /// </summary>
        public void Print()
        {
            bestellungenBrowser1.DxPrintingSystem = Program.MainForm.DxPrintingSystem;
            Program.MainForm.DxPrintingSystem.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            bestellungenBrowser1.PrintView(false);
        }

        public void PrintPreview()
        {
            bestellungenBrowser1.DxPrintingSystem = Program.MainForm.DxPrintingSystem;
            Program.MainForm.DxPrintingSystem.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            bestellungenBrowser1.PrintView(true);
        }

        public void Save()
        {
            //nichts
        }

        public void SaveAs()
        {
            //nichts
        }

        public void Export()
        {
            bestellungenBrowser1.ExportView();
        }

        public void Import()
        {
            //nichts
        }

        /// <summary>
        /// No undo support: always null, and assigned values are ignored.
        /// </summary>
        public Rallerel.Bestellclient.App.Shared.Undo.IUndoHandler UndoManager
        {
            get
            {
                return null;
            }
            set
            {
                //nichts
            }
        }

        /// <summary>
        /// Raised in this class only when the grid focus changes.
        /// </summary>
        public event EventHandler ButtonStatesChanged;

        #endregion

        /// <summary>
        /// Menge einer offenen Bestellung ändern
        /// </summary>
        private void btnMengeAendern_Click(object sender, EventArgs e)
        {
            IOrderState state = bestellungenBrowser1.GetFocusedOrderState();
            // Needs a focused row and a current supplier, whose web service carries the change;
            // otherwise the click does nothing.
            if (state != null && LieferantenManager.Instance.CurrentLieferant != null)
            {
                MengeAendernDialog dlg = new MengeAendernDialog();
                // The dialog starts with the current amount.
                dlg.Menge = state.Bestellmenge;
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    int menge = dlg.Menge;

                    // The order is identified by order number, customer, branch and article.
                    if (LieferantenManager.Instance.CurrentLieferant.WebService.Bestellungen.UpdateOrder(state.AuftragsNummer, state.KundenId, state.FilialId, state.ArtikelId, menge))
                    {
                        // On success the local row is updated and redrawn instead of searching
                        // again.
                        state.Bestellmenge = menge;
                        bestellungenBrowser1.RefreshDataSource();
                        TorreviaMessageBox.Show("Ihre Bestellung wurde erfolgreich geändert");
                    }
                    else
                    {
                        TorreviaMessageBox.Show("Ihre Bestellung konnte nicht geändert werden. Das Ändern dieser Bestellung ist nicht mehr erlaubt.");
                    }
                }
            }
        }

        /// <summary>
        /// Position einer offenen Bestellung löschen
        /// </summary>
        private void btnPositionLoeschen_Click(object sender, EventArgs e)
        {
            IOrderState state = bestellungenBrowser1.GetFocusedOrderState();
            if (state != null && LieferantenManager.Instance.CurrentLieferant != null)
            {
                // Asks for confirmation showing article and amount; only Yes continues.
                if (TorreviaMessageBox.Show(string.Format("Wollen Sie die gewählte Bestellung (Artikel {0}, Menge {1}) wirklich löschen?", state.Bezeichnung, state.Bestellmenge), "", "Löschbestätigung", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (LieferantenManager.Instance.CurrentLieferant.WebService.Bestellungen.DeleteOrder(state.AuftragsNummer, state.KundenId, state.FilialId, state.ArtikelId))
                    {
                        // On success the row is removed from the bound list, so the grid no longer
                        // shows it without a new search.
                        bestellungenBrowser1.Datasource.DataRecords.Remove(state);
                        bestellungenBrowser1.RefreshDataSource();
                        TorreviaMessageBox.Show("Ihre Bestellung wurde erfolgreich gelöscht");
                    }
                    else
                    {
                        TorreviaMessageBox.Show("Ihre Bestellung konnte nicht gelöscht werden. Das Ändern dieser Bestellung ist nicht mehr erlaubt.");
                    }
                }
            }
        }

        private void BestellungenSuchForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stores the grid layout on every close.
            bestellungenBrowser1.SaveLayout();
        }

        private void btnShowArtikelDetails_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowArtikelDetails();
        }

        private void btnExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Export();
        }

        private void btnDeleteOrder_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The popup items reuse the panel button handlers, which ignore sender and event
            // arguments.
            btnPositionLoeschen_Click(this, e);
        }

        private void btnPopupMengeAendern_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            btnMengeAendern_Click(this, e);
        }

        private void btnViewDetails_Click(object sender, EventArgs e)
        {
            ShowArtikelDetails();
        }


    }
}
