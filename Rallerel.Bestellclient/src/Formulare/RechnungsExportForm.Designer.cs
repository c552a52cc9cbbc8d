namespace Rallerel.Bestellclient.Formulare
{
    partial class RechnungsExportForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RechnungsExportForm));
            this.suchPanel1 = new Rallerel.Bestellclient.App.Shared.Suche.SuchPanel();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.gridControlRechnungen = new DevExpress.XtraGrid.GridControl();
            this.datevRechnungBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewRechnungen = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colBelegnummer1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBelegdatum1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGesamtpreis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWaehrung1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFibunr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFaelligkeit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSkontoFaelligkeit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSkonto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNullSatz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colErmMwSt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVollMwSt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRechEmpf = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlRechPositionen = new DevExpress.XtraGrid.GridControl();
            this.rechnungsDetailPositionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewRechPositionen = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFilialId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKundenId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colArtikelId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBezeichnung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBestellmenge = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEinzelPreis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRabatt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGesamtPreis1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colLieferanschrift = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRechnungsNummer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLabelId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpLookupLabel = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bindingLabel = new System.Windows.Forms.BindingSource(this.components);
            this.colGenreId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpLookupGenre = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bindingGenre = new System.Windows.Forms.BindingSource(this.components);
            this.colWarengruppenId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpLookupWarengruppen = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bindingWarengruppen = new System.Windows.Forms.BindingSource(this.components);
            this.colEigeneFilialbezeichnung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEigeneFilialKennung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBarcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.btnExportRechnungsPositionen = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlPositionen = new DevExpress.XtraGrid.GridControl();
            this.datevRechnungsPositionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewPositionen = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colBelegnummer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBelegDatum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKostenstelle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAufwandskonto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBetrag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWaehrung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBuchungstext = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFibuNr1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFaelligkeit1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSkontoFaelligkeit1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colSkontosatz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.btnExportDatevView = new DevExpress.XtraEditors.SimpleButton();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.overlayBackgroundWorkerRechnungen = new Rallerel.Bestellclient.App.Shared.StatusBackgroundOverlay.OverlayBackgroundWorker(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRechnungen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datevRechnungBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRechnungen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRechPositionen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rechnungsDetailPositionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRechPositionen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpLookupLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpLookupGenre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingGenre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpLookupWarengruppen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingWarengruppen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPositionen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datevRechnungsPositionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPositionen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            this.SuspendLayout();
            // 
            // suchPanel1
            // 
            this.suchPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.suchPanel1.Location = new System.Drawing.Point(0, 0);
            this.suchPanel1.Name = "suchPanel1";
            this.suchPanel1.Size = new System.Drawing.Size(752, 35);
            this.suchPanel1.TabIndex = 0;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.gridControlRechnungen);
            this.panelControl1.Controls.Add(this.panelControl3);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 35);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(752, 273);
            this.panelControl1.TabIndex = 1;
            // 
            // gridControlRechnungen
            // 
            this.gridControlRechnungen.DataSource = this.datevRechnungBindingSource;
            this.gridControlRechnungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlRechnungen.Location = new System.Drawing.Point(48, 0);
            this.gridControlRechnungen.MainView = this.gridViewRechnungen;
            this.gridControlRechnungen.Name = "gridControlRechnungen";
            this.gridControlRechnungen.Size = new System.Drawing.Size(704, 273);
            this.gridControlRechnungen.TabIndex = 1;
            this.gridControlRechnungen.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewRechnungen,
            this.gridView2});
            // 
            // datevRechnungBindingSource
            // 
            this.datevRechnungBindingSource.DataSource = typeof(Rallerel.Bestellclient.App.Shared.Rechnungen.Rechnung);
            // 
            // gridViewRechnungen
            // 
            this.gridViewRechnungen.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colBelegnummer1,
            this.colBelegdatum1,
            this.colGesamtpreis,
            this.colWaehrung1,
            this.colFibunr,
            this.colFaelligkeit,
            this.colSkontoFaelligkeit,
            this.colSkonto,
            this.colNullSatz,
            this.colErmMwSt,
            this.colVollMwSt,
            this.colRechEmpf});
            this.gridViewRechnungen.GridControl = this.gridControlRechnungen;
            this.gridViewRechnungen.Name = "gridViewRechnungen";
            this.gridViewRechnungen.OptionsBehavior.Editable = false;
            this.gridViewRechnungen.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewRechnungen.OptionsDetail.ShowDetailTabs = false;
            this.gridViewRechnungen.OptionsDetail.SmartDetailExpand = false;
            this.gridViewRechnungen.OptionsView.ColumnAutoWidth = false;
            this.gridViewRechnungen.OptionsView.ShowFooter = true;
            this.gridViewRechnungen.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewRechnungen_FocusedRowChanged);
            // 
            // colBelegnummer1
            // 
            this.colBelegnummer1.Caption = "RechnungsNr";
            this.colBelegnummer1.FieldName = "Belegnummer";
            this.colBelegnummer1.Name = "colBelegnummer1";
            this.colBelegnummer1.SummaryItem.DisplayFormat = "{0}";
            this.colBelegnummer1.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.colBelegnummer1.Visible = true;
            this.colBelegnummer1.VisibleIndex = 0;
            this.colBelegnummer1.Width = 98;
            // 
            // colBelegdatum1
            // 
            this.colBelegdatum1.Caption = "Rechnungs Datum";
            this.colBelegdatum1.FieldName = "Belegdatum";
            this.colBelegdatum1.Name = "colBelegdatum1";
            this.colBelegdatum1.Visible = true;
            this.colBelegdatum1.VisibleIndex = 1;
            this.colBelegdatum1.Width = 109;
            // 
            // colGesamtpreis
            // 
            this.colGesamtpreis.Caption = "Gesamtbetrag (Netto)";
            this.colGesamtpreis.DisplayFormat.FormatString = "C";
            this.colGesamtpreis.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colGesamtpreis.FieldName = "Gesamtpreis";
            this.colGesamtpreis.Name = "colGesamtpreis";
            this.colGesamtpreis.SummaryItem.DisplayFormat = "{0:#.##}";
            this.colGesamtpreis.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colGesamtpreis.Visible = true;
            this.colGesamtpreis.VisibleIndex = 2;
            this.colGesamtpreis.Width = 128;
            // 
            // colWaehrung1
            // 
            this.colWaehrung1.Caption = "Währung";
            this.colWaehrung1.FieldName = "Waehrung";
            this.colWaehrung1.Name = "colWaehrung1";
            this.colWaehrung1.Visible = true;
            this.colWaehrung1.VisibleIndex = 3;
            // 
            // colFibunr
            // 
            this.colFibunr.Caption = "FIBU-Nr.";
            this.colFibunr.FieldName = "FibuNr";
            this.colFibunr.Name = "colFibunr";
            this.colFibunr.Visible = true;
            this.colFibunr.VisibleIndex = 4;
            // 
            // colFaelligkeit
            // 
            this.colFaelligkeit.Caption = "Fälligkeit";
            this.colFaelligkeit.FieldName = "Faelligkeit";
            this.colFaelligkeit.Name = "colFaelligkeit";
            this.colFaelligkeit.Visible = true;
            this.colFaelligkeit.VisibleIndex = 5;
            // 
            // colSkontoFaelligkeit
            // 
            this.colSkontoFaelligkeit.Caption = "Skontofälligkeit";
            this.colSkontoFaelligkeit.FieldName = "SkontoFaelligkeit";
            this.colSkontoFaelligkeit.Name = "colSkontoFaelligkeit";
            this.colSkontoFaelligkeit.Visible = true;
            this.colSkontoFaelligkeit.VisibleIndex = 6;
            // 
            // colSkonto
            // 
            this.colSkonto.Caption = "Skonto in %";
            this.colSkonto.FieldName = "Skontosatz";
            this.colSkonto.Name = "colSkonto";
            this.colSkonto.Visible = true;
            this.colSkonto.VisibleIndex = 7;
            this.colSkonto.Width = 79;
            // 
            // colNullSatz
            // 
            this.colNullSatz.Caption = "Netto (ohne MwSt)";
            this.colNullSatz.DisplayFormat.FormatString = "C";
            this.colNullSatz.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colNullSatz.FieldName = "NettoNullSatz";
            this.colNullSatz.Name = "colNullSatz";
            this.colNullSatz.SummaryItem.DisplayFormat = "{0:C}";
            this.colNullSatz.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colNullSatz.Visible = true;
            this.colNullSatz.VisibleIndex = 8;
            // 
            // colErmMwSt
            // 
            this.colErmMwSt.Caption = "Netto (erm. MwSt)";
            this.colErmMwSt.DisplayFormat.FormatString = "C";
            this.colErmMwSt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colErmMwSt.FieldName = "NettoErmMwSt";
            this.colErmMwSt.Name = "colErmMwSt";
            this.colErmMwSt.SummaryItem.DisplayFormat = "{0:C}";
            this.colErmMwSt.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colErmMwSt.Visible = true;
            this.colErmMwSt.VisibleIndex = 9;
            // 
            // colVollMwSt
            // 
            this.colVollMwSt.Caption = "Netto (volle MwSt)";
            this.colVollMwSt.DisplayFormat.FormatString = "C";
            this.colVollMwSt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colVollMwSt.FieldName = "NettoVollMwSt";
            this.colVollMwSt.Name = "colVollMwSt";
            this.colVollMwSt.SummaryItem.DisplayFormat = "{0:C}";
            this.colVollMwSt.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colVollMwSt.Visible = true;
            this.colVollMwSt.VisibleIndex = 10;
            // 
            // colRechEmpf
            // 
            this.colRechEmpf.Caption = "Rechnungsempf.";
            this.colRechEmpf.FieldName = "RechnungsEmpfaenger";
            this.colRechEmpf.Name = "colRechEmpf";
            this.colRechEmpf.Visible = true;
            this.colRechEmpf.VisibleIndex = 11;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridControlRechnungen;
            this.gridView2.Name = "gridView2";
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.simpleButton1);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(48, 273);
            this.panelControl3.TabIndex = 0;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Image = Images24.export;
            this.simpleButton1.Location = new System.Drawing.Point(10, 6);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(32, 32);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Text = "Rechnungen Exportieren";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.xtraTabControl1);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 314);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(752, 276);
            this.panelControl2.TabIndex = 2;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage2;
            this.xtraTabControl1.Size = new System.Drawing.Size(752, 276);
            this.xtraTabControl1.TabIndex = 2;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage2,
            this.xtraTabPage1});
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.gridControlRechPositionen);
            this.xtraTabPage2.Controls.Add(this.panelControl5);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(745, 245);
            this.xtraTabPage2.Text = "Rechnungspositionen";
            // 
            // gridControlRechPositionen
            // 
            this.gridControlRechPositionen.DataSource = this.rechnungsDetailPositionBindingSource;
            this.gridControlRechPositionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlRechPositionen.Location = new System.Drawing.Point(48, 0);
            this.gridControlRechPositionen.MainView = this.gridViewRechPositionen;
            this.gridControlRechPositionen.Name = "gridControlRechPositionen";
            this.gridControlRechPositionen.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpLookupGenre,
            this.rpLookupWarengruppen,
            this.rpLookupLabel,
            this.repositoryItemTextEdit1});
            this.gridControlRechPositionen.Size = new System.Drawing.Size(697, 245);
            this.gridControlRechPositionen.TabIndex = 2;
            this.gridControlRechPositionen.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewRechPositionen});
            // 
            // rechnungsDetailPositionBindingSource
            // 
            this.rechnungsDetailPositionBindingSource.DataSource = typeof(Rallerel.Bestellclient.App.Shared.Rechnungen.RechnungsDetailPosition);
            // 
            // gridViewRechPositionen
            // 
            this.gridViewRechPositionen.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFilialId,
            this.colKundenId,
            this.colArtikelId,
            this.colBezeichnung,
            this.colBestellmenge,
            this.colEinzelPreis,
            this.colRabatt,
            this.colGesamtPreis1,
            this.colLieferanschrift,
            this.colRechnungsNummer,
            this.colLabelId,
            this.colGenreId,
            this.colWarengruppenId,
            this.colEigeneFilialbezeichnung,
            this.colEigeneFilialKennung,
            this.colBarcode});
            this.gridViewRechPositionen.GridControl = this.gridControlRechPositionen;
            this.gridViewRechPositionen.Name = "gridViewRechPositionen";
            this.gridViewRechPositionen.OptionsBehavior.Editable = false;
            this.gridViewRechPositionen.OptionsView.ColumnAutoWidth = false;
            this.gridViewRechPositionen.OptionsView.ShowFooter = true;
            // 
            // colFilialId
            // 
            this.colFilialId.Caption = "FilialNr";
            this.colFilialId.FieldName = "FilialId";
            this.colFilialId.Name = "colFilialId";
            this.colFilialId.Visible = true;
            this.colFilialId.VisibleIndex = 4;
            // 
            // colKundenId
            // 
            this.colKundenId.Caption = "KundenNr";
            this.colKundenId.FieldName = "KundenId";
            this.colKundenId.Name = "colKundenId";
            this.colKundenId.Visible = true;
            this.colKundenId.VisibleIndex = 5;
            // 
            // colArtikelId
            // 
            this.colArtikelId.Caption = "ArtikelNr";
            this.colArtikelId.FieldName = "ArtikelId";
            this.colArtikelId.Name = "colArtikelId";
            this.colArtikelId.Visible = true;
            this.colArtikelId.VisibleIndex = 1;
            // 
            // colBezeichnung
            // 
            this.colBezeichnung.FieldName = "Bezeichnung";
            this.colBezeichnung.Name = "colBezeichnung";
            this.colBezeichnung.Visible = true;
            this.colBezeichnung.VisibleIndex = 3;
            this.colBezeichnung.Width = 145;
            // 
            // colBestellmenge
            // 
            this.colBestellmenge.Caption = "Menge";
            this.colBestellmenge.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBestellmenge.FieldName = "Bestellmenge";
            this.colBestellmenge.Name = "colBestellmenge";
            this.colBestellmenge.SummaryItem.DisplayFormat = "{0:#.##}";
            this.colBestellmenge.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colBestellmenge.Visible = true;
            this.colBestellmenge.VisibleIndex = 7;
            // 
            // colEinzelPreis
            // 
            this.colEinzelPreis.Caption = "Nettopreis";
            this.colEinzelPreis.DisplayFormat.FormatString = "C";
            this.colEinzelPreis.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colEinzelPreis.FieldName = "EinzelPreis";
            this.colEinzelPreis.Name = "colEinzelPreis";
            this.colEinzelPreis.SummaryItem.DisplayFormat = "{0:#.##}";
            this.colEinzelPreis.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colEinzelPreis.Visible = true;
            this.colEinzelPreis.VisibleIndex = 8;
            // 
            // colRabatt
            // 
            this.colRabatt.Caption = "Rabatt in %";
            this.colRabatt.FieldName = "Rabatt";
            this.colRabatt.Name = "colRabatt";
            this.colRabatt.Visible = true;
            this.colRabatt.VisibleIndex = 9;
            // 
            // colGesamtPreis1
            // 
            this.colGesamtPreis1.Caption = "Gesamtpreis (Netto)";
            this.colGesamtPreis1.ColumnEdit = this.repositoryItemTextEdit1;
            this.colGesamtPreis1.FieldName = "GesamtPreis";
            this.colGesamtPreis1.Name = "colGesamtPreis1";
            this.colGesamtPreis1.SummaryItem.DisplayFormat = "{0:#.##}";
            this.colGesamtPreis1.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colGesamtPreis1.Visible = true;
            this.colGesamtPreis1.VisibleIndex = 10;
            this.colGesamtPreis1.Width = 117;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.DisplayFormat.FormatString = "C";
            this.repositoryItemTextEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // colLieferanschrift
            // 
            this.colLieferanschrift.FieldName = "Lieferanschrift";
            this.colLieferanschrift.Name = "colLieferanschrift";
            this.colLieferanschrift.Visible = true;
            this.colLieferanschrift.VisibleIndex = 6;
            this.colLieferanschrift.Width = 198;
            // 
            // colRechnungsNummer
            // 
            this.colRechnungsNummer.Caption = "RechnungsNr";
            this.colRechnungsNummer.FieldName = "RechnungsNummer";
            this.colRechnungsNummer.Name = "colRechnungsNummer";
            this.colRechnungsNummer.Visible = true;
            this.colRechnungsNummer.VisibleIndex = 0;
            this.colRechnungsNummer.Width = 90;
            // 
            // colLabelId
            // 
            this.colLabelId.Caption = "Label";
            this.colLabelId.ColumnEdit = this.rpLookupLabel;
            this.colLabelId.FieldName = "LabelId";
            this.colLabelId.Name = "colLabelId";
            this.colLabelId.Visible = true;
            this.colLabelId.VisibleIndex = 11;
            // 
            // rpLookupLabel
            // 
            this.rpLookupLabel.AutoHeight = false;
            this.rpLookupLabel.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpLookupLabel.DataSource = this.bindingLabel;
            this.rpLookupLabel.DisplayMember = "Anzeigetext";
            this.rpLookupLabel.Name = "rpLookupLabel";
            this.rpLookupLabel.ValueMember = "Id";
            // 
            // bindingLabel
            // 
            this.bindingLabel.DataSource = typeof(Rallerel.Bestellclient.App.Shared.Orm.IPickupEntry);
            // 
            // colGenreId
            // 
            this.colGenreId.Caption = "Genre";
            this.colGenreId.ColumnEdit = this.rpLookupGenre;
            this.colGenreId.FieldName = "GenreId";
            this.colGenreId.Name = "colGenreId";
            this.colGenreId.Visible = true;
            this.colGenreId.VisibleIndex = 12;
            // 
            // rpLookupGenre
            // 
            this.rpLookupGenre.AutoHeight = false;
            this.rpLookupGenre.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpLookupGenre.DataSource = this.bindingGenre;
            this.rpLookupGenre.DisplayMember = "Anzeigetext";
            this.rpLookupGenre.Name = "rpLookupGenre";
            this.rpLookupGenre.ValueMember = "Id";
            // 
            // bindingGenre
            // 
            this.bindingGenre.DataSource = typeof(Rallerel.Bestellclient.App.Shared.Orm.IPickupEntry);
            // 
            // colWarengruppenId
            // 
            this.colWarengruppenId.Caption = "Warengruppe";
            this.colWarengruppenId.ColumnEdit = this.rpLookupWarengruppen;
            this.colWarengruppenId.FieldName = "WarengruppenId";
            this.colWarengruppenId.Name = "colWarengruppenId";
            this.colWarengruppenId.Visible = true;
            this.colWarengruppenId.VisibleIndex = 13;
            this.colWarengruppenId.Width = 88;
            // 
            // rpLookupWarengruppen
            // 
            this.rpLookupWarengruppen.AutoHeight = false;
            this.rpLookupWarengruppen.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpLookupWarengruppen.DataSource = this.bindingWarengruppen;
            this.rpLookupWarengruppen.DisplayMember = "Anzeigetext";
            this.rpLookupWarengruppen.Name = "rpLookupWarengruppen";
            this.rpLookupWarengruppen.ValueMember = "Id";
            // 
            // bindingWarengruppen
            // 
            this.bindingWarengruppen.DataSource = typeof(Rallerel.Bestellclient.App.Shared.Orm.IPickupEntry);
            // 
            // colEigeneFilialbezeichnung
            // 
            this.colEigeneFilialbezeichnung.Caption = "Eigene Kennung";
            this.colEigeneFilialbezeichnung.FieldName = "EigeneFilialbezeichnung";
            this.colEigeneFilialbezeichnung.Name = "colEigeneFilialbezeichnung";
            this.colEigeneFilialbezeichnung.Visible = true;
            this.colEigeneFilialbezeichnung.VisibleIndex = 14;
            this.colEigeneFilialbezeichnung.Width = 117;
            // 
            // colEigeneFilialKennung
            // 
            this.colEigeneFilialKennung.Caption = "Eigene Nummer";
            this.colEigeneFilialKennung.FieldName = "EigeneFilialKennung";
            this.colEigeneFilialKennung.Name = "colEigeneFilialKennung";
            this.colEigeneFilialKennung.Visible = true;
            this.colEigeneFilialKennung.VisibleIndex = 15;
            this.colEigeneFilialKennung.Width = 99;
            // 
            // colBarcode
            // 
            this.colBarcode.FieldName = "Barcode";
            this.colBarcode.Name = "colBarcode";
            this.colBarcode.Visible = true;
            this.colBarcode.VisibleIndex = 2;
            this.colBarcode.Width = 93;
            // 
            // panelControl5
            // 
            this.panelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl5.Controls.Add(this.btnExportRechnungsPositionen);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl5.Location = new System.Drawing.Point(0, 0);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(48, 245);
            this.panelControl5.TabIndex = 1;
            // 
            // btnExportRechnungsPositionen
            // 
            this.btnExportRechnungsPositionen.Image = Images24.export;
            this.btnExportRechnungsPositionen.Location = new System.Drawing.Point(8, 6);
            this.btnExportRechnungsPositionen.Name = "btnExportRechnungsPositionen";
            this.btnExportRechnungsPositionen.Size = new System.Drawing.Size(32, 32);
            this.btnExportRechnungsPositionen.TabIndex = 1;
            this.btnExportRechnungsPositionen.Text = "Rechnungspositionen Exportieren";
            this.btnExportRechnungsPositionen.Click += new System.EventHandler(this.btnExportRechnungsPositionen_Click);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gridControlPositionen);
            this.xtraTabPage1.Controls.Add(this.panelControl4);
            this.xtraTabPage1.Image = Images16.export;
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(745, 245);
            this.xtraTabPage1.Text = "Datev Export";
            // 
            // gridControlPositionen
            // 
            this.gridControlPositionen.DataSource = this.datevRechnungsPositionBindingSource;
            this.gridControlPositionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlPositionen.Location = new System.Drawing.Point(48, 0);
            this.gridControlPositionen.MainView = this.gridViewPositionen;
            this.gridControlPositionen.Name = "gridControlPositionen";
            this.gridControlPositionen.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDateEdit1});
            this.gridControlPositionen.Size = new System.Drawing.Size(697, 245);
            this.gridControlPositionen.TabIndex = 1;
            this.gridControlPositionen.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPositionen});
            // 
            // datevRechnungsPositionBindingSource
            // 
            this.datevRechnungsPositionBindingSource.DataSource = typeof(Rallerel.Bestellclient.App.Shared.Rechnungen.DatevRechnungsPosition);
            // 
            // gridViewPositionen
            // 
            this.gridViewPositionen.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colBelegnummer,
            this.colBelegDatum,
            this.colKostenstelle,
            this.colAufwandskonto,
            this.colBetrag,
            this.colWaehrung,
            this.colBuchungstext,
            this.colFibuNr1,
            this.colFaelligkeit1,
            this.colSkontoFaelligkeit1,
            this.colSkontosatz});
            this.gridViewPositionen.GridControl = this.gridControlPositionen;
            this.gridViewPositionen.Name = "gridViewPositionen";
            this.gridViewPositionen.OptionsBehavior.Editable = false;
            this.gridViewPositionen.OptionsPrint.PrintFooter = false;
            this.gridViewPositionen.OptionsView.ColumnAutoWidth = false;
            this.gridViewPositionen.OptionsView.ShowFooter = true;
            // 
            // colBelegnummer
            // 
            this.colBelegnummer.FieldName = "Belegnummer";
            this.colBelegnummer.Name = "colBelegnummer";
            this.colBelegnummer.Visible = true;
            this.colBelegnummer.VisibleIndex = 0;
            // 
            // colBelegDatum
            // 
            this.colBelegDatum.DisplayFormat.FormatString = "d";
            this.colBelegDatum.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colBelegDatum.FieldName = "BelegDatum";
            this.colBelegDatum.Name = "colBelegDatum";
            this.colBelegDatum.Visible = true;
            this.colBelegDatum.VisibleIndex = 1;
            // 
            // colKostenstelle
            // 
            this.colKostenstelle.FieldName = "Kostenstelle";
            this.colKostenstelle.Name = "colKostenstelle";
            this.colKostenstelle.Visible = true;
            this.colKostenstelle.VisibleIndex = 2;
            this.colKostenstelle.Width = 93;
            // 
            // colAufwandskonto
            // 
            this.colAufwandskonto.FieldName = "Aufwandskonto";
            this.colAufwandskonto.Name = "colAufwandskonto";
            this.colAufwandskonto.Visible = true;
            this.colAufwandskonto.VisibleIndex = 3;
            this.colAufwandskonto.Width = 99;
            // 
            // colBetrag
            // 
            this.colBetrag.DisplayFormat.FormatString = "C";
            this.colBetrag.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBetrag.FieldName = "Betrag";
            this.colBetrag.Name = "colBetrag";
            this.colBetrag.SummaryItem.DisplayFormat = "{0:#.##}";
            this.colBetrag.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colBetrag.Visible = true;
            this.colBetrag.VisibleIndex = 4;
            // 
            // colWaehrung
            // 
            this.colWaehrung.FieldName = "Waehrung";
            this.colWaehrung.Name = "colWaehrung";
            this.colWaehrung.Visible = true;
            this.colWaehrung.VisibleIndex = 5;
            // 
            // colBuchungstext
            // 
            this.colBuchungstext.FieldName = "Buchungstext";
            this.colBuchungstext.Name = "colBuchungstext";
            this.colBuchungstext.Visible = true;
            this.colBuchungstext.VisibleIndex = 6;
            this.colBuchungstext.Width = 88;
            // 
            // colFibuNr1
            // 
            this.colFibuNr1.Caption = "FIBU-Nr.";
            this.colFibuNr1.FieldName = "FibuNr";
            this.colFibuNr1.Name = "colFibuNr1";
            this.colFibuNr1.Visible = true;
            this.colFibuNr1.VisibleIndex = 7;
            // 
            // colFaelligkeit1
            // 
            this.colFaelligkeit1.Caption = "Fälligkeit";
            this.colFaelligkeit1.DisplayFormat.FormatString = "d";
            this.colFaelligkeit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colFaelligkeit1.FieldName = "Faelligkeit";
            this.colFaelligkeit1.Name = "colFaelligkeit1";
            this.colFaelligkeit1.Visible = true;
            this.colFaelligkeit1.VisibleIndex = 8;
            // 
            // colSkontoFaelligkeit1
            // 
            this.colSkontoFaelligkeit1.Caption = "Skontofälligkeit";
            this.colSkontoFaelligkeit1.ColumnEdit = this.repositoryItemDateEdit1;
            this.colSkontoFaelligkeit1.DisplayFormat.FormatString = "d";
            this.colSkontoFaelligkeit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colSkontoFaelligkeit1.FieldName = "SkontoFaelligkeit";
            this.colSkontoFaelligkeit1.Name = "colSkontoFaelligkeit1";
            this.colSkontoFaelligkeit1.Visible = true;
            this.colSkontoFaelligkeit1.VisibleIndex = 9;
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            this.repositoryItemDateEdit1.ReadOnly = true;
            this.repositoryItemDateEdit1.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // colSkontosatz
            // 
            this.colSkontosatz.Caption = "Skonto in %";
            this.colSkontosatz.FieldName = "Skontosatz";
            this.colSkontosatz.Name = "colSkontosatz";
            this.colSkontosatz.Visible = true;
            this.colSkontosatz.VisibleIndex = 10;
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.btnExportDatevView);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl4.Location = new System.Drawing.Point(0, 0);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(48, 245);
            this.panelControl4.TabIndex = 0;
            // 
            // btnExportDatevView
            // 
            this.btnExportDatevView.Image = Images24.export;
            this.btnExportDatevView.Location = new System.Drawing.Point(8, 6);
            this.btnExportDatevView.Name = "btnExportDatevView";
            this.btnExportDatevView.Size = new System.Drawing.Size(32, 32);
            this.btnExportDatevView.TabIndex = 0;
            this.btnExportDatevView.Text = "Positionen Exportieren";
            this.btnExportDatevView.Click += new System.EventHandler(this.btnExportDatevView_Click);
            // 
            // splitterControl1
            // 
            this.splitterControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitterControl1.Location = new System.Drawing.Point(0, 308);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(752, 6);
            this.splitterControl1.TabIndex = 3;
            this.splitterControl1.TabStop = false;
            // 
            // overlayBackgroundWorkerRechnungen
            // 
            this.overlayBackgroundWorkerRechnungen.Control = this.gridControlRechnungen;
            this.overlayBackgroundWorkerRechnungen.Properties.CanCancelOperation = false;
            this.overlayBackgroundWorkerRechnungen.Properties.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.overlayBackgroundWorkerRechnungen.Properties.ProgresBarType = Rallerel.Bestellclient.App.Shared.ProgresBarType.Marquee;
            this.overlayBackgroundWorkerRechnungen.Properties.StatusText = "Bitte warten";
            this.overlayBackgroundWorkerRechnungen.WorkerReportsProgress = false;
            this.overlayBackgroundWorkerRechnungen.WorkerSupportsCancellation = false;
            this.overlayBackgroundWorkerRechnungen.DoWork += new System.EventHandler<System.ComponentModel.DoWorkEventArgs>(this.overlayBackgroundWorkerRechnungen_DoWork);
            this.overlayBackgroundWorkerRechnungen.RunWorkerCompleted += new System.EventHandler<System.ComponentModel.RunWorkerCompletedEventArgs>(this.overlayBackgroundWorkerRechnungen_RunWorkerCompleted);
            // 
            // RechnungsExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 590);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.suchPanel1);
            this.Name = "RechnungsExportForm";
            this.Text = "Rechnungsübersicht";
            this.Load += new System.EventHandler(this.RechnungsExportForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RechnungsExportForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRechnungen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datevRechnungBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRechnungen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRechPositionen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rechnungsDetailPositionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRechPositionen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpLookupLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpLookupGenre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingGenre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpLookupWarengruppen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingWarengruppen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPositionen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datevRechnungsPositionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPositionen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Rallerel.Bestellclient.App.Shared.Suche.SuchPanel suchPanel1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private DevExpress.XtraEditors.SimpleButton btnExportDatevView;
        private DevExpress.XtraGrid.GridControl gridControlRechnungen;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewRechnungen;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.GridControl gridControlPositionen;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewPositionen;
        private System.Windows.Forms.BindingSource datevRechnungsPositionBindingSource;
        private System.Windows.Forms.BindingSource datevRechnungBindingSource;
        private Rallerel.Bestellclient.App.Shared.StatusBackgroundOverlay.OverlayBackgroundWorker overlayBackgroundWorkerRechnungen;
        private DevExpress.XtraGrid.Columns.GridColumn colBelegnummer1;
        private DevExpress.XtraGrid.Columns.GridColumn colBelegdatum1;
        private DevExpress.XtraGrid.Columns.GridColumn colGesamtpreis;
        private DevExpress.XtraGrid.Columns.GridColumn colWaehrung1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraGrid.GridControl gridControlRechPositionen;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewRechPositionen;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private System.Windows.Forms.BindingSource rechnungsDetailPositionBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colFilialId;
        private DevExpress.XtraGrid.Columns.GridColumn colKundenId;
        private DevExpress.XtraGrid.Columns.GridColumn colArtikelId;
        private DevExpress.XtraGrid.Columns.GridColumn colBezeichnung;
        private DevExpress.XtraGrid.Columns.GridColumn colBestellmenge;
        private DevExpress.XtraGrid.Columns.GridColumn colEinzelPreis;
        private DevExpress.XtraGrid.Columns.GridColumn colRabatt;
        private DevExpress.XtraGrid.Columns.GridColumn colGesamtPreis1;
        private DevExpress.XtraGrid.Columns.GridColumn colLieferanschrift;
        private DevExpress.XtraGrid.Columns.GridColumn colRechnungsNummer;
        private DevExpress.XtraGrid.Columns.GridColumn colLabelId;
        private DevExpress.XtraGrid.Columns.GridColumn colGenreId;
        private DevExpress.XtraGrid.Columns.GridColumn colWarengruppenId;
        private DevExpress.XtraGrid.Columns.GridColumn colEigeneFilialbezeichnung;
        private DevExpress.XtraGrid.Columns.GridColumn colEigeneFilialKennung;
        private DevExpress.XtraGrid.Columns.GridColumn colBarcode;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpLookupLabel;
        private System.Windows.Forms.BindingSource bindingLabel;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpLookupGenre;
        private System.Windows.Forms.BindingSource bindingGenre;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpLookupWarengruppen;
        private System.Windows.Forms.BindingSource bindingWarengruppen;
        private DevExpress.XtraGrid.Columns.GridColumn colFibunr;
        private DevExpress.XtraGrid.Columns.GridColumn colFaelligkeit;
        private DevExpress.XtraGrid.Columns.GridColumn colSkontoFaelligkeit;
        private DevExpress.XtraGrid.Columns.GridColumn colSkonto;
        private DevExpress.XtraGrid.Columns.GridColumn colBelegnummer;
        private DevExpress.XtraGrid.Columns.GridColumn colBelegDatum;
        private DevExpress.XtraGrid.Columns.GridColumn colKostenstelle;
        private DevExpress.XtraGrid.Columns.GridColumn colAufwandskonto;
        private DevExpress.XtraGrid.Columns.GridColumn colBetrag;
        private DevExpress.XtraGrid.Columns.GridColumn colWaehrung;
        private DevExpress.XtraGrid.Columns.GridColumn colBuchungstext;
        private DevExpress.XtraGrid.Columns.GridColumn colFibuNr1;
        private DevExpress.XtraGrid.Columns.GridColumn colFaelligkeit1;
        private DevExpress.XtraGrid.Columns.GridColumn colSkontoFaelligkeit1;
        private DevExpress.XtraGrid.Columns.GridColumn colSkontosatz;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colNullSatz;
        private DevExpress.XtraGrid.Columns.GridColumn colErmMwSt;
        private DevExpress.XtraGrid.Columns.GridColumn colVollMwSt;
        private DevExpress.XtraEditors.SimpleButton btnExportRechnungsPositionen;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colRechEmpf;
    }
}
