/*
 * Searches invoices and shows them with their positions for export. A search provider in the top
 * panel starts the overlay background worker, whose completion handler fills the master invoice
 * grid. Focusing an invoice row copies that invoice's DATEV positions and detail positions into
 * the two grids on the tab control. Each grid has its own export button. Grid layouts are restored
 * from settings files on load and written back on closing. The lookup columns for label, genre and
 * product group get their lists from the current supplier's web service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Rallerel.Bestellclient.App.Shared;
using Rallerel.Bestellclient.App.Shared.Formulare;
using Rallerel.Bestellclient.App.Shared.Orm;
using Rallerel.Bestellclient.App.Shared.Rechnungen;
using Rallerel.Bestellclient.App.Shared.Settings;
using Rallerel.Bestellclient.App.Shared.Storage;
using Rallerel.Bestellclient.App.Shared.Suche;
using Rallerel.Bestellclient.App.Shared.Undo;
using Rallerel.Bestellclient.App.Shared.Lieferanten;

namespace Rallerel.Bestellclient.Formulare
{
    public partial class RechnungsExportForm : XtraForm, IModuleForm
    {
        public RechnungsExportForm()
        {
            InitializeComponent();
            SetButtonStates();
        }
        private List<Rechnung> _Rechnungen;
        /// <summary>
        /// Assigning rebinds the master grid, and null empties it. Column best-fit runs only when
        /// the user setting AutoBestFit is on.
        /// </summary>
        public List<Rechnung> Rechnungen
        {
            get { return _Rechnungen; }
            set
            {
                _Rechnungen = value;
                datevRechnungBindingSource.DataSource = value;
                if (UserSettings.CurrentUserSettings.BehaviorSettings.AutoBestFit)
                {
                    gridViewRechnungen.BestFitColumns();
                }
            }
        }

        private List<DatevRechnungsPosition> _RechnungsPositionen;
        /// <summary>
        /// Feeds the DATEV export tab. Best-fit for this grid is applied by LoadPositionen, not
        /// here.
        /// </summary>
        public List<DatevRechnungsPosition> RechnungsPositionen
        {
            get { return _RechnungsPositionen; }
            set
            {
                _RechnungsPositionen = value;
                datevRechnungsPositionBindingSource.DataSource = value;
            }
        }

        private List<RechnungsDetailPosition> _RechnungsDetailPositionen;
        public List<RechnungsDetailPosition> RechnungsDetailPositionen
        {
            get { return _RechnungsDetailPositionen; }
            set
            {
                _RechnungsDetailPositionen = value;
                rechnungsDetailPositionBindingSource.DataSource = value;
            }
        }

        /// <summary>
        /// Each focus change reloads both position grids from the newly focused invoice.
        /// </summary>
        private void gridViewRechnungen_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SetButtonStates();
            LoadPositionen();
        }
        private void SetButtonStates()
        {
        }

        /// <summary>
        /// Providers are registered first, then saved layouts restored. Lookup lists are fetched
        /// only when a supplier is selected; otherwise the lookup columns have no entries to
        /// resolve their ids against.
        /// </summary>
        private void RechnungsExportForm_Load(object sender, EventArgs e)
        {
            RegisterSearchProvider();
            LoadLayout();

            if (LieferantenManager.Instance.CurrentLieferant != null)
            {
                bindingGenre.DataSource = LieferantenManager.Instance.CurrentLieferant.WebService.Artikel.GetGenre();
                bindingLabel.DataSource = LieferantenManager.Instance.CurrentLieferant.WebService.Artikel.GetLabel();
                bindingWarengruppen.DataSource = LieferantenManager.Instance.CurrentLieferant.WebService.Artikel.GetWarengruppen();
            }

            // These replace the designer's "{0:#.##}" summary formats. With "#.##" a sum of 0
            // renders as an empty string and without a currency symbol, while "c" shows it as a
            // currency amount. Because the assignments come after LoadLayout, they take effect
            // after the restore.
            colGesamtPreis1.SummaryItem.DisplayFormat = "{0:c}";
            colEinzelPreis.SummaryItem.DisplayFormat = "{0:c}";
            colGesamtpreis.SummaryItem.DisplayFormat = "{0:c}";
            colBetrag.SummaryItem.DisplayFormat = "{0:c}";
            colErmMwSt.SummaryItem.DisplayFormat = "{0:c}";
            colNullSatz.SummaryItem.DisplayFormat = "{0:c}";
            colVollMwSt.SummaryItem.DisplayFormat = "{0:c}";
        }

        /// <summary>
        /// Each view is restored only if its file exists, so a first run keeps the designer layout.
        /// The paths are built by plain concatenation, so ApplicationSettingsDir must end with a
        /// separator for the files to land inside it.
        /// </summary>
        public void LoadLayout()
        {
            if (File.Exists(DefaultDirectories.ApplicationSettingsDir + "RechnungenMaster.view"))
            {
                gridViewRechnungen.RestoreLayoutFromXml(DefaultDirectories.ApplicationSettingsDir + "RechnungenMaster.view");
            }
            if (File.Exists(DefaultDirectories.ApplicationSettingsDir + "RechnungenPositionen.view"))
            {
                gridViewRechPositionen.RestoreLayoutFromXml(DefaultDirectories.ApplicationSettingsDir + "RechnungenPositionen.view");
            }
            if (File.Exists(DefaultDirectories.ApplicationSettingsDir + "RechnungenDatev.view"))
            {
                gridViewPositionen.RestoreLayoutFromXml(DefaultDirectories.ApplicationSettingsDir + "RechnungenDatev.view");
            }
        }
        /// <summary>
        /// Writes all three files unconditionally and overwrites earlier layouts. It is called from
        /// FormClosing.
        /// </summary>
        public void SaveLayout()
        {
            gridViewRechnungen.SaveLayoutToXml(DefaultDirectories.ApplicationSettingsDir + "RechnungenMaster.view");
            gridViewRechPositionen.SaveLayoutToXml(DefaultDirectories.ApplicationSettingsDir + "RechnungenPositionen.view");
            gridViewPositionen.SaveLayoutToXml(DefaultDirectories.ApplicationSettingsDir + "RechnungenDatev.view");
        }

        /// <summary>
        /// Both providers share one handler; the provider that raised the event tells it which
        /// field to search.
        /// </summary>
        private void RegisterSearchProvider()
        {
            SuchProvider rechNr = new SuchProvider(ProviderSearchField.Rechnungsnummer, ProviderType.Textbox, "RechnungsNr");
            rechNr.BeginSearch += provider_BeginSearch;
            suchPanel1.AddSuchProvider(rechNr, true);
            SuchProvider rechDatum = new SuchProvider(ProviderSearchField.Rechnungsdatum, ProviderType.Datetimepicker, "Rechnungsdatum");
            rechDatum.BeginSearch += provider_BeginSearch;
            suchPanel1.AddSuchProvider(rechDatum);
        }
        /// <summary>
        /// The search panel stays disabled until RunWorkerCompleted re-enables it, so no second
        /// search can start while the worker runs. All three grids are cleared first. The two
        /// position lists are cleared through their binding sources, so their backing fields keep
        /// the old lists.
        /// </summary>
        void provider_BeginSearch(object sender, SucheEventArgs e)
        {
            SuchProvider provider = sender as SuchProvider;
            Text = string.Format("Rechnungssuche [{0} = {1}]", provider.Bezeichnung, e.SearchValues);
            suchPanel1.Enabled = false;
            Rechnungen = null;
            datevRechnungsPositionBindingSource.DataSource = null;
            rechnungsDetailPositionBindingSource.DataSource = null;
            overlayBackgroundWorkerRechnungen.RunWorkerAsync(new ProviderArguments(provider, e.SearchValues));
        }


        private void btnLoadPositions_Click(object sender, EventArgs e)
        {
            LoadPositionen();

        }
        /// <summary>
        /// The row handle is converted to a data source index because sorting or filtering makes
        /// the two differ. A negative handle means no data row is focused. If the check fails, both
        /// position grids keep their previous contents, but best-fit still runs.
        /// </summary>
        private void LoadPositionen()
        {
            if (gridViewRechnungen.FocusedRowHandle >= 0
                &&
                Rechnungen.Count > gridViewRechnungen.GetDataSourceRowIndex(gridViewRechnungen.FocusedRowHandle))
            {
                RechnungsPositionen = Rechnungen[gridViewRechnungen.GetDataSourceRowIndex(gridViewRechnungen.FocusedRowHandle)].DatevPositionen;
                RechnungsDetailPositionen = Rechnungen[gridViewRechnungen.GetDataSourceRowIndex(gridViewRechnungen.FocusedRowHandle)].DetailPositionen;
            }
            if (UserSettings.CurrentUserSettings.BehaviorSettings.AutoBestFit)
            {
                gridViewPositionen.BestFitColumns();
                gridViewRechPositionen.BestFitColumns();
            }
        }
        /// <summary>
        /// Runs off the UI thread, so it only calls the search and hands the result back through
        /// e.Result without touching any control.
        /// </summary>
        private void overlayBackgroundWorkerRechnungen_DoWork(object sender, DoWorkEventArgs e)
        {
            var executeArgs = e.Argument as ProviderArguments;
            e.Result = Funktionen.Rechnungen.SucheRechnungen(executeArgs.Provider, executeArgs.Suchbegriff, 0, 300);
        }

        /// <summary>
        /// A result is applied only when there is no error and it is a PagedResult&lt;Rechnung&gt;.
        /// Otherwise the master grid stays empty as cleared in provider_BeginSearch. The search
        /// panel is re-enabled in every case.
        /// </summary>
        private void overlayBackgroundWorkerRechnungen_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null
                && e.Result != null
                && e.Result is PagedResult<Rechnung>)
            {
                var result = e.Result as PagedResult<Rechnung>;
                Rechnungen = result.DataRecords;
            }
            suchPanel1.Enabled = true;

        }

        private void btnExportDatevView_Click(object sender, EventArgs e)
        {
            ExportAuswahl.ExportGrid(gridControlPositionen);
        }
        #region Implementation of IModuleForm

        /// <summary>
        /// Every Supports flag returns false and the matching action methods are empty. Exporting
        /// happens only through the form's own buttons.
        /// </summary>
        public bool SupportsPrint
        {
            get { return false; }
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
            get { return false; }
        }

        public bool SupportsImport
        {
            get { return false; }
        }


        public bool SupportsPrintPreview
        {
            get { return false; }
        }

        public bool SupportsShowArtikelDetails
        {
            get { return false; }
        }

        public void Print()
        {
        }

        public void PrintPreview()
        {
        }

        public void Save()
        {
        }

        public void SaveAs()
        {
        }

        public void Export()
        {
        }

        public void Import()
        {
        }

        public void ShowArtikelDetails()
        {
        }

        /// <summary>
        /// Re-fetches the three lookup lists and refreshes the positions grid so its cells show the
        /// new display texts. Without a current supplier it does nothing, and the old lists stay
        /// bound.
        /// </summary>
        public void UpdatePickupLists()
        {
            if (LieferantenManager.Instance.CurrentLieferant != null)
            {
                bindingGenre.DataSource = LieferantenManager.Instance.CurrentLieferant.WebService.Artikel.GetGenre();
                bindingLabel.DataSource = LieferantenManager.Instance.CurrentLieferant.WebService.Artikel.GetLabel();
                bindingWarengruppen.DataSource = LieferantenManager.Instance.CurrentLieferant.WebService.Artikel.GetWarengruppen();

                gridControlRechPositionen.RefreshDataSource();
            }
        }

        /// <summary>
        /// No undo support: the getter returns null and assignments are ignored.
        /// </summary>
        public IUndoHandler UndoManager
        {
            get { return null; }
            set { }
        }

        private void RaiseButtonStatesChanged()
        {
            if (ButtonStatesChanged != null)
            {
                ButtonStatesChanged(this, new EventArgs());
            }
        }
        public event EventHandler ButtonStatesChanged;

        #endregion

        private void btnExportRechnungsPositionen_Click(object sender, EventArgs e)
        {
            ExportAuswahl.ExportGrid(gridControlRechPositionen);
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            ExportAuswahl.ExportGrid(gridControlRechnungen);
        }

        /// <summary>
        /// Pairs with LoadLayout in the Load handler, so column changes made by the user persist
        /// between sessions.
        /// </summary>
        private void RechnungsExportForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveLayout();
        }

    }
}
