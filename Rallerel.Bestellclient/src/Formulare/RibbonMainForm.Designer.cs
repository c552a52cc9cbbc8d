namespace Rallerel.Bestellclient.Formulare {
	partial class RibbonMainForm {

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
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
			DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem1 = new DevExpress.Utils.ToolTipSeparatorItem();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RibbonMainForm));
			DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem2 = new DevExpress.Utils.ToolTipSeparatorItem();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem14 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem15 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem16 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem17 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem18 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem19 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem20 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem18 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip19 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem21 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem19 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip20 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem22 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem20 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip21 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem23 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem21 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip22 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem24 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem22 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip23 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem25 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem23 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip24 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem26 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem24 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip25 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem27 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem25 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip26 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem28 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem26 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip27 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem29 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem27 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip28 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem30 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem28 = new DevExpress.Utils.ToolTipItem();
			this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.appMenu = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
			this.popupControlContainer1 = new DevExpress.XtraBars.PopupControlContainer(this.components);
			this.btnSettings = new DevExpress.XtraEditors.SimpleButton();
			this.btnExitButton = new DevExpress.XtraEditors.SimpleButton();
			this.btnLogin = new DevExpress.XtraBars.BarButtonItem();
			this.btnLogout = new DevExpress.XtraBars.BarButtonItem();
			this.btnEditPassword = new DevExpress.XtraBars.BarButtonItem();
			this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
			this.btnPrint = new DevExpress.XtraBars.BarButtonItem();
			this.btnPrintPreview = new DevExpress.XtraBars.BarButtonItem();
			this.btnSave = new DevExpress.XtraBars.BarButtonItem();
			this.btnOpenFile = new DevExpress.XtraBars.BarButtonItem();
			this.btnUpdatesSuchen = new DevExpress.XtraBars.BarButtonItem();
			this.btnLivesupport = new DevExpress.XtraBars.BarButtonItem();
			this.popupMruList = new DevExpress.XtraBars.PopupControlContainer(this.components);
			this.mruListControl1 = new Rallerel.Bestellclient.App.Shared.MruList.MruListControl();
			this.btnArtikelSuchen = new DevExpress.XtraBars.BarButtonItem();
			this.btnHelp = new DevExpress.XtraBars.BarButtonItem();
			this.chkDynamicHelp = new DevExpress.XtraBars.BarCheckItem();
			this.btnOpenBestellerfassung = new DevExpress.XtraBars.BarButtonItem();
			this.btnOpenSammeltopfBestellerfassung = new DevExpress.XtraBars.BarButtonItem();
			this.btnSubmitOrder = new DevExpress.XtraBars.BarButtonItem();
			this.btnCopyToSammeltopf = new DevExpress.XtraBars.BarButtonItem();
			this.btnCopyToMerkliste = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonGroup1 = new DevExpress.XtraBars.BarButtonGroup();
			this.checkMerklisten = new DevExpress.XtraBars.BarCheckItem();
			this.checkPlaner = new DevExpress.XtraBars.BarCheckItem();
			this.Skins = new DevExpress.XtraBars.RibbonGalleryBarItem();
			this.btnShowArtikelDetails = new DevExpress.XtraBars.BarButtonItem();
			this.btnHorizontalVerteilen = new DevExpress.XtraBars.BarButtonItem();
			this.grpMengenVerteilen = new DevExpress.XtraBars.BarButtonGroup();
			this.btnVertikalVerteilen = new DevExpress.XtraBars.BarButtonItem();
			this.btnGlobalVerteilen = new DevExpress.XtraBars.BarButtonItem();
			this.barLinkContainerItem1 = new DevExpress.XtraBars.BarLinkContainerItem();
			this.barLinkContainerItem2 = new DevExpress.XtraBars.BarLinkContainerItem();
			this.btnUndo = new DevExpress.XtraBars.BarButtonItem();
			this.btnRedo = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
			this.btnRechnungen = new DevExpress.XtraBars.BarButtonItem();
			this.statusImage = new DevExpress.XtraBars.BarStaticItem();
			this.btnOffeneBestellungen = new DevExpress.XtraBars.BarButtonItem();
			this.btnAlteBestellungen = new DevExpress.XtraBars.BarButtonItem();
			this.btnExport = new DevExpress.XtraBars.BarButtonItem();
			this.btnAbbout = new DevExpress.XtraBars.BarButtonItem();
			this.btnNeueBestellung = new DevExpress.XtraBars.BarButtonItem();
			this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPage3 = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.ribbonPageGroup6 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup7 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPage2 = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
			this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
			this.dpDynamicHelp = new DevExpress.XtraBars.Docking.DockPanel();
			this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
			this.helpPanel1 = new Rallerel.Bestellclient.App.Shared.Panel.Help.HelpPanel();
			this.dpMerklisten = new DevExpress.XtraBars.Docking.DockPanel();
			this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
			this.merklistePanel1 = new Rallerel.Bestellclient.App.Shared.Panel.Merkliste.MerklistePanel();
			this.dpPlaner = new DevExpress.XtraBars.Docking.DockPanel();
			this.controlContainer2 = new DevExpress.XtraBars.Docking.ControlContainer();
			this.planerPanel1 = new Rallerel.Bestellclient.App.Shared.Panel.Planer.PlanerPanel();
			this.tabbedMdiManager = new DevExpress.XtraTabbedMdi.XtraTabbedMdiManager(this.components);
			this.dynamicHelpProvider1 = new Rallerel.Bestellclient.App.Shared.Panel.Help.DynamicHelpProvider(this.components);
			this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
			this.undoHandler1 = new Rallerel.Bestellclient.App.Shared.Undo.UndoHandler(this.components);
			this.DxPrintingSystem = new DevExpress.XtraPrinting.PrintingSystem(this.components);
			((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.appMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).BeginInit();
			this.popupControlContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.popupMruList)).BeginInit();
			this.popupMruList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
			this.dpDynamicHelp.SuspendLayout();
			this.dockPanel1_Container.SuspendLayout();
			this.dpMerklisten.SuspendLayout();
			this.controlContainer1.SuspendLayout();
			this.dpPlaner.SuspendLayout();
			this.controlContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabbedMdiManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DxPrintingSystem)).BeginInit();
			this.SuspendLayout();
			// 
			// ribbon
			// 
			this.ribbon.ApplicationButtonDropDownControl = this.appMenu;
			this.ribbon.ApplicationIcon = ((System.Drawing.Bitmap)(resources.GetObject("ribbon.ApplicationIcon")));
			this.ribbon.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
				new DevExpress.XtraBars.BarManagerCategory("Bestellen", new System.Guid("43ec2d20-56ab-4450-87be-2b543f31103a")),
				new DevExpress.XtraBars.BarManagerCategory("Hilfe", new System.Guid("db25140b-82b1-434e-85ca-37baed0a5cbb")),
				new DevExpress.XtraBars.BarManagerCategory("Standard", new System.Guid("0545017c-fb7e-414b-b68f-59cb56b03ee3")),
				new DevExpress.XtraBars.BarManagerCategory("Artikelsuche", new System.Guid("b991de40-eba6-4c81-a14d-d0144ee4d58d"))});
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.ribbon, 0);
			this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
				this.btnArtikelSuchen,
				this.btnSave,
				this.btnPrint,
				this.btnHelp,
				this.chkDynamicHelp,
				this.btnOpenBestellerfassung,
				this.btnOpenSammeltopfBestellerfassung,
				this.btnSubmitOrder,
				this.btnCopyToSammeltopf,
				this.btnCopyToMerkliste,
				this.barButtonGroup1,
				this.checkMerklisten,
				this.checkPlaner,
				this.Skins,
				this.btnShowArtikelDetails,
				this.btnHorizontalVerteilen,
				this.grpMengenVerteilen,
				this.btnVertikalVerteilen,
				this.btnGlobalVerteilen,
				this.barLinkContainerItem1,
				this.barLinkContainerItem2,
				this.barSubItem1,
				this.btnPrintPreview,
				this.btnOpenFile,
				this.btnUndo,
				this.btnRedo,
				this.btnLogin,
				this.btnLogout,
				this.barButtonItem1,
				this.btnRechnungen,
				this.statusImage,
				this.btnOffeneBestellungen,
				this.btnAlteBestellungen,
				this.btnEditPassword,
				this.btnExport,
				this.btnUpdatesSuchen,
				this.btnAbbout,
				this.btnNeueBestellung,
				this.btnLivesupport});
			this.ribbon.Location = new System.Drawing.Point(0, 0);
			this.ribbon.MaxItemId = 50;
			this.ribbon.Name = "ribbon";
			this.ribbon.PageHeaderItemLinks.Add(this.btnLivesupport);
			this.ribbon.PageHeaderItemLinks.Add(this.chkDynamicHelp);
			this.ribbon.PageHeaderItemLinks.Add(this.btnHelp);
			this.ribbon.PageHeaderItemLinks.Add(this.btnAbbout);
			this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
				this.ribbonPage1,
				this.ribbonPage3,
				this.ribbonPage2});
			this.ribbon.SelectedPage = this.ribbonPage1;
			this.ribbon.Size = new System.Drawing.Size(1047, 144);
			this.ribbon.StatusBar = this.ribbonStatusBar;
			this.ribbon.Toolbar.ItemLinks.Add(this.btnLogin);
			this.ribbon.Toolbar.ItemLinks.Add(this.btnLogout);
			this.ribbon.Toolbar.ItemLinks.Add(this.btnOpenFile);
			this.ribbon.Toolbar.ItemLinks.Add(this.btnSave);
			this.ribbon.Toolbar.ItemLinks.Add(this.btnPrint);
			this.ribbon.Toolbar.ItemLinks.Add(this.btnPrintPreview);
			this.ribbon.Toolbar.ItemLinks.Add(this.btnExport);
			this.ribbon.Toolbar.ItemLinks.Add(this.btnShowArtikelDetails);
			this.ribbon.Toolbar.ItemLinks.Add(this.btnUndo);
			this.ribbon.Toolbar.ItemLinks.Add(this.btnRedo);
			this.ribbon.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Above;
			// 
			// appMenu
			// 
			this.appMenu.BottomPaneControlContainer = this.popupControlContainer1;
			this.appMenu.ItemLinks.Add(this.btnLogin);
			this.appMenu.ItemLinks.Add(this.btnLogout);
			this.appMenu.ItemLinks.Add(this.btnEditPassword, true);
			this.appMenu.ItemLinks.Add(this.barSubItem1, true);
			this.appMenu.ItemLinks.Add(this.btnSave);
			this.appMenu.ItemLinks.Add(this.btnOpenFile);
			this.appMenu.ItemLinks.Add(this.btnUpdatesSuchen, true);
			this.appMenu.ItemLinks.Add(this.btnLivesupport);
			this.appMenu.MenuDrawMode = DevExpress.XtraBars.MenuDrawMode.LargeImagesTextDescription;
			this.appMenu.Name = "appMenu";
			this.appMenu.Ribbon = this.ribbon;
			this.appMenu.RightPaneControlContainer = this.popupMruList;
			this.appMenu.ShowRightPane = true;
			// 
			// popupControlContainer1
			// 
			this.popupControlContainer1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.popupControlContainer1.Appearance.Options.UseBackColor = true;
			this.popupControlContainer1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.popupControlContainer1.Controls.Add(this.btnSettings);
			this.popupControlContainer1.Controls.Add(this.btnExitButton);
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.popupControlContainer1, 0);
			this.popupControlContainer1.Location = new System.Drawing.Point(251, 211);
			this.popupControlContainer1.Name = "popupControlContainer1";
			this.popupControlContainer1.Ribbon = this.ribbon;
			this.popupControlContainer1.Size = new System.Drawing.Size(209, 29);
			this.popupControlContainer1.TabIndex = 5;
			this.popupControlContainer1.Visible = false;
			// 
			// btnSettings
			// 
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.btnSettings, 0);
			this.btnSettings.Image = Images16.preferences_edit;
			this.btnSettings.Location = new System.Drawing.Point(3, 0);
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.Size = new System.Drawing.Size(102, 29);
			this.btnSettings.TabIndex = 0;
			this.btnSettings.Text = "Einstellungen";
			this.btnSettings.Click += new System.EventHandler(this.btnSettings_Clicked);
			// 
			// btnExitButton
			// 
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.btnExitButton, 0);
			this.btnExitButton.Image = Images16.exit;
			this.btnExitButton.Location = new System.Drawing.Point(111, 0);
			this.btnExitButton.Name = "btnExitButton";
			this.btnExitButton.Size = new System.Drawing.Size(94, 29);
			this.btnExitButton.TabIndex = 0;
			this.btnExitButton.Text = "Beenden";
			this.btnExitButton.Click += new System.EventHandler(this.btnExitButton_Click);
			// 
			// btnLogin
			// 
			this.btnLogin.Caption = "Anmelden";
			this.btnLogin.Description = "Meldet Sie am Server Ihres Lieferanten an";
			this.btnLogin.Glyph = Images16.keys;
			this.btnLogin.Id = 37;
			this.btnLogin.LargeGlyph = Images32.keys;
			this.btnLogin.Name = "btnLogin";
			toolTipTitleItem1.Text = "Anmelden";
			toolTipItem1.Appearance.Image = Images48.keys;
			toolTipItem1.Appearance.Options.UseImage = true;
			toolTipItem1.Image = Images48.keys;
			toolTipItem1.LeftIndent = 6;
			toolTipItem1.Text = "Öffnet einen Dialog zum Anmelden bei einem Lieferanten";
			superToolTip1.Items.Add(toolTipTitleItem1);
			superToolTip1.Items.Add(toolTipItem1);
			this.btnLogin.SuperTip = superToolTip1;
			this.btnLogin.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLogin_ItemClick);
			// 
			// btnLogout
			// 
			this.btnLogout.Caption = "Abmelden";
			this.btnLogout.Description = "Meldet Sie vom Server Ihres Lieferanten ab";
			this.btnLogout.Enabled = false;
			this.btnLogout.Glyph = Images16._lock;
			this.btnLogout.Id = 38;
			this.btnLogout.LargeGlyph = Images32._lock;
			this.btnLogout.Name = "btnLogout";
			toolTipTitleItem2.Text = "Abmelden";
			toolTipItem2.Appearance.Image = Images48._lock;
			toolTipItem2.Appearance.Options.UseImage = true;
			toolTipItem2.Image = Images48._lock;
			toolTipItem2.LeftIndent = 6;
			toolTipItem2.Text = "Trennt die Verbindung zum Lieferanten.";
			superToolTip2.Items.Add(toolTipTitleItem2);
			superToolTip2.Items.Add(toolTipItem2);
			this.btnLogout.SuperTip = superToolTip2;
			this.btnLogout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLogout_ItemClick);
			// 
			// btnEditPassword
			// 
			this.btnEditPassword.Caption = "Passwort ändern";
			this.btnEditPassword.Description = "Ermöglicht das Ändern des Passwortes bei Ihrem Lieferanten";
			this.btnEditPassword.Enabled = false;
			this.btnEditPassword.Glyph = Images16.key_edit;
			this.btnEditPassword.Id = 44;
			this.btnEditPassword.LargeGlyph = Images32.key_edit;
			this.btnEditPassword.Name = "btnEditPassword";
			toolTipTitleItem3.Text = "Passwort ändern";
			toolTipItem3.Appearance.Image = Images48.key_edit;
			toolTipItem3.Appearance.Options.UseImage = true;
			toolTipItem3.Image = Images48.key_edit;
			toolTipItem3.LeftIndent = 6;
			toolTipItem3.Text = "Ermöglicht das Ändern Ihres Passwortes bei Ihrem Lieferanten";
			toolTipTitleItem4.LeftIndent = 6;
			toolTipTitleItem4.Text = "Anmeldung erforderlich";
			superToolTip3.Items.Add(toolTipTitleItem3);
			superToolTip3.Items.Add(toolTipItem3);
			superToolTip3.Items.Add(toolTipSeparatorItem1);
			superToolTip3.Items.Add(toolTipTitleItem4);
			this.btnEditPassword.SuperTip = superToolTip3;
			this.btnEditPassword.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEditPassword_ItemClick);
			// 
			// barSubItem1
			// 
			this.barSubItem1.Caption = "Drucken";
			this.barSubItem1.Description = "Ermöglicht das Drucken von Formulardaten";
			this.barSubItem1.Glyph = Images16.printer2;
			this.barSubItem1.Id = 24;
			this.barSubItem1.LargeGlyph = Images32.printer2;
			this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.btnPrint),
				new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintPreview)});
			this.barSubItem1.Name = "barSubItem1";
			// 
			// btnPrint
			// 
			this.btnPrint.Caption = "Drucken";
			this.btnPrint.CategoryGuid = new System.Guid("0545017c-fb7e-414b-b68f-59cb56b03ee3");
			this.btnPrint.Description = "Druckt die aktuellen Formulardaten";
			this.btnPrint.Enabled = false;
			this.btnPrint.Glyph = Images16.printer2;
			this.btnPrint.Id = 3;
			this.btnPrint.LargeGlyph = Images32.printer2;
			this.btnPrint.Name = "btnPrint";
			toolTipTitleItem5.Text = "Drucken";
			toolTipItem4.Appearance.Image = Images48.printer2;
			toolTipItem4.Appearance.Options.UseImage = true;
			toolTipItem4.Image = Images48.printer2;
			toolTipItem4.LeftIndent = 6;
			toolTipItem4.Text = "Druckt die aktuellen Formulardaten";
			superToolTip4.Items.Add(toolTipTitleItem5);
			superToolTip4.Items.Add(toolTipItem4);
			this.btnPrint.SuperTip = superToolTip4;
			this.btnPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrint_ItemClick);
			// 
			// btnPrintPreview
			// 
			this.btnPrintPreview.Caption = "Druckvorschau";
			this.btnPrintPreview.Description = "Öffnet eine Druckvorschau für das aktuelle Formular";
			this.btnPrintPreview.Enabled = false;
			this.btnPrintPreview.Glyph = Images16.document_view;
			this.btnPrintPreview.Id = 26;
			this.btnPrintPreview.LargeGlyph = Images32.document_view;
			this.btnPrintPreview.Name = "btnPrintPreview";
			toolTipTitleItem6.Text = "Druckvorschau";
			toolTipItem5.Appearance.Image = Images48.document_view;
			toolTipItem5.Appearance.Options.UseImage = true;
			toolTipItem5.Image = Images48.document_view;
			toolTipItem5.LeftIndent = 6;
			toolTipItem5.Text = "Öffnet eine Druckvorschau für das aktuelle Formular";
			superToolTip5.Items.Add(toolTipTitleItem6);
			superToolTip5.Items.Add(toolTipItem5);
			this.btnPrintPreview.SuperTip = superToolTip5;
			this.btnPrintPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrintPreview_ItemClick);
			// 
			// btnSave
			// 
			this.btnSave.Caption = "Speichern";
			this.btnSave.CategoryGuid = new System.Guid("0545017c-fb7e-414b-b68f-59cb56b03ee3");
			this.btnSave.Description = "Speichert die aktuellen Formulardaten";
			this.btnSave.Enabled = false;
			this.btnSave.Glyph = Images16.floppy_disk2;
			this.btnSave.Id = 2;
			this.btnSave.LargeGlyph = Images32.floppy_disk;
			this.btnSave.Name = "btnSave";
			toolTipTitleItem7.Text = "Speichern";
			toolTipItem6.Appearance.Image = Images48.floppy_disk2;
			toolTipItem6.Appearance.Options.UseImage = true;
			toolTipItem6.Image = Images48.floppy_disk2;
			toolTipItem6.LeftIndent = 6;
			toolTipItem6.Text = "Speichert die aktuellen Formulardaten";
			superToolTip6.Items.Add(toolTipTitleItem7);
			superToolTip6.Items.Add(toolTipItem6);
			this.btnSave.SuperTip = superToolTip6;
			this.btnSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSave_ItemClick);
			// 
			// btnOpenFile
			// 
			this.btnOpenFile.Caption = "Öffnen";
			this.btnOpenFile.Description = "Öffnet eine Datei";
			this.btnOpenFile.Glyph = Images16.folder_out;
			this.btnOpenFile.Id = 27;
			this.btnOpenFile.LargeGlyph = Images32.folder_out;
			this.btnOpenFile.Name = "btnOpenFile";
			toolTipTitleItem8.Text = "Datei öffnen";
			toolTipItem7.Appearance.Image = Images48.folder_out;
			toolTipItem7.Appearance.Options.UseImage = true;
			toolTipItem7.Image = Images48.folder_out;
			toolTipItem7.LeftIndent = 6;
			toolTipItem7.Text = "Öffnet ein Suchformular zum Auswählen einer Bestellclient Datei";
			superToolTip7.Items.Add(toolTipTitleItem8);
			superToolTip7.Items.Add(toolTipItem7);
			this.btnOpenFile.SuperTip = superToolTip7;
			this.btnOpenFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpenFile_ItemClick);
			// 
			// btnUpdatesSuchen
			// 
			this.btnUpdatesSuchen.Caption = "Nach Updates suchen";
			this.btnUpdatesSuchen.Description = "Startet die automatische Suche nach Programmupdates";
			this.btnUpdatesSuchen.Glyph = Images16.download;
			this.btnUpdatesSuchen.Id = 46;
			this.btnUpdatesSuchen.LargeGlyph = Images32.download;
			this.btnUpdatesSuchen.Name = "btnUpdatesSuchen";
			toolTipTitleItem9.Text = "Nach Updates suchen";
			toolTipItem8.Appearance.Image = Images48.download;
			toolTipItem8.Appearance.Options.UseImage = true;
			toolTipItem8.Image = Images48.download;
			toolTipItem8.LeftIndent = 6;
			toolTipItem8.Text = "Startet die automatische Updatesuche.";
			superToolTip8.Items.Add(toolTipTitleItem9);
			superToolTip8.Items.Add(toolTipItem8);
			this.btnUpdatesSuchen.SuperTip = superToolTip8;
			this.btnUpdatesSuchen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUpdatesSuchen_ItemClick);
			// 
			// btnLivesupport
			// 
			this.btnLivesupport.Caption = "Livesupport starten";
			this.btnLivesupport.Description = "Startet ein Einwahlprogramm, für den Direktsupport.";
			this.btnLivesupport.Glyph = ((System.Drawing.Image)(resources.GetObject("btnLivesupport.Glyph")));
			this.btnLivesupport.Id = 49;
			this.btnLivesupport.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnLivesupport.LargeGlyph")));
			this.btnLivesupport.Name = "btnLivesupport";
			toolTipTitleItem10.Text = "Livesupport starten";
			toolTipItem9.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
			toolTipItem9.Appearance.Options.UseImage = true;
			toolTipItem9.Image = ((System.Drawing.Image)(resources.GetObject("toolTipItem9.Image")));
			toolTipItem9.LeftIndent = 6;
			toolTipItem9.Text = "Startet ein Einwahlprogramm, mit dessen Hilfe ein Mitarbeiter von Beispielfirma ihnen direkt bei Ihrem Problem helfen kann.";
			toolTipTitleItem11.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image1")));
			toolTipTitleItem11.Appearance.Options.UseImage = true;
			toolTipTitleItem11.Image = ((System.Drawing.Image)(resources.GetObject("toolTipTitleItem11.Image")));
			toolTipTitleItem11.LeftIndent = 6;
			toolTipTitleItem11.Text = "Internetverbindung erforderlich.";
			superToolTip9.Items.Add(toolTipTitleItem10);
			superToolTip9.Items.Add(toolTipItem9);
			superToolTip9.Items.Add(toolTipSeparatorItem2);
			superToolTip9.Items.Add(toolTipTitleItem11);
			this.btnLivesupport.SuperTip = superToolTip9;
			this.btnLivesupport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLivesupport_ItemClick);
			// 
			// popupMruList
			// 
			this.popupMruList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.popupMruList.Controls.Add(this.mruListControl1);
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.popupMruList, 0);
			this.popupMruList.Location = new System.Drawing.Point(304, 246);
			this.popupMruList.Name = "popupMruList";
			this.popupMruList.Ribbon = this.ribbon;
			this.popupMruList.Size = new System.Drawing.Size(200, 177);
			this.popupMruList.TabIndex = 10;
			this.popupMruList.Visible = false;
			// 
			// mruListControl1
			// 
			this.mruListControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.mruListControl1, 0);
			this.mruListControl1.Location = new System.Drawing.Point(0, 0);
			this.mruListControl1.Name = "mruListControl1";
			this.mruListControl1.Size = new System.Drawing.Size(200, 177);
			this.mruListControl1.TabIndex = 0;
			this.mruListControl1.FileClicked += new System.EventHandler<Rallerel.Bestellclient.App.Shared.MruList.MruFileEventArgs>(this.mruListControl1_FileClicked);
			// 
			// btnArtikelSuchen
			// 
			this.btnArtikelSuchen.Caption = "Artikel Suchen";
			this.btnArtikelSuchen.CategoryGuid = new System.Guid("b991de40-eba6-4c81-a14d-d0144ee4d58d");
			this.btnArtikelSuchen.Glyph = Images16.find;
			this.btnArtikelSuchen.Id = 1;
			this.btnArtikelSuchen.Name = "btnArtikelSuchen";
			toolTipTitleItem12.Text = "Artikel suchen";
			toolTipItem10.Appearance.Image = Images48.find;
			toolTipItem10.Appearance.Options.UseImage = true;
			toolTipItem10.Image = Images48.find;
			toolTipItem10.LeftIndent = 6;
			toolTipItem10.Text = "Öffnet ein Formular zur Artikelsuche";
			superToolTip10.Items.Add(toolTipTitleItem12);
			superToolTip10.Items.Add(toolTipItem10);
			this.btnArtikelSuchen.SuperTip = superToolTip10;
			this.btnArtikelSuchen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnArtikelSuchen_ItemClick);
			// 
			// btnHelp
			// 
			this.btnHelp.Caption = "Hilfe";
			this.btnHelp.CategoryGuid = new System.Guid("db25140b-82b1-434e-85ca-37baed0a5cbb");
			this.btnHelp.Glyph = Images16.help2;
			this.btnHelp.Id = 4;
			this.btnHelp.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F1);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnHelp_ItemClick);
			// 
			// chkDynamicHelp
			// 
			this.chkDynamicHelp.Caption = "Dynamische Hilfe";
			this.chkDynamicHelp.CategoryGuid = new System.Guid("db25140b-82b1-434e-85ca-37baed0a5cbb");
			this.chkDynamicHelp.Checked = true;
			this.chkDynamicHelp.Glyph = Images16.window_information;
			this.chkDynamicHelp.Id = 5;
			this.chkDynamicHelp.Name = "chkDynamicHelp";
			toolTipTitleItem13.Text = "Dynamische Hilfe anzeigen / ausblenden";
			toolTipItem11.Appearance.Image = Images48.window_information;
			toolTipItem11.Appearance.Options.UseImage = true;
			toolTipItem11.Image = Images48.window_information;
			toolTipItem11.LeftIndent = 6;
			toolTipItem11.Text = "Schaltet die Anzeige der Dynamischen Hilfe ein bzw. aus.";
			superToolTip11.Items.Add(toolTipTitleItem13);
			superToolTip11.Items.Add(toolTipItem11);
			this.chkDynamicHelp.SuperTip = superToolTip11;
			this.chkDynamicHelp.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.chkDynamicHelp.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkDynamicHelp_CheckedChanged);
			// 
			// btnOpenBestellerfassung
			// 
			this.btnOpenBestellerfassung.Caption = "Bestellerfassung öffnen";
			this.btnOpenBestellerfassung.CategoryGuid = new System.Guid("43ec2d20-56ab-4450-87be-2b543f31103a");
			this.btnOpenBestellerfassung.Enabled = false;
			this.btnOpenBestellerfassung.Glyph = Images16.shopping_cart_edit;
			this.btnOpenBestellerfassung.Id = 6;
			this.btnOpenBestellerfassung.Name = "btnOpenBestellerfassung";
			toolTipTitleItem14.Text = "Bestellerfassung öffnen";
			toolTipItem12.Appearance.Image = Images48.shopping_cart_edit;
			toolTipItem12.Appearance.Options.UseImage = true;
			toolTipItem12.Image = Images48.shopping_cart_edit;
			toolTipItem12.LeftIndent = 6;
			toolTipItem12.Text = "Öffnet die Bestellerfassung mit den ausgewählten Artikeln";
			superToolTip12.Items.Add(toolTipTitleItem14);
			superToolTip12.Items.Add(toolTipItem12);
			this.btnOpenBestellerfassung.SuperTip = superToolTip12;
			this.btnOpenBestellerfassung.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpenBestellerfassung_ItemClick);
			// 
			// btnOpenSammeltopfBestellerfassung
			// 
			this.btnOpenSammeltopfBestellerfassung.Caption = "Bestellerfassung für Sammeltopf öffnen";
			this.btnOpenSammeltopfBestellerfassung.CategoryGuid = new System.Guid("43ec2d20-56ab-4450-87be-2b543f31103a");
			this.btnOpenSammeltopfBestellerfassung.Enabled = false;
			this.btnOpenSammeltopfBestellerfassung.Glyph = Images16.shopping_basket_edit;
			this.btnOpenSammeltopfBestellerfassung.Id = 7;
			this.btnOpenSammeltopfBestellerfassung.Name = "btnOpenSammeltopfBestellerfassung";
			toolTipTitleItem15.Text = "Sammeltopf für Bestellung verwenden";
			toolTipItem13.Appearance.Image = Images48.shopping_basket_edit;
			toolTipItem13.Appearance.Options.UseImage = true;
			toolTipItem13.Image = Images48.shopping_basket_edit;
			toolTipItem13.LeftIndent = 6;
			toolTipItem13.Text = "Öffnet eine Bestellerfassung mit den Artikeln des Sammeltopfs";
			superToolTip13.Items.Add(toolTipTitleItem15);
			superToolTip13.Items.Add(toolTipItem13);
			this.btnOpenSammeltopfBestellerfassung.SuperTip = superToolTip13;
			this.btnOpenSammeltopfBestellerfassung.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpenSammeltopfBestellerfassung_ItemClick);
			// 
			// btnSubmitOrder
			// 
			this.btnSubmitOrder.Caption = "Bestellung absenden";
			this.btnSubmitOrder.CategoryGuid = new System.Guid("43ec2d20-56ab-4450-87be-2b543f31103a");
			this.btnSubmitOrder.Enabled = false;
			this.btnSubmitOrder.Glyph = Images16.shopping_cart_ok;
			this.btnSubmitOrder.Id = 8;
			this.btnSubmitOrder.Name = "btnSubmitOrder";
			toolTipTitleItem16.Text = "Bestellung absenden";
			toolTipItem14.Appearance.Image = Images48.shopping_cart_ok;
			toolTipItem14.Appearance.Options.UseImage = true;
			toolTipItem14.Image = Images48.shopping_cart_ok;
			toolTipItem14.LeftIndent = 6;
			toolTipItem14.Text = "Übermittelt die aktuell geöffnete Bestellung an den Server Ihres Lieferanten.";
			superToolTip14.Items.Add(toolTipTitleItem16);
			superToolTip14.Items.Add(toolTipItem14);
			this.btnSubmitOrder.SuperTip = superToolTip14;
			this.btnSubmitOrder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSubmitOrder_ItemClick);
			// 
			// btnCopyToSammeltopf
			// 
			this.btnCopyToSammeltopf.Caption = "In den Sammeltopf kopieren";
			this.btnCopyToSammeltopf.Enabled = false;
			this.btnCopyToSammeltopf.Glyph = Images16.box_into;
			this.btnCopyToSammeltopf.Id = 9;
			this.btnCopyToSammeltopf.Name = "btnCopyToSammeltopf";
			toolTipTitleItem17.Text = "In den Sammeltopf kopieren";
			toolTipItem15.Appearance.Image = Images48.box_into;
			toolTipItem15.Appearance.Options.UseImage = true;
			toolTipItem15.Image = Images48.box_into;
			toolTipItem15.LeftIndent = 6;
			toolTipItem15.Text = "Kopiert die ausgewählten Artikeln in den Sammeltopf";
			superToolTip15.Items.Add(toolTipTitleItem17);
			superToolTip15.Items.Add(toolTipItem15);
			this.btnCopyToSammeltopf.SuperTip = superToolTip15;
			this.btnCopyToSammeltopf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCopyToSammeltopf_ItemClick);
			// 
			// btnCopyToMerkliste
			// 
			this.btnCopyToMerkliste.Caption = "In eine Merkliste kopieren";
			this.btnCopyToMerkliste.Enabled = false;
			this.btnCopyToMerkliste.Glyph = Images16.note_into;
			this.btnCopyToMerkliste.Id = 10;
			this.btnCopyToMerkliste.Name = "btnCopyToMerkliste";
			toolTipTitleItem18.Text = "In eine Merkliste kopieren";
			toolTipItem16.Appearance.Image = Images48.note_into;
			toolTipItem16.Appearance.Options.UseImage = true;
			toolTipItem16.Image = Images48.note_into;
			toolTipItem16.LeftIndent = 6;
			toolTipItem16.Text = "Kopiert die Ausgewählten Artikel in eine Merkliste";
			superToolTip16.Items.Add(toolTipTitleItem18);
			superToolTip16.Items.Add(toolTipItem16);
			this.btnCopyToMerkliste.SuperTip = superToolTip16;
			this.btnCopyToMerkliste.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.btnCopyToMerkliste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCopyToMerkliste_ItemClick);
			// 
			// barButtonGroup1
			// 
			this.barButtonGroup1.Caption = "Sammeltopf";
			this.barButtonGroup1.Id = 11;
			this.barButtonGroup1.Name = "barButtonGroup1";
			// 
			// checkMerklisten
			// 
			this.checkMerklisten.Caption = "Merklisten";
			this.checkMerklisten.Checked = true;
			this.checkMerklisten.Glyph = Images16.note_block;
			this.checkMerklisten.Id = 12;
			this.checkMerklisten.Name = "checkMerklisten";
			toolTipTitleItem19.Text = "Merklisten anzeigen / ausblenden";
			toolTipItem17.Appearance.Image = Images48.note_block;
			toolTipItem17.Appearance.Options.UseImage = true;
			toolTipItem17.Image = Images48.note_block;
			toolTipItem17.LeftIndent = 6;
			toolTipItem17.Text = "Schaltet die Anzeige der Merklisten ein bzw. aus.";
			superToolTip17.Items.Add(toolTipTitleItem19);
			superToolTip17.Items.Add(toolTipItem17);
			this.checkMerklisten.SuperTip = superToolTip17;
			this.checkMerklisten.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.checkMerklisten.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.checkMerklisten_CheckedChanged);
			// 
			// checkPlaner
			// 
			this.checkPlaner.Caption = "Einkaufsplaner";
			this.checkPlaner.Checked = true;
			this.checkPlaner.Glyph = Images16.folder3_movie;
			this.checkPlaner.Id = 13;
			this.checkPlaner.Name = "checkPlaner";
			toolTipTitleItem20.Text = "Einkaufsplaner anzeigen / ausblenden";
			toolTipItem18.Appearance.Image = Images48.folder3_movie;
			toolTipItem18.Appearance.Options.UseImage = true;
			toolTipItem18.Image = Images48.folder3_movie;
			toolTipItem18.LeftIndent = 6;
			toolTipItem18.Text = "Schaltet die Anzeige der Planerleiste ein bzw. aus ";
			superToolTip18.Items.Add(toolTipTitleItem20);
			superToolTip18.Items.Add(toolTipItem18);
			this.checkPlaner.SuperTip = superToolTip18;
			this.checkPlaner.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.checkPlaner_CheckedChanged);
			// 
			// Skins
			// 
			this.Skins.Caption = "Skins";
			this.Skins.Id = 14;
			this.Skins.Name = "Skins";
			toolTipTitleItem21.Text = "Thema auswählen";
			toolTipItem19.Appearance.Image = Images48.palette2;
			toolTipItem19.Appearance.Options.UseImage = true;
			toolTipItem19.Image = Images48.palette2;
			toolTipItem19.LeftIndent = 6;
			toolTipItem19.Text = "Legen Sie das Designthema für das Programm fest";
			superToolTip19.Items.Add(toolTipTitleItem21);
			superToolTip19.Items.Add(toolTipItem19);
			this.Skins.SuperTip = superToolTip19;
			this.Skins.GalleryItemHover += new DevExpress.XtraBars.Ribbon.GalleryItemEventHandler(this.Skins_GalleryItemHover);
			this.Skins.GalleryItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.Skins_GalleryItemClick);
			this.Skins.GalleryItemLeave += new DevExpress.XtraBars.Ribbon.GalleryItemEventHandler(this.Skins_GalleryItemLeave);
			// 
			// btnShowArtikelDetails
			// 
			this.btnShowArtikelDetails.Caption = "Artikeldetails anzeigen";
			this.btnShowArtikelDetails.Enabled = false;
			this.btnShowArtikelDetails.Glyph = Images16.film_view;
			this.btnShowArtikelDetails.Id = 15;
			this.btnShowArtikelDetails.Name = "btnShowArtikelDetails";
			toolTipTitleItem22.Text = "Artikeldetails anzeigen";
			toolTipItem20.Appearance.Image = Images48.film_view;
			toolTipItem20.Appearance.Options.UseImage = true;
			toolTipItem20.Image = Images48.film_view;
			toolTipItem20.LeftIndent = 6;
			toolTipItem20.Text = "Öffnet die Deteilansicht für den gewählten Artikel";
			superToolTip20.Items.Add(toolTipTitleItem22);
			superToolTip20.Items.Add(toolTipItem20);
			this.btnShowArtikelDetails.SuperTip = superToolTip20;
			this.btnShowArtikelDetails.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnShowArtikelDetails_ItemClick);
			// 
			// btnHorizontalVerteilen
			// 
			this.btnHorizontalVerteilen.Caption = "Menge horizontal verteilen";
			this.btnHorizontalVerteilen.Enabled = false;
			this.btnHorizontalVerteilen.Glyph = Images16.table2_selection_row;
			this.btnHorizontalVerteilen.Id = 16;
			this.btnHorizontalVerteilen.Name = "btnHorizontalVerteilen";
			toolTipTitleItem23.Text = "Menge horizontal verteilen";
			toolTipItem21.Appearance.Image = Images48.table2_selection_row;
			toolTipItem21.Appearance.Options.UseImage = true;
			toolTipItem21.Image = Images48.table2_selection_row;
			toolTipItem21.LeftIndent = 6;
			toolTipItem21.Text = "Kopiert die ausgewählte Bestellmenge in alle Datensätze der selben Reihe";
			superToolTip21.Items.Add(toolTipTitleItem23);
			superToolTip21.Items.Add(toolTipItem21);
			this.btnHorizontalVerteilen.SuperTip = superToolTip21;
			this.btnHorizontalVerteilen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnHorizontalVerteilen_ItemClick);
			// 
			// grpMengenVerteilen
			// 
			this.grpMengenVerteilen.Caption = "Mengen verteilen";
			this.grpMengenVerteilen.Id = 17;
			this.grpMengenVerteilen.Name = "grpMengenVerteilen";
			// 
			// btnVertikalVerteilen
			// 
			this.btnVertikalVerteilen.Caption = "Menge vertikal verteilen";
			this.btnVertikalVerteilen.Enabled = false;
			this.btnVertikalVerteilen.Glyph = Images16.table2_selection_column;
			this.btnVertikalVerteilen.Id = 18;
			this.btnVertikalVerteilen.Name = "btnVertikalVerteilen";
			toolTipTitleItem24.Text = "Menge vertikal verteilen";
			toolTipItem22.Appearance.Image = Images48.table2_selection_column;
			toolTipItem22.Appearance.Options.UseImage = true;
			toolTipItem22.Image = Images48.table2_selection_column;
			toolTipItem22.LeftIndent = 6;
			toolTipItem22.Text = "Kopiert die ausgewählte Bestellmenge in alle Datensätze der selben Spalte";
			superToolTip22.Items.Add(toolTipTitleItem24);
			superToolTip22.Items.Add(toolTipItem22);
			this.btnVertikalVerteilen.SuperTip = superToolTip22;
			this.btnVertikalVerteilen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnVertikalVerteilen_ItemClick);
			// 
			// btnGlobalVerteilen
			// 
			this.btnGlobalVerteilen.Caption = "Menge global verteilen";
			this.btnGlobalVerteilen.Enabled = false;
			this.btnGlobalVerteilen.Glyph = Images16.table2_selection_all;
			this.btnGlobalVerteilen.Id = 19;
			this.btnGlobalVerteilen.Name = "btnGlobalVerteilen";
			toolTipTitleItem25.Text = "Menge global verteilen";
			toolTipItem23.Appearance.Image = Images48.table2_selection_all;
			toolTipItem23.Appearance.Options.UseImage = true;
			toolTipItem23.Image = Images48.table2_selection_all;
			toolTipItem23.LeftIndent = 6;
			toolTipItem23.Text = "Kopiert die ausgewählte Bestellmenge in alle Datensätze";
			superToolTip23.Items.Add(toolTipTitleItem25);
			superToolTip23.Items.Add(toolTipItem23);
			this.btnGlobalVerteilen.SuperTip = superToolTip23;
			this.btnGlobalVerteilen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGlobalVerteilen_ItemClick);
			// 
			// barLinkContainerItem1
			// 
			this.barLinkContainerItem1.Caption = "Container";
			this.barLinkContainerItem1.Id = 22;
			this.barLinkContainerItem1.Name = "barLinkContainerItem1";
			// 
			// barLinkContainerItem2
			// 
			this.barLinkContainerItem2.Caption = "Öffnen";
			this.barLinkContainerItem2.Id = 23;
			this.barLinkContainerItem2.Name = "barLinkContainerItem2";
			// 
			// btnUndo
			// 
			this.btnUndo.Caption = "Undo";
			this.btnUndo.Enabled = false;
			this.btnUndo.Glyph = Images16.undo;
			this.btnUndo.Id = 35;
			this.btnUndo.Name = "btnUndo";
			this.btnUndo.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.btnUndo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUndo_ItemClick);
			// 
			// btnRedo
			// 
			this.btnRedo.Caption = "Redo";
			this.btnRedo.Enabled = false;
			this.btnRedo.Glyph = Images16.redo;
			this.btnRedo.Id = 36;
			this.btnRedo.Name = "btnRedo";
			this.btnRedo.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.btnRedo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRedo_ItemClick);
			// 
			// barButtonItem1
			// 
			this.barButtonItem1.Caption = "Lieferscheine";
			this.barButtonItem1.Id = 39;
			this.barButtonItem1.Name = "barButtonItem1";
			this.barButtonItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// btnRechnungen
			// 
			this.btnRechnungen.Caption = "Rechnungen";
			this.btnRechnungen.Glyph = Images16.document;
			this.btnRechnungen.Id = 40;
			this.btnRechnungen.Name = "btnRechnungen";
			toolTipTitleItem26.Text = "Rechnungsübersicht öffnen";
			toolTipItem24.Appearance.Image = Images48.document;
			toolTipItem24.Appearance.Options.UseImage = true;
			toolTipItem24.Image = Images48.document;
			toolTipItem24.LeftIndent = 6;
			toolTipItem24.Text = "Öffnet ein Forumular zum Suchen und Exportieren von Rechnungen";
			superToolTip24.Items.Add(toolTipTitleItem26);
			superToolTip24.Items.Add(toolTipItem24);
			this.btnRechnungen.SuperTip = superToolTip24;
			this.btnRechnungen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRechnungen_ItemClick);
			// 
			// statusImage
			// 
			this.statusImage.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.statusImage.Caption = "Offline";
			this.statusImage.Glyph = Images16.earth2;
			this.statusImage.Id = 41;
			this.statusImage.Name = "statusImage";
			this.statusImage.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// btnOffeneBestellungen
			// 
			this.btnOffeneBestellungen.Caption = "Offene Bestellungen";
			this.btnOffeneBestellungen.Glyph = Images16.box_view;
			this.btnOffeneBestellungen.Id = 42;
			this.btnOffeneBestellungen.Name = "btnOffeneBestellungen";
			toolTipTitleItem27.Text = "Offene Bestellungen suchen";
			toolTipItem25.Appearance.Image = Images48.box_view;
			toolTipItem25.Appearance.Options.UseImage = true;
			toolTipItem25.Image = Images48.box_view;
			toolTipItem25.LeftIndent = 6;
			toolTipItem25.Text = "Öffnet ein Formular zur Suche nach offenen Bestellungen.";
			superToolTip25.Items.Add(toolTipTitleItem27);
			superToolTip25.Items.Add(toolTipItem25);
			this.btnOffeneBestellungen.SuperTip = superToolTip25;
			this.btnOffeneBestellungen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOffeneBestellungen_ItemClick);
			// 
			// btnAlteBestellungen
			// 
			this.btnAlteBestellungen.Caption = "Gelieferte Ware";
			this.btnAlteBestellungen.Glyph = Images16.package_view;
			this.btnAlteBestellungen.Id = 43;
			this.btnAlteBestellungen.Name = "btnAlteBestellungen";
			toolTipTitleItem28.Text = "Gelieferte Ware suchen";
			toolTipItem26.Appearance.Image = Images48.package_view;
			toolTipItem26.Appearance.Options.UseImage = true;
			toolTipItem26.Image = Images48.package_view;
			toolTipItem26.LeftIndent = 6;
			toolTipItem26.Text = "Öffnet ein Formular zur Suche nach gelieferter Ware";
			superToolTip26.Items.Add(toolTipTitleItem28);
			superToolTip26.Items.Add(toolTipItem26);
			this.btnAlteBestellungen.SuperTip = superToolTip26;
			this.btnAlteBestellungen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAlteBestellungen_ItemClick);
			// 
			// btnExport
			// 
			this.btnExport.Caption = "Exportieren";
			this.btnExport.Enabled = false;
			this.btnExport.Glyph = Images16.export;
			this.btnExport.Id = 45;
			this.btnExport.Name = "btnExport";
			toolTipTitleItem29.Text = "Daten Exportieren";
			toolTipItem27.Appearance.Image = Images48.export;
			toolTipItem27.Appearance.Options.UseImage = true;
			toolTipItem27.Image = Images48.export;
			toolTipItem27.LeftIndent = 6;
			toolTipItem27.Text = "Startet den Datenexport für die aktuelle Ansicht";
			superToolTip27.Items.Add(toolTipTitleItem29);
			superToolTip27.Items.Add(toolTipItem27);
			this.btnExport.SuperTip = superToolTip27;
			this.btnExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExport_ItemClick);
			// 
			// btnAbbout
			// 
			this.btnAbbout.Caption = "Info über...";
			this.btnAbbout.Glyph = ((System.Drawing.Image)(resources.GetObject("btnAbbout.Glyph")));
			this.btnAbbout.Id = 47;
			this.btnAbbout.Name = "btnAbbout";
			this.btnAbbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAbbout_ItemClick);
			// 
			// btnNeueBestellung
			// 
			this.btnNeueBestellung.Caption = "Neue Bestellung";
			this.btnNeueBestellung.Enabled = false;
			this.btnNeueBestellung.Glyph = Images16.document;
			this.btnNeueBestellung.Id = 48;
			this.btnNeueBestellung.Name = "btnNeueBestellung";
			toolTipTitleItem30.Text = "Neue Bestellung erfassen";
			toolTipItem28.Appearance.Image = Images48.document;
			toolTipItem28.Appearance.Options.UseImage = true;
			toolTipItem28.Image = Images48.document;
			toolTipItem28.LeftIndent = 6;
			toolTipItem28.Text = "Öffnet ein leeres Bestellformular, auf dem Sie Artikel und Filialen hinzufügen können.";
			superToolTip28.Items.Add(toolTipTitleItem30);
			superToolTip28.Items.Add(toolTipItem28);
			this.btnNeueBestellung.SuperTip = superToolTip28;
			this.btnNeueBestellung.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNeueBestellung_ItemClick);
			// 
			// ribbonPage1
			// 
			this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
				this.ribbonPageGroup1,
				this.ribbonPageGroup3,
				this.ribbonPageGroup2});
			this.ribbonPage1.Name = "ribbonPage1";
			this.ribbonPage1.Text = "Standard";
			// 
			// ribbonPageGroup1
			// 
			this.ribbonPageGroup1.ItemLinks.Add(this.btnArtikelSuchen);
			this.ribbonPageGroup1.ItemLinks.Add(this.btnShowArtikelDetails);
			this.ribbonPageGroup1.Name = "ribbonPageGroup1";
			this.ribbonPageGroup1.Text = "Artikelsuche";
			// 
			// ribbonPageGroup3
			// 
			this.ribbonPageGroup3.ItemLinks.Add(this.btnCopyToSammeltopf);
			this.ribbonPageGroup3.ItemLinks.Add(this.btnCopyToMerkliste);
			this.ribbonPageGroup3.Name = "ribbonPageGroup3";
			this.ribbonPageGroup3.Text = "Auswahl";
			// 
			// ribbonPageGroup2
			// 
			this.ribbonPageGroup2.ItemLinks.Add(this.btnNeueBestellung);
			this.ribbonPageGroup2.ItemLinks.Add(this.btnOpenBestellerfassung);
			this.ribbonPageGroup2.ItemLinks.Add(this.btnOpenSammeltopfBestellerfassung);
			this.ribbonPageGroup2.ItemLinks.Add(this.btnSubmitOrder);
			this.ribbonPageGroup2.ItemLinks.Add(this.btnVertikalVerteilen);
			this.ribbonPageGroup2.ItemLinks.Add(this.btnHorizontalVerteilen);
			this.ribbonPageGroup2.ItemLinks.Add(this.btnGlobalVerteilen);
			this.ribbonPageGroup2.Name = "ribbonPageGroup2";
			this.ribbonPageGroup2.Text = "Bestellen";
			// 
			// ribbonPage3
			// 
			this.ribbonPage3.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
				this.ribbonPageGroup6,
				this.ribbonPageGroup7});
			this.ribbonPage3.Image = Images16.document_chart;
			this.ribbonPage3.Name = "ribbonPage3";
			this.ribbonPage3.Text = "Statistik";
			// 
			// ribbonPageGroup6
			// 
			this.ribbonPageGroup6.ItemLinks.Add(this.btnOffeneBestellungen);
			this.ribbonPageGroup6.ItemLinks.Add(this.btnAlteBestellungen);
			this.ribbonPageGroup6.Name = "ribbonPageGroup6";
			this.ribbonPageGroup6.Text = "Bestellungen";
			// 
			// ribbonPageGroup7
			// 
			this.ribbonPageGroup7.ItemLinks.Add(this.barButtonItem1);
			this.ribbonPageGroup7.ItemLinks.Add(this.btnRechnungen);
			this.ribbonPageGroup7.Name = "ribbonPageGroup7";
			this.ribbonPageGroup7.Text = "Belege";
			// 
			// ribbonPage2
			// 
			this.ribbonPage2.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
				this.ribbonPageGroup4,
				this.ribbonPageGroup5});
			this.ribbonPage2.Image = Images16.window_view;
			this.ribbonPage2.Name = "ribbonPage2";
			this.ribbonPage2.Text = "Ansicht";
			// 
			// ribbonPageGroup4
			// 
			this.ribbonPageGroup4.ItemLinks.Add(this.checkMerklisten);
			this.ribbonPageGroup4.ItemLinks.Add(this.chkDynamicHelp);
			this.ribbonPageGroup4.ItemLinks.Add(this.checkPlaner);
			this.ribbonPageGroup4.Name = "ribbonPageGroup4";
			this.ribbonPageGroup4.Text = "Werkzeuge";
			this.ribbonPageGroup4.Visible = false;
			// 
			// ribbonPageGroup5
			// 
			this.ribbonPageGroup5.ItemLinks.Add(this.Skins);
			this.ribbonPageGroup5.Name = "ribbonPageGroup5";
			this.ribbonPageGroup5.Text = "Darstellung";
			// 
			// ribbonStatusBar
			// 
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.ribbonStatusBar, 0);
			this.ribbonStatusBar.ItemLinks.Add(this.statusImage);
			this.ribbonStatusBar.Location = new System.Drawing.Point(0, 662);
			this.ribbonStatusBar.Name = "ribbonStatusBar";
			this.ribbonStatusBar.Ribbon = this.ribbon;
			this.ribbonStatusBar.Size = new System.Drawing.Size(1047, 25);
			// 
			// dockManager1
			// 
			this.dockManager1.Form = this;
			this.dockManager1.HiddenPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
				this.dpDynamicHelp,
				this.dpMerklisten,
				this.dpPlaner});
			this.dockManager1.TopZIndexControls.AddRange(new string[] {
				"DevExpress.XtraBars.BarDockControl",
				"DevExpress.XtraBars.StandaloneBarDockControl",
				"System.Windows.Forms.StatusBar",
				"DevExpress.XtraBars.Ribbon.RibbonStatusBar",
				"DevExpress.XtraBars.Ribbon.RibbonControl"});
			// 
			// dpDynamicHelp
			// 
			this.dpDynamicHelp.Controls.Add(this.dockPanel1_Container);
			this.dpDynamicHelp.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.dpDynamicHelp, 0);
			this.dpDynamicHelp.ID = new System.Guid("75244534-3fbf-4a24-83ca-57fee1b5ba61");
			this.dpDynamicHelp.Location = new System.Drawing.Point(847, 144);
			this.dpDynamicHelp.Name = "dpDynamicHelp";
			this.dpDynamicHelp.Options.ShowAutoHideButton = false;
			this.dpDynamicHelp.OriginalSize = new System.Drawing.Size(200, 200);
			this.dpDynamicHelp.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
			this.dpDynamicHelp.SavedIndex = 1;
			this.dpDynamicHelp.Size = new System.Drawing.Size(200, 518);
			this.dpDynamicHelp.Text = "Dynamische Hilfe";
			this.dpDynamicHelp.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
			this.dpDynamicHelp.VisibilityChanged += new DevExpress.XtraBars.Docking.VisibilityChangedEventHandler(this.dpDynamicHelp_VisibilityChanged);
			// 
			// dockPanel1_Container
			// 
			this.dockPanel1_Container.Controls.Add(this.helpPanel1);
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.dockPanel1_Container, 0);
			this.dockPanel1_Container.Location = new System.Drawing.Point(3, 25);
			this.dockPanel1_Container.Name = "dockPanel1_Container";
			this.dockPanel1_Container.Size = new System.Drawing.Size(194, 490);
			this.dockPanel1_Container.TabIndex = 0;
			// 
			// helpPanel1
			// 
			this.helpPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.helpPanel1, 0);
			this.helpPanel1.HelpSource = "";
			this.helpPanel1.Location = new System.Drawing.Point(0, 0);
			this.helpPanel1.Name = "helpPanel1";
			this.helpPanel1.Size = new System.Drawing.Size(194, 490);
			this.helpPanel1.TabIndex = 0;
			// 
			// dpMerklisten
			// 
			this.dpMerklisten.Controls.Add(this.controlContainer1);
			this.dpMerklisten.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.dpMerklisten, 0);
			this.dpMerklisten.ID = new System.Guid("95199cff-97b4-4fbf-8b47-9581a812e989");
			this.dpMerklisten.Location = new System.Drawing.Point(0, 258);
			this.dpMerklisten.Name = "dpMerklisten";
			this.dpMerklisten.OriginalSize = new System.Drawing.Size(226, 260);
			this.dpMerklisten.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
			this.dpMerklisten.SavedIndex = 1;
			this.dpMerklisten.SavedParent = this.dpPlaner;
			this.dpMerklisten.Size = new System.Drawing.Size(200, 260);
			this.dpMerklisten.Text = "Merklisten";
			this.dpMerklisten.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
			this.dpMerklisten.VisibilityChanged += new DevExpress.XtraBars.Docking.VisibilityChangedEventHandler(this.dpMerklisten_VisibilityChanged);
			// 
			// controlContainer1
			// 
			this.controlContainer1.Controls.Add(this.merklistePanel1);
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.controlContainer1, 0);
			this.controlContainer1.Location = new System.Drawing.Point(3, 25);
			this.controlContainer1.Name = "controlContainer1";
			this.controlContainer1.Size = new System.Drawing.Size(194, 232);
			this.controlContainer1.TabIndex = 0;
			// 
			// merklistePanel1
			// 
			this.merklistePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.merklistePanel1, 36);
			this.merklistePanel1.Location = new System.Drawing.Point(0, 0);
			this.merklistePanel1.Name = "merklistePanel1";
			this.merklistePanel1.Size = new System.Drawing.Size(194, 232);
			this.merklistePanel1.TabIndex = 0;
			// 
			// dpPlaner
			// 
			this.dpPlaner.Controls.Add(this.controlContainer2);
			this.dpPlaner.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.dpPlaner, 0);
			this.dpPlaner.ID = new System.Guid("630bcc7d-3818-4903-ae5f-25ecef1f32e3");
			this.dpPlaner.Location = new System.Drawing.Point(0, 144);
			this.dpPlaner.Name = "dpPlaner";
			this.dpPlaner.OriginalSize = new System.Drawing.Size(200, 200);
			this.dpPlaner.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Left;
			this.dpPlaner.SavedIndex = 0;
			this.dpPlaner.Size = new System.Drawing.Size(200, 518);
			this.dpPlaner.Text = "Einkaufsplaner";
			this.dpPlaner.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
			this.dpPlaner.VisibilityChanged += new DevExpress.XtraBars.Docking.VisibilityChangedEventHandler(this.dpPlaner_VisibilityChanged);
			// 
			// controlContainer2
			// 
			this.controlContainer2.Controls.Add(this.planerPanel1);
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.controlContainer2, 0);
			this.controlContainer2.Location = new System.Drawing.Point(3, 25);
			this.controlContainer2.Name = "controlContainer2";
			this.controlContainer2.Size = new System.Drawing.Size(194, 490);
			this.controlContainer2.TabIndex = 0;
			// 
			// planerPanel1
			// 
			this.planerPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.planerPanel1, 39);
			this.planerPanel1.Location = new System.Drawing.Point(0, 0);
			this.planerPanel1.MaximalesAlter = 2;
			this.planerPanel1.Name = "planerPanel1";
			this.planerPanel1.Size = new System.Drawing.Size(194, 490);
			this.planerPanel1.TabIndex = 0;
			// 
			// tabbedMdiManager
			// 
			this.tabbedMdiManager.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InAllTabPagesAndTabControlHeader;
			this.tabbedMdiManager.MdiParent = this;
			this.tabbedMdiManager.SelectedPageChanged += new System.EventHandler(this.tabbedMdiManager_SelectedPageChanged);
			this.tabbedMdiManager.PageAdded += new DevExpress.XtraTabbedMdi.MdiTabPageEventHandler(this.tabbedMdiManager_PageAdded);
			// 
			// popupMenu1
			// 
			this.popupMenu1.Name = "popupMenu1";
			this.popupMenu1.Ribbon = this.ribbon;
			// 
			// undoHandler1
			// 
			this.undoHandler1.CanUndoStateChanged += new System.EventHandler(this.undoHandler1_CanUndoStateChanged);
			// 
			// RibbonMainForm
			// 
			this.AllowFormGlass = DevExpress.Utils.DefaultBoolean.False;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1047, 687);
			this.Controls.Add(this.popupMruList);
			this.Controls.Add(this.popupControlContainer1);
			this.Controls.Add(this.ribbonStatusBar);
			this.Controls.Add(this.ribbon);
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this, 0);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.Name = "RibbonMainForm";
			this.Ribbon = this.ribbon;
			this.StatusBar = this.ribbonStatusBar;
			this.Text = "Bestellclient";
			this.Load += new System.EventHandler(this.RibbonMainForm_Load);
			this.Shown += new System.EventHandler(this.RibbonMainForm_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RibbonMainForm_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.appMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).EndInit();
			this.popupControlContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.popupMruList)).EndInit();
			this.popupMruList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
			this.dpDynamicHelp.ResumeLayout(false);
			this.dockPanel1_Container.ResumeLayout(false);
			this.dpMerklisten.ResumeLayout(false);
			this.controlContainer1.ResumeLayout(false);
			this.dpPlaner.ResumeLayout(false);
			this.controlContainer2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabbedMdiManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DxPrintingSystem)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
		private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
		private DevExpress.XtraBars.Docking.DockManager dockManager1;
		private DevExpress.XtraBars.Docking.DockPanel dpDynamicHelp;
		private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
		private DevExpress.XtraTabbedMdi.XtraTabbedMdiManager tabbedMdiManager;
		private Rallerel.Bestellclient.App.Shared.Panel.Help.HelpPanel helpPanel1;
		private Rallerel.Bestellclient.App.Shared.Panel.Help.DynamicHelpProvider dynamicHelpProvider1;
		private DevExpress.XtraBars.Docking.DockPanel dpMerklisten;
		private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
		private Rallerel.Bestellclient.App.Shared.Panel.Merkliste.MerklistePanel merklistePanel1;
		private DevExpress.XtraBars.BarButtonItem btnArtikelSuchen;
		private DevExpress.XtraBars.BarButtonItem btnSave;
		private DevExpress.XtraBars.BarButtonItem btnPrint;
		private DevExpress.XtraBars.BarButtonItem btnHelp;
		private DevExpress.XtraBars.BarCheckItem chkDynamicHelp;
		private DevExpress.XtraBars.BarButtonItem btnOpenBestellerfassung;
		private DevExpress.XtraBars.BarButtonItem btnOpenSammeltopfBestellerfassung;
		private DevExpress.XtraBars.BarButtonItem btnSubmitOrder;
		private DevExpress.XtraBars.BarButtonItem btnCopyToSammeltopf;
		private DevExpress.XtraBars.BarButtonItem btnCopyToMerkliste;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
		private DevExpress.XtraBars.BarButtonGroup barButtonGroup1;
		private DevExpress.XtraBars.Docking.DockPanel dpPlaner;
		private DevExpress.XtraBars.Docking.ControlContainer controlContainer2;
		private Rallerel.Bestellclient.App.Shared.Panel.Planer.PlanerPanel planerPanel1;
		private DevExpress.XtraBars.BarCheckItem checkMerklisten;
		private DevExpress.XtraBars.BarCheckItem checkPlaner;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
		private DevExpress.XtraBars.RibbonGalleryBarItem Skins;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
		private DevExpress.XtraBars.BarButtonItem btnShowArtikelDetails;
		private DevExpress.XtraBars.BarButtonItem btnHorizontalVerteilen;
		private DevExpress.XtraBars.BarButtonGroup grpMengenVerteilen;
		private DevExpress.XtraBars.BarButtonItem btnVertikalVerteilen;
		private DevExpress.XtraBars.BarButtonItem btnGlobalVerteilen;
		private DevExpress.XtraBars.Ribbon.ApplicationMenu appMenu;
		private DevExpress.XtraBars.BarLinkContainerItem barLinkContainerItem2;
		private DevExpress.XtraBars.BarLinkContainerItem barLinkContainerItem1;
		private DevExpress.XtraBars.BarSubItem barSubItem1;
		private DevExpress.XtraBars.BarButtonItem btnPrintPreview;
		private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
		private DevExpress.XtraBars.PopupMenu popupMenu1;
		private DevExpress.XtraEditors.SimpleButton btnExitButton;
		private DevExpress.XtraBars.PopupControlContainer popupMruList;
		private Rallerel.Bestellclient.App.Shared.MruList.MruListControl mruListControl1;
		private DevExpress.XtraBars.BarButtonItem btnOpenFile;
		private Rallerel.Bestellclient.App.Shared.Undo.UndoHandler undoHandler1;
		private DevExpress.XtraBars.BarButtonItem btnUndo;
		private DevExpress.XtraBars.BarButtonItem btnRedo;
		private DevExpress.XtraBars.BarButtonItem btnLogin;
		private DevExpress.XtraBars.BarButtonItem btnLogout;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage3;
		private DevExpress.XtraBars.BarButtonItem barButtonItem1;
		private DevExpress.XtraBars.BarButtonItem btnRechnungen;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup6;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup7;
		private DevExpress.XtraBars.BarStaticItem statusImage;
		private DevExpress.XtraEditors.SimpleButton btnSettings;
		private DevExpress.XtraBars.BarButtonItem btnOffeneBestellungen;
		private DevExpress.XtraBars.BarButtonItem btnAlteBestellungen;
		private DevExpress.XtraBars.BarButtonItem btnEditPassword;
		private DevExpress.XtraBars.BarButtonItem btnExport;
		private DevExpress.XtraBars.BarButtonItem btnUpdatesSuchen;
		private DevExpress.XtraBars.BarButtonItem btnAbbout;
		private DevExpress.XtraBars.BarButtonItem btnNeueBestellung;
		private DevExpress.XtraBars.BarButtonItem btnLivesupport;
		public DevExpress.XtraPrinting.PrintingSystem DxPrintingSystem;
	}
}
