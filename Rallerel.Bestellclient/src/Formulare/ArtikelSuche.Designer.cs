namespace Rallerel.Bestellclient.Formulare
{
	partial class ArtikelSuche
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArtikelSuche));
			this.pnlSuchauswahl = new DevExpress.XtraEditors.PanelControl();
			this.suchPanel1 = new Rallerel.Bestellclient.App.Shared.Suche.SuchPanel();
			this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
			this.pageSammeltopf = new DevExpress.XtraTab.XtraTabPage();
			this.artikelBrowserSammeltopf = new Rallerel.Bestellclient.App.Shared.ArtikelBrowser();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.btnSammeltopfRemoveEntry = new DevExpress.XtraEditors.SimpleButton();
			this.btnSammeltopfCopyToMerkliste = new DevExpress.XtraEditors.SimpleButton();
			this.btnSammelopfBestellen = new DevExpress.XtraEditors.SimpleButton();
			this.pagePreise = new DevExpress.XtraTab.XtraTabPage();
			this.preisOverview1 = new Rallerel.Bestellclient.App.Shared.Preise.PreisOverview();
			this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
			this.pnlLeftButtons = new DevExpress.XtraEditors.PanelControl();
			this.btnSucheArtikelDetails = new DevExpress.XtraEditors.SimpleButton();
			this.btnSucheInMerklisteKopieren = new DevExpress.XtraEditors.SimpleButton();
			this.btnSucheInSammeltopfKopieren = new DevExpress.XtraEditors.SimpleButton();
			this.btnSucheBestellungErfassen = new DevExpress.XtraEditors.SimpleButton();
			this.artikelBrowserSuche = new Rallerel.Bestellclient.App.Shared.ArtikelBrowser();
			this.dynamicHelpProvider1 = new Rallerel.Bestellclient.App.Shared.Panel.Help.DynamicHelpProvider(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.pnlModalButtons = new DevExpress.XtraEditors.PanelControl();
			this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
			this.overlayBackgroundWorker1 = new Rallerel.Bestellclient.App.Shared.StatusBackgroundOverlay.OverlayBackgroundWorker(this.components);
			this.barMgrMenuItems = new DevExpress.XtraBars.BarManager(this.components);
			this.btnOpenBestellerfassungSuche = new DevExpress.XtraBars.BarButtonItem();
			this.btnCopyToSammeltopfSuche = new DevExpress.XtraBars.BarButtonItem();
			this.btnCopyToMerklisteSuche = new DevExpress.XtraBars.BarButtonItem();
			this.btnShowArtikeldetailsSuche = new DevExpress.XtraBars.BarButtonItem();
			this.btnOpenBestellerfassungSammeltopf = new DevExpress.XtraBars.BarButtonItem();
			this.btnCopyToMerklisteSammeltopf = new DevExpress.XtraBars.BarButtonItem();
			this.btnDeleteEntrySammeltopf = new DevExpress.XtraBars.BarButtonItem();
			this.btnExportSuche = new DevExpress.XtraBars.BarButtonItem();
			this.btnSammeltopfExportieren = new DevExpress.XtraBars.BarButtonItem();
			this.btnSammeltopfDrucken = new DevExpress.XtraBars.BarButtonItem();
			this.btnSucheDrucken = new DevExpress.XtraBars.BarButtonItem();
			this.popupMenuSammeltopf = new DevExpress.XtraBars.PopupMenu(this.components);
			this.popupMenuSuche = new DevExpress.XtraBars.PopupMenu(this.components);
			this.delayLoadPreiseTimer = new System.Windows.Forms.Timer(this.components);
			this.preiseBackgroundWorker = new Rallerel.Bestellclient.App.Shared.StatusBackgroundOverlay.OverlayBackgroundWorker(this.components);
			((System.ComponentModel.ISupportInitialize)(this.pnlSuchauswahl)).BeginInit();
			this.pnlSuchauswahl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
			this.xtraTabControl1.SuspendLayout();
			this.pageSammeltopf.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			this.pagePreise.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlLeftButtons)).BeginInit();
			this.pnlLeftButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlModalButtons)).BeginInit();
			this.pnlModalButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.barMgrMenuItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuSammeltopf)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuSuche)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlSuchauswahl
			// 
			this.pnlSuchauswahl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlSuchauswahl.Controls.Add(this.suchPanel1);
			this.pnlSuchauswahl.Dock = System.Windows.Forms.DockStyle.Top;
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.pnlSuchauswahl, 0);
			this.pnlSuchauswahl.Location = new System.Drawing.Point(0, 0);
			this.pnlSuchauswahl.Name = "pnlSuchauswahl";
			this.pnlSuchauswahl.Size = new System.Drawing.Size(886, 39);
			this.pnlSuchauswahl.TabIndex = 0;
			// 
			// suchPanel1
			// 
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.suchPanel1, 0);
			this.suchPanel1.Location = new System.Drawing.Point(3, 4);
			this.suchPanel1.Name = "suchPanel1";
			this.suchPanel1.Size = new System.Drawing.Size(806, 35);
			this.suchPanel1.TabIndex = 0;
			// 
			// xtraTabControl1
			// 
			this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.xtraTabControl1, 0);
			this.xtraTabControl1.Location = new System.Drawing.Point(0, 349);
			this.xtraTabControl1.Name = "xtraTabControl1";
			this.xtraTabControl1.SelectedTabPage = this.pageSammeltopf;
			this.xtraTabControl1.Size = new System.Drawing.Size(886, 225);
			this.xtraTabControl1.TabIndex = 1;
			this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageSammeltopf,
            this.pagePreise});
			// 
			// pageSammeltopf
			// 
			this.pageSammeltopf.Controls.Add(this.artikelBrowserSammeltopf);
			this.pageSammeltopf.Controls.Add(this.panelControl1);
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.pageSammeltopf, 36);
			this.pageSammeltopf.Image = global::Rallerel.Bestellclient.Images16.box;
			this.pageSammeltopf.Name = "pageSammeltopf";
			this.pageSammeltopf.Size = new System.Drawing.Size(879, 194);
			this.pageSammeltopf.Text = "Sammeltopf";
			// 
			// artikelBrowserSammeltopf
			// 
			this.artikelBrowserSammeltopf.AllowArtikelDragDrop = true;
			this.artikelBrowserSammeltopf.AllowArtikelDrop = true;
			this.artikelBrowserSammeltopf.AllowDelete = true;
			this.artikelBrowserSammeltopf.Dock = System.Windows.Forms.DockStyle.Fill;
			this.artikelBrowserSammeltopf.DxPrintingSystem = null;
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.artikelBrowserSammeltopf, 0);
			this.artikelBrowserSammeltopf.Location = new System.Drawing.Point(48, 0);
			this.artikelBrowserSammeltopf.Name = "artikelBrowserSammeltopf";
			this.artikelBrowserSammeltopf.PlanerId = 0;
			this.artikelBrowserSammeltopf.Size = new System.Drawing.Size(831, 194);
			this.artikelBrowserSammeltopf.TabIndex = 5;
			this.artikelBrowserSammeltopf.MouseDown += new System.Windows.Forms.MouseEventHandler(this.artikelBrowserSammeltopf_MouseDown);
			this.artikelBrowserSammeltopf.FocusedArtikelChanged += new System.EventHandler(this.artikelBrowserSammeltopf_FocusedArtikelChanged);
			// 
			// panelControl1
			// 
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.btnSammeltopfRemoveEntry);
			this.panelControl1.Controls.Add(this.btnSammeltopfCopyToMerkliste);
			this.panelControl1.Controls.Add(this.btnSammelopfBestellen);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Left;
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.panelControl1, 0);
			this.panelControl1.Location = new System.Drawing.Point(0, 0);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(48, 194);
			this.panelControl1.TabIndex = 4;
			// 
			// btnSammeltopfRemoveEntry
			// 
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.btnSammeltopfRemoveEntry, 0);
			this.btnSammeltopfRemoveEntry.Enabled = false;
			this.btnSammeltopfRemoveEntry.Image = global::Rallerel.Bestellclient.Images24.delete;
			this.btnSammeltopfRemoveEntry.Location = new System.Drawing.Point(8, 44);
			this.btnSammeltopfRemoveEntry.Name = "btnSammeltopfRemoveEntry";
			this.btnSammeltopfRemoveEntry.Size = new System.Drawing.Size(32, 32);
			toolTipTitleItem1.Text = "Datensatz entfernen";
			toolTipItem1.Appearance.Image = global::Rallerel.Bestellclient.Images48.delete;
			toolTipItem1.Appearance.Options.UseImage = true;
			toolTipItem1.Image = global::Rallerel.Bestellclient.Images48.delete;
			toolTipItem1.LeftIndent = 6;
			toolTipItem1.Text = "Entfernt die ausgewählten Datensätze aus dem Sammeltopf";
			superToolTip1.Items.Add(toolTipTitleItem1);
			superToolTip1.Items.Add(toolTipItem1);
			this.btnSammeltopfRemoveEntry.SuperTip = superToolTip1;
			this.btnSammeltopfRemoveEntry.TabIndex = 0;
			this.btnSammeltopfRemoveEntry.Text = "Datensatz entfernen";
			this.btnSammeltopfRemoveEntry.Click += new System.EventHandler(this.btnRemoveEntry_Click);
			// 
			// btnSammeltopfCopyToMerkliste
			// 
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.btnSammeltopfCopyToMerkliste, 0);
			this.btnSammeltopfCopyToMerkliste.Enabled = false;
			this.btnSammeltopfCopyToMerkliste.Image = global::Rallerel.Bestellclient.Images24.note_into;
			this.btnSammeltopfCopyToMerkliste.Location = new System.Drawing.Point(8, 82);
			this.btnSammeltopfCopyToMerkliste.Name = "btnSammeltopfCopyToMerkliste";
			this.btnSammeltopfCopyToMerkliste.Size = new System.Drawing.Size(32, 32);
			toolTipTitleItem2.Text = "In eine Merkliste kopieren";
			toolTipItem2.LeftIndent = 6;
			toolTipItem2.Text = "Kopiert die Artikel des Sammeltopfs in eine Merkliste";
			superToolTip2.Items.Add(toolTipTitleItem2);
			superToolTip2.Items.Add(toolTipItem2);
			this.btnSammeltopfCopyToMerkliste.SuperTip = superToolTip2;
			this.btnSammeltopfCopyToMerkliste.TabIndex = 0;
			this.btnSammeltopfCopyToMerkliste.Text = "In Merkliste kopieren";
			this.btnSammeltopfCopyToMerkliste.Visible = false;
			this.btnSammeltopfCopyToMerkliste.Click += new System.EventHandler(this.btnSammeltopfCopyToMerkliste_Click);
			// 
			// btnSammelopfBestellen
			// 
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.btnSammelopfBestellen, 0);
			this.btnSammelopfBestellen.Enabled = false;
			this.btnSammelopfBestellen.Image = global::Rallerel.Bestellclient.Images24.shopping_basket_edit;
			this.btnSammelopfBestellen.Location = new System.Drawing.Point(8, 6);
			this.btnSammelopfBestellen.Name = "btnSammelopfBestellen";
			this.btnSammelopfBestellen.Size = new System.Drawing.Size(32, 32);
			toolTipTitleItem3.Text = "Bestellerfassung öffnen";
			toolTipItem3.Appearance.Image = global::Rallerel.Bestellclient.Images48.shopping_basket_edit;
			toolTipItem3.Appearance.Options.UseImage = true;
			toolTipItem3.Image = global::Rallerel.Bestellclient.Images48.shopping_basket_edit;
			toolTipItem3.LeftIndent = 6;
			toolTipItem3.Text = "Öffnet die Bestellerfassung mit den Artikeln im Sammeltopf";
			superToolTip3.Items.Add(toolTipTitleItem3);
			superToolTip3.Items.Add(toolTipItem3);
			this.btnSammelopfBestellen.SuperTip = superToolTip3;
			this.btnSammelopfBestellen.TabIndex = 0;
			this.btnSammelopfBestellen.Text = "Bestellerfassung öffnen";
			this.btnSammelopfBestellen.Click += new System.EventHandler(this.btnSammelopfBestellen_Click);
			// 
			// pagePreise
			// 
			this.pagePreise.Controls.Add(this.preisOverview1);
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.pagePreise, 0);
			this.pagePreise.Image = global::Rallerel.Bestellclient.Images16.money;
			this.pagePreise.Name = "pagePreise";
			this.pagePreise.PageVisible = false;
			this.pagePreise.Size = new System.Drawing.Size(879, 194);
			this.pagePreise.Text = "Preise";
			// 
			// preisOverview1
			// 
			this.preisOverview1.DataSource = null;
			this.preisOverview1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.preisOverview1, 0);
			this.preisOverview1.Location = new System.Drawing.Point(0, 0);
			this.preisOverview1.Name = "preisOverview1";
			this.preisOverview1.Size = new System.Drawing.Size(879, 194);
			this.preisOverview1.TabIndex = 0;
			// 
			// splitterControl1
			// 
			this.splitterControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.splitterControl1, 0);
			this.splitterControl1.Location = new System.Drawing.Point(0, 343);
			this.splitterControl1.Name = "splitterControl1";
			this.splitterControl1.Size = new System.Drawing.Size(886, 6);
			this.splitterControl1.TabIndex = 2;
			this.splitterControl1.TabStop = false;
			// 
			// pnlLeftButtons
			// 
			this.pnlLeftButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlLeftButtons.Controls.Add(this.btnSucheArtikelDetails);
			this.pnlLeftButtons.Controls.Add(this.btnSucheInMerklisteKopieren);
			this.pnlLeftButtons.Controls.Add(this.btnSucheInSammeltopfKopieren);
			this.pnlLeftButtons.Controls.Add(this.btnSucheBestellungErfassen);
			this.pnlLeftButtons.Dock = System.Windows.Forms.DockStyle.Left;
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.pnlLeftButtons, 0);
			this.pnlLeftButtons.Location = new System.Drawing.Point(0, 39);
			this.pnlLeftButtons.Name = "pnlLeftButtons";
			this.pnlLeftButtons.Size = new System.Drawing.Size(48, 304);
			this.pnlLeftButtons.TabIndex = 3;
			// 
			// btnSucheArtikelDetails
			// 
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.btnSucheArtikelDetails, 0);
			this.btnSucheArtikelDetails.Enabled = false;
			this.btnSucheArtikelDetails.Image = global::Rallerel.Bestellclient.Images24.film_view;
			this.btnSucheArtikelDetails.Location = new System.Drawing.Point(8, 82);
			this.btnSucheArtikelDetails.Name = "btnSucheArtikelDetails";
			this.btnSucheArtikelDetails.Size = new System.Drawing.Size(32, 32);
			toolTipTitleItem4.Text = "Artikeldetails öffnen";
			toolTipItem4.Appearance.Image = global::Rallerel.Bestellclient.Images48.film_view;
			toolTipItem4.Appearance.Options.UseImage = true;
			toolTipItem4.Image = global::Rallerel.Bestellclient.Images48.film_view;
			toolTipItem4.LeftIndent = 6;
			toolTipItem4.Text = "Läd die Artikeldetails für den ausgewählten Artikel";
			superToolTip4.Items.Add(toolTipTitleItem4);
			superToolTip4.Items.Add(toolTipItem4);
			this.btnSucheArtikelDetails.SuperTip = superToolTip4;
			this.btnSucheArtikelDetails.TabIndex = 0;
			this.btnSucheArtikelDetails.Text = "Artikeldetails öffnen";
			this.btnSucheArtikelDetails.Click += new System.EventHandler(this.btnSucheArtikelDetails_Click);
			// 
			// btnSucheInMerklisteKopieren
			// 
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.btnSucheInMerklisteKopieren, 0);
			this.btnSucheInMerklisteKopieren.Enabled = false;
			this.btnSucheInMerklisteKopieren.Image = global::Rallerel.Bestellclient.Images24.note_into;
			this.btnSucheInMerklisteKopieren.Location = new System.Drawing.Point(8, 120);
			this.btnSucheInMerklisteKopieren.Name = "btnSucheInMerklisteKopieren";
			this.btnSucheInMerklisteKopieren.Size = new System.Drawing.Size(32, 32);
			toolTipTitleItem5.Text = "In eine Merkliste kopieren";
			toolTipItem5.Appearance.Image = global::Rallerel.Bestellclient.Images48.note_into;
			toolTipItem5.Appearance.Options.UseImage = true;
			toolTipItem5.Image = global::Rallerel.Bestellclient.Images48.note_into;
			toolTipItem5.LeftIndent = 6;
			toolTipItem5.Text = "Kopiert die ausgewählten Artikel in eine Merkliste";
			superToolTip5.Items.Add(toolTipTitleItem5);
			superToolTip5.Items.Add(toolTipItem5);
			this.btnSucheInMerklisteKopieren.SuperTip = superToolTip5;
			this.btnSucheInMerklisteKopieren.TabIndex = 0;
			this.btnSucheInMerklisteKopieren.Text = "In Merkliste kopieren";
			this.btnSucheInMerklisteKopieren.Visible = false;
			this.btnSucheInMerklisteKopieren.Click += new System.EventHandler(this.btnSucheInMerklisteKopieren_Click);
			// 
			// btnSucheInSammeltopfKopieren
			// 
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.btnSucheInSammeltopfKopieren, 0);
			this.btnSucheInSammeltopfKopieren.Enabled = false;
			this.btnSucheInSammeltopfKopieren.Image = global::Rallerel.Bestellclient.Images24.box_into;
			this.btnSucheInSammeltopfKopieren.Location = new System.Drawing.Point(8, 44);
			this.btnSucheInSammeltopfKopieren.Name = "btnSucheInSammeltopfKopieren";
			this.btnSucheInSammeltopfKopieren.Size = new System.Drawing.Size(32, 32);
			toolTipTitleItem6.Text = "In den Sammeltopf kopieren";
			toolTipItem6.Appearance.Image = global::Rallerel.Bestellclient.Images48.box_into;
			toolTipItem6.Appearance.Options.UseImage = true;
			toolTipItem6.Image = global::Rallerel.Bestellclient.Images48.box_into;
			toolTipItem6.LeftIndent = 6;
			toolTipItem6.Text = "Kopiert die ausgewählten Artikel in den Sammeltopf";
			superToolTip6.Items.Add(toolTipTitleItem6);
			superToolTip6.Items.Add(toolTipItem6);
			this.btnSucheInSammeltopfKopieren.SuperTip = superToolTip6;
			this.btnSucheInSammeltopfKopieren.TabIndex = 0;
			this.btnSucheInSammeltopfKopieren.Text = "In Sammeltopf kopieren";
			this.btnSucheInSammeltopfKopieren.Click += new System.EventHandler(this.btnSucheInSammeltopfKopieren_Click);
			// 
			// btnSucheBestellungErfassen
			// 
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.btnSucheBestellungErfassen, 0);
			this.btnSucheBestellungErfassen.Enabled = false;
			this.btnSucheBestellungErfassen.Image = global::Rallerel.Bestellclient.Images24.shopping_cart_edit;
			this.btnSucheBestellungErfassen.Location = new System.Drawing.Point(8, 6);
			this.btnSucheBestellungErfassen.Name = "btnSucheBestellungErfassen";
			this.btnSucheBestellungErfassen.Size = new System.Drawing.Size(32, 32);
			toolTipTitleItem7.Text = "Bestellerfassung öffnen";
			toolTipItem7.Appearance.Image = global::Rallerel.Bestellclient.Images48.shopping_cart_edit;
			toolTipItem7.Appearance.Options.UseImage = true;
			toolTipItem7.Image = global::Rallerel.Bestellclient.Images48.shopping_cart_edit;
			toolTipItem7.LeftIndent = 6;
			toolTipItem7.Text = "Öffnet die Bestellerfassung mit den ausgewählten Artikeln in der Artikelsuche";
			superToolTip7.Items.Add(toolTipTitleItem7);
			superToolTip7.Items.Add(toolTipItem7);
			this.btnSucheBestellungErfassen.SuperTip = superToolTip7;
			this.btnSucheBestellungErfassen.TabIndex = 0;
			this.btnSucheBestellungErfassen.Text = "Bestellerfassung öffnen";
			this.btnSucheBestellungErfassen.Click += new System.EventHandler(this.btnBestellungErfassen_Click);
			// 
			// artikelBrowserSuche
			// 
			this.artikelBrowserSuche.AllowArtikelDragDrop = true;
			this.artikelBrowserSuche.AllowArtikelDrop = false;
			this.artikelBrowserSuche.AllowDelete = false;
			this.artikelBrowserSuche.Dock = System.Windows.Forms.DockStyle.Fill;
			this.artikelBrowserSuche.DxPrintingSystem = null;
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.artikelBrowserSuche, 0);
			this.artikelBrowserSuche.Location = new System.Drawing.Point(48, 39);
			this.artikelBrowserSuche.Name = "artikelBrowserSuche";
			this.artikelBrowserSuche.PlanerId = 0;
			this.artikelBrowserSuche.Size = new System.Drawing.Size(838, 269);
			this.artikelBrowserSuche.TabIndex = 4;
			this.artikelBrowserSuche.FocusedArtikelChanged += new System.EventHandler(this.artikelBrowserSuche_FocusedArtikelChanged);
			this.artikelBrowserSuche.ArtikelDoubleClicked += new System.EventHandler<Rallerel.Bestellclient.App.Shared.ArtikelEventArgs>(this.artikelBrowserSuche_ArtikelDoubleClicked);
			this.artikelBrowserSuche.MouseDown += new System.Windows.Forms.MouseEventHandler(this.artikelBrowserSuche_MouseDown);
			// 
			// barDockControlTop
			// 
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.barDockControlTop, 0);
			// 
			// barDockControlBottom
			// 
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.barDockControlBottom, 0);
			// 
			// barDockControlLeft
			// 
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.barDockControlLeft, 0);
			// 
			// barDockControlRight
			// 
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.barDockControlRight, 0);
			// 
			// pnlModalButtons
			// 
			this.pnlModalButtons.Controls.Add(this.simpleButton2);
			this.pnlModalButtons.Controls.Add(this.simpleButton1);
			this.pnlModalButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.pnlModalButtons, 0);
			this.pnlModalButtons.Location = new System.Drawing.Point(48, 308);
			this.pnlModalButtons.Name = "pnlModalButtons";
			this.pnlModalButtons.Size = new System.Drawing.Size(838, 35);
			this.pnlModalButtons.TabIndex = 6;
			this.pnlModalButtons.Visible = false;
			// 
			// simpleButton2
			// 
			this.simpleButton2.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.simpleButton2, 0);
			this.simpleButton2.Location = new System.Drawing.Point(670, 6);
			this.simpleButton2.Name = "simpleButton2";
			this.simpleButton2.Size = new System.Drawing.Size(75, 23);
			this.simpleButton2.TabIndex = 0;
			this.simpleButton2.Text = "&OK";
			// 
			// simpleButton1
			// 
			this.simpleButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.simpleButton1, 0);
			this.simpleButton1.Location = new System.Drawing.Point(751, 6);
			this.simpleButton1.Name = "simpleButton1";
			this.simpleButton1.Size = new System.Drawing.Size(75, 23);
			this.simpleButton1.TabIndex = 0;
			this.simpleButton1.Text = "&Abbrechen";
			// 
			// overlayBackgroundWorker1
			// 
			this.overlayBackgroundWorker1.Control = this.artikelBrowserSuche;
			this.overlayBackgroundWorker1.Properties.CanCancelOperation = false;
			this.overlayBackgroundWorker1.Properties.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
			this.overlayBackgroundWorker1.Properties.ProgresBarType = Rallerel.Bestellclient.App.Shared.ProgresBarType.Wheel;
			this.overlayBackgroundWorker1.Properties.StatusText = "Artikeldaten werden geladen";
			this.overlayBackgroundWorker1.WorkerReportsProgress = false;
			this.overlayBackgroundWorker1.WorkerSupportsCancellation = false;
			this.overlayBackgroundWorker1.DoWork += new System.EventHandler<System.ComponentModel.DoWorkEventArgs>(this.overlayBackgroundWorker1_DoWork);
			this.overlayBackgroundWorker1.RunWorkerCompleted += new System.EventHandler<System.ComponentModel.RunWorkerCompletedEventArgs>(this.overlayBackgroundWorker1_RunWorkerCompleted);
			// 
			// barMgrMenuItems
			// 
			this.barMgrMenuItems.DockControls.Add(this.barDockControlTop);
			this.barMgrMenuItems.DockControls.Add(this.barDockControlBottom);
			this.barMgrMenuItems.DockControls.Add(this.barDockControlLeft);
			this.barMgrMenuItems.DockControls.Add(this.barDockControlRight);
			this.barMgrMenuItems.Form = this;
			this.barMgrMenuItems.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnOpenBestellerfassungSuche,
            this.btnCopyToSammeltopfSuche,
            this.btnCopyToMerklisteSuche,
            this.btnShowArtikeldetailsSuche,
            this.btnOpenBestellerfassungSammeltopf,
            this.btnCopyToMerklisteSammeltopf,
            this.btnDeleteEntrySammeltopf,
            this.btnExportSuche,
            this.btnSammeltopfExportieren,
            this.btnSammeltopfDrucken,
            this.btnSucheDrucken});
			this.barMgrMenuItems.MaxItemId = 11;
			// 
			// btnOpenBestellerfassungSuche
			// 
			this.btnOpenBestellerfassungSuche.Caption = "Bestellerfassung öffnen";
			this.btnOpenBestellerfassungSuche.Enabled = false;
			this.btnOpenBestellerfassungSuche.Glyph = global::Rallerel.Bestellclient.Images16.shopping_cart_edit;
			this.btnOpenBestellerfassungSuche.Id = 0;
			this.btnOpenBestellerfassungSuche.Name = "btnOpenBestellerfassungSuche";
			this.btnOpenBestellerfassungSuche.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpenBestellerfassungSuche_ItemClick);
			// 
			// btnCopyToSammeltopfSuche
			// 
			this.btnCopyToSammeltopfSuche.Caption = "Artikel in Sammeltopf kopieren";
			this.btnCopyToSammeltopfSuche.Enabled = false;
			this.btnCopyToSammeltopfSuche.Glyph = global::Rallerel.Bestellclient.Images16.box_into;
			this.btnCopyToSammeltopfSuche.Id = 1;
			this.btnCopyToSammeltopfSuche.Name = "btnCopyToSammeltopfSuche";
			this.btnCopyToSammeltopfSuche.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCopyToSammeltopfSuche_ItemClick);
			// 
			// btnCopyToMerklisteSuche
			// 
			this.btnCopyToMerklisteSuche.Caption = "Artikel in eine Merkliste kopieren";
			this.btnCopyToMerklisteSuche.Enabled = false;
			this.btnCopyToMerklisteSuche.Glyph = global::Rallerel.Bestellclient.Images16.note_into;
			this.btnCopyToMerklisteSuche.Id = 2;
			this.btnCopyToMerklisteSuche.Name = "btnCopyToMerklisteSuche";
			this.btnCopyToMerklisteSuche.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.btnCopyToMerklisteSuche.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCopyToMerklisteSuche_ItemClick);
			// 
			// btnShowArtikeldetailsSuche
			// 
			this.btnShowArtikeldetailsSuche.Caption = "Artikeldetails anzeigen";
			this.btnShowArtikeldetailsSuche.Enabled = false;
			this.btnShowArtikeldetailsSuche.Glyph = global::Rallerel.Bestellclient.Images16.film_view;
			this.btnShowArtikeldetailsSuche.Id = 3;
			this.btnShowArtikeldetailsSuche.Name = "btnShowArtikeldetailsSuche";
			this.btnShowArtikeldetailsSuche.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnShowArtikeldetailsSuche_ItemClick);
			// 
			// btnOpenBestellerfassungSammeltopf
			// 
			this.btnOpenBestellerfassungSammeltopf.Caption = "Bestellerfassung öffnen";
			this.btnOpenBestellerfassungSammeltopf.Enabled = false;
			this.btnOpenBestellerfassungSammeltopf.Glyph = global::Rallerel.Bestellclient.Images16.shopping_basket_edit;
			this.btnOpenBestellerfassungSammeltopf.Id = 4;
			this.btnOpenBestellerfassungSammeltopf.Name = "btnOpenBestellerfassungSammeltopf";
			this.btnOpenBestellerfassungSammeltopf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpenBestellerfassungSammeltopf_ItemClick);
			// 
			// btnCopyToMerklisteSammeltopf
			// 
			this.btnCopyToMerklisteSammeltopf.Caption = "Sammeltopf In eine Merkliste Kopieren";
			this.btnCopyToMerklisteSammeltopf.Enabled = false;
			this.btnCopyToMerklisteSammeltopf.Glyph = global::Rallerel.Bestellclient.Images16.note_into;
			this.btnCopyToMerklisteSammeltopf.Id = 5;
			this.btnCopyToMerklisteSammeltopf.Name = "btnCopyToMerklisteSammeltopf";
			this.btnCopyToMerklisteSammeltopf.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.btnCopyToMerklisteSammeltopf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCopyToMerklisteSammeltopf_ItemClick);
			// 
			// btnDeleteEntrySammeltopf
			// 
			this.btnDeleteEntrySammeltopf.Caption = "Auswahl entfernen";
			this.btnDeleteEntrySammeltopf.Enabled = false;
			this.btnDeleteEntrySammeltopf.Glyph = global::Rallerel.Bestellclient.Images16.delete;
			this.btnDeleteEntrySammeltopf.Id = 6;
			this.btnDeleteEntrySammeltopf.Name = "btnDeleteEntrySammeltopf";
			this.btnDeleteEntrySammeltopf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeleteEntrySammeltopf_ItemClick);
			// 
			// btnExportSuche
			// 
			this.btnExportSuche.Caption = "Exportieren";
			this.btnExportSuche.Glyph = global::Rallerel.Bestellclient.Images16.export;
			this.btnExportSuche.Id = 7;
			this.btnExportSuche.Name = "btnExportSuche";
			this.btnExportSuche.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExportSuche_ItemClick);
			// 
			// btnSammeltopfExportieren
			// 
			this.btnSammeltopfExportieren.Caption = "Exportieren";
			this.btnSammeltopfExportieren.Glyph = global::Rallerel.Bestellclient.Images16.export;
			this.btnSammeltopfExportieren.Id = 8;
			this.btnSammeltopfExportieren.Name = "btnSammeltopfExportieren";
			this.btnSammeltopfExportieren.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSammeltopfExportieren_ItemClick);
			// 
			// btnSammeltopfDrucken
			// 
			this.btnSammeltopfDrucken.Caption = "Drucken";
			this.btnSammeltopfDrucken.Glyph = global::Rallerel.Bestellclient.Images16.printer2;
			this.btnSammeltopfDrucken.Id = 9;
			this.btnSammeltopfDrucken.Name = "btnSammeltopfDrucken";
			this.btnSammeltopfDrucken.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSammeltopfDrucken_ItemClick);
			// 
			// btnSucheDrucken
			// 
			this.btnSucheDrucken.Caption = "Drucken";
			this.btnSucheDrucken.Glyph = global::Rallerel.Bestellclient.Images16.printer2;
			this.btnSucheDrucken.Id = 10;
			this.btnSucheDrucken.Name = "btnSucheDrucken";
			this.btnSucheDrucken.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSucheDrucken_ItemClick);
			// 
			// popupMenuSammeltopf
			// 
			this.popupMenuSammeltopf.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenBestellerfassungSammeltopf),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCopyToMerklisteSammeltopf),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSammeltopfExportieren, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSammeltopfDrucken, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDeleteEntrySammeltopf)});
			this.popupMenuSammeltopf.Manager = this.barMgrMenuItems;
			this.popupMenuSammeltopf.Name = "popupMenuSammeltopf";
			// 
			// popupMenuSuche
			// 
			this.popupMenuSuche.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenBestellerfassungSuche),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCopyToSammeltopfSuche),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCopyToMerklisteSuche),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnShowArtikeldetailsSuche),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportSuche),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSucheDrucken)});
			this.popupMenuSuche.Manager = this.barMgrMenuItems;
			this.popupMenuSuche.Name = "popupMenuSuche";
			// 
			// delayLoadPreiseTimer
			// 
			this.delayLoadPreiseTimer.Interval = 500;
			this.delayLoadPreiseTimer.Tick += new System.EventHandler(this.delayLoadPreiseTimer_Tick);
			// 
			// preiseBackgroundWorker
			// 
			this.preiseBackgroundWorker.Control = this.preisOverview1;
			this.preiseBackgroundWorker.Properties.CanCancelOperation = false;
			this.preiseBackgroundWorker.Properties.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image1")));
			this.preiseBackgroundWorker.Properties.ProgresBarType = Rallerel.Bestellclient.App.Shared.ProgresBarType.Wheel;
			this.preiseBackgroundWorker.Properties.StatusText = "Artikelpreise werden geladen";
			this.preiseBackgroundWorker.WorkerReportsProgress = false;
			this.preiseBackgroundWorker.WorkerSupportsCancellation = false;
			this.preiseBackgroundWorker.DoWork += new System.EventHandler<System.ComponentModel.DoWorkEventArgs>(this.preiseBackgroundWorker_DoWork);
			this.preiseBackgroundWorker.RunWorkerCompleted += new System.EventHandler<System.ComponentModel.RunWorkerCompletedEventArgs>(this.preiseBackgroundWorker_RunWorkerCompleted);
			// 
			// ArtikelSuche
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(886, 574);
			this.Controls.Add(this.artikelBrowserSuche);
			this.Controls.Add(this.pnlModalButtons);
			this.Controls.Add(this.pnlLeftButtons);
			this.Controls.Add(this.splitterControl1);
			this.Controls.Add(this.xtraTabControl1);
			this.Controls.Add(this.pnlSuchauswahl);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this, 0);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ArtikelSuche";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Artikelsuche";
			this.Load += new System.EventHandler(this.ArtikelSuche_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ArtikelSuche_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.pnlSuchauswahl)).EndInit();
			this.pnlSuchauswahl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
			this.xtraTabControl1.ResumeLayout(false);
			this.pageSammeltopf.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.pagePreise.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pnlLeftButtons)).EndInit();
			this.pnlLeftButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pnlModalButtons)).EndInit();
			this.pnlModalButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.barMgrMenuItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuSammeltopf)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuSuche)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.PanelControl pnlSuchauswahl;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage pageSammeltopf;
		private DevExpress.XtraTab.XtraTabPage pagePreise;
		private DevExpress.XtraEditors.SplitterControl splitterControl1;
		private DevExpress.XtraEditors.PanelControl pnlLeftButtons;
		private Rallerel.Bestellclient.App.Shared.ArtikelBrowser artikelBrowserSuche;
		private Rallerel.Bestellclient.App.Shared.Panel.Help.DynamicHelpProvider dynamicHelpProvider1;
		private Rallerel.Bestellclient.App.Shared.Suche.SuchPanel suchPanel1;
		private Rallerel.Bestellclient.App.Shared.StatusBackgroundOverlay.OverlayBackgroundWorker overlayBackgroundWorker1;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.SimpleButton btnSammeltopfCopyToMerkliste;
		private DevExpress.XtraEditors.SimpleButton btnSammelopfBestellen;
		private DevExpress.XtraEditors.SimpleButton btnSucheArtikelDetails;
		private DevExpress.XtraEditors.SimpleButton btnSucheInMerklisteKopieren;
		private DevExpress.XtraEditors.SimpleButton btnSucheInSammeltopfKopieren;
		private DevExpress.XtraEditors.SimpleButton btnSucheBestellungErfassen;
		private Rallerel.Bestellclient.App.Shared.ArtikelBrowser artikelBrowserSammeltopf;
		private Rallerel.Bestellclient.App.Shared.Preise.PreisOverview preisOverview1;
		private DevExpress.XtraEditors.SimpleButton btnSammeltopfRemoveEntry;
		private DevExpress.XtraBars.BarManager barMgrMenuItems;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.PopupMenu popupMenuSammeltopf;
		private DevExpress.XtraBars.PopupMenu popupMenuSuche;
		private DevExpress.XtraBars.BarButtonItem btnOpenBestellerfassungSuche;
		private DevExpress.XtraBars.BarButtonItem btnCopyToSammeltopfSuche;
		private DevExpress.XtraBars.BarButtonItem btnCopyToMerklisteSuche;
		private DevExpress.XtraBars.BarButtonItem btnShowArtikeldetailsSuche;
		private DevExpress.XtraBars.BarButtonItem btnOpenBestellerfassungSammeltopf;
		private DevExpress.XtraBars.BarButtonItem btnCopyToMerklisteSammeltopf;
		private DevExpress.XtraBars.BarButtonItem btnDeleteEntrySammeltopf;
		private System.Windows.Forms.Timer delayLoadPreiseTimer;
		private Rallerel.Bestellclient.App.Shared.StatusBackgroundOverlay.OverlayBackgroundWorker preiseBackgroundWorker;
		private DevExpress.XtraBars.BarButtonItem btnExportSuche;
		private DevExpress.XtraBars.BarButtonItem btnSammeltopfExportieren;
		private DevExpress.XtraBars.BarButtonItem btnSammeltopfDrucken;
		private DevExpress.XtraBars.BarButtonItem btnSucheDrucken;
		private DevExpress.XtraEditors.PanelControl pnlModalButtons;
		private DevExpress.XtraEditors.SimpleButton simpleButton2;
		private DevExpress.XtraEditors.SimpleButton simpleButton1;
	}
}
