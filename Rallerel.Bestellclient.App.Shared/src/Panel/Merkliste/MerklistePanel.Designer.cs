namespace Rallerel.Bestellclient.App.Shared.Panel.Merkliste
{
    partial class MerklistePanel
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

        #region Component Designer generated code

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
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem1 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem2 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MerklistePanel));
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnAddMerkliste = new DevExpress.XtraBars.BarButtonItem();
            this.btnEditMerkliste = new DevExpress.XtraBars.BarButtonItem();
            this.btnDeleteMerkliste = new DevExpress.XtraBars.BarButtonItem();
            this.btnViewArtikel = new DevExpress.XtraBars.BarButtonItem();
            this.btnDeleteArtikel = new DevExpress.XtraBars.BarButtonItem();
            this.btnBestellungErfassen = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.colDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.merklistenEntryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ilTreeImages = new System.Windows.Forms.ImageList(this.components);
            this.loadArtikelDataBackgroundWorker = new Rallerel.Bestellclient.App.Shared.StatusBackgroundOverlay.OverlayBackgroundWorker(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.merklistenEntryBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnAddMerkliste,
            this.btnEditMerkliste,
            this.btnDeleteMerkliste,
            this.btnViewArtikel,
            this.btnDeleteArtikel,
            this.btnBestellungErfassen});
            this.barManager1.MaxItemId = 6;
            // 
            // bar1
            // 
            this.bar1.BarName = "Merkliste";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAddMerkliste),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEditMerkliste),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDeleteMerkliste),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnViewArtikel, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDeleteArtikel),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBestellungErfassen, true)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.MultiLine = true;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // btnAddMerkliste
            // 
            this.btnAddMerkliste.Caption = "Merkliste hinzufügen";
            this.btnAddMerkliste.Glyph = global::Rallerel.Bestellclient.App.Shared.Images16.note_add;
            this.btnAddMerkliste.Id = 0;
            this.btnAddMerkliste.Name = "btnAddMerkliste";
            toolTipTitleItem1.Text = "Neue Merkliste hinzufügen";
            toolTipItem1.Appearance.Image = global::Rallerel.Bestellclient.App.Shared.Images48.note_add;
            toolTipItem1.Appearance.Options.UseImage = true;
            toolTipItem1.Image = global::Rallerel.Bestellclient.App.Shared.Images48.note_add;
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Fügt eine neue Merkliste hinzu";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.btnAddMerkliste.SuperTip = superToolTip1;
            this.btnAddMerkliste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAddMerkliste_ItemClick);
            // 
            // btnEditMerkliste
            // 
            this.btnEditMerkliste.Caption = "Merkliste umbennen";
            this.btnEditMerkliste.Glyph = global::Rallerel.Bestellclient.App.Shared.Images16.note_edit;
            this.btnEditMerkliste.Id = 1;
            this.btnEditMerkliste.Name = "btnEditMerkliste";
            toolTipTitleItem2.Text = "Merkliste umbenenen";
            toolTipItem2.Appearance.Image = global::Rallerel.Bestellclient.App.Shared.Images48.note_edit;
            toolTipItem2.Appearance.Options.UseImage = true;
            toolTipItem2.Image = global::Rallerel.Bestellclient.App.Shared.Images48.note_edit;
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Benent die gewählte Merkliste um.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.btnEditMerkliste.SuperTip = superToolTip2;
            this.btnEditMerkliste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEditMerkliste_ItemClick);
            // 
            // btnDeleteMerkliste
            // 
            this.btnDeleteMerkliste.Caption = "Merkliste löschen";
            this.btnDeleteMerkliste.Glyph = global::Rallerel.Bestellclient.App.Shared.Images16.note_delete;
            this.btnDeleteMerkliste.Id = 2;
            this.btnDeleteMerkliste.Name = "btnDeleteMerkliste";
            toolTipTitleItem3.Text = "Merkliste löschen";
            toolTipItem3.Appearance.Image = global::Rallerel.Bestellclient.App.Shared.Images48.note_delete;
            toolTipItem3.Appearance.Options.UseImage = true;
            toolTipItem3.Image = global::Rallerel.Bestellclient.App.Shared.Images48.note_delete;
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Löscht die gewählte Merkliste und alle enthaltenen Artikel";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.btnDeleteMerkliste.SuperTip = superToolTip3;
            this.btnDeleteMerkliste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeleteMerkliste_ItemClick);
            // 
            // btnViewArtikel
            // 
            this.btnViewArtikel.Caption = "Artikeldetails anzeigen";
            this.btnViewArtikel.Glyph = global::Rallerel.Bestellclient.App.Shared.Images16.film_view;
            this.btnViewArtikel.Id = 3;
            this.btnViewArtikel.Name = "btnViewArtikel";
            toolTipTitleItem4.Text = "Artikeldetails anzeigen";
            toolTipItem4.Appearance.Image = global::Rallerel.Bestellclient.App.Shared.Images48.film_view;
            toolTipItem4.Appearance.Options.UseImage = true;
            toolTipItem4.Image = global::Rallerel.Bestellclient.App.Shared.Images48.film_view;
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Läd alle über den Artikel verfügbaren Informationen.";
            toolTipTitleItem5.Appearance.Image = global::Rallerel.Bestellclient.App.Shared.Images16.information;
            toolTipTitleItem5.Appearance.Options.UseImage = true;
            toolTipTitleItem5.Image = global::Rallerel.Bestellclient.App.Shared.Images16.information;
            toolTipTitleItem5.LeftIndent = 6;
            toolTipTitleItem5.Text = "Eine aktive Verbindung ist erforderlich!";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            superToolTip4.Items.Add(toolTipSeparatorItem1);
            superToolTip4.Items.Add(toolTipTitleItem5);
            this.btnViewArtikel.SuperTip = superToolTip4;
            this.btnViewArtikel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnViewArtikel_ItemClick);
            // 
            // btnDeleteArtikel
            // 
            this.btnDeleteArtikel.Caption = "Artikel entfernen";
            this.btnDeleteArtikel.Glyph = global::Rallerel.Bestellclient.App.Shared.Images16.film_delete;
            this.btnDeleteArtikel.Id = 4;
            this.btnDeleteArtikel.Name = "btnDeleteArtikel";
            toolTipTitleItem6.Text = "Artikel aus Merkliste entfernen";
            toolTipItem5.Appearance.Image = global::Rallerel.Bestellclient.App.Shared.Images48.film_delete;
            toolTipItem5.Appearance.Options.UseImage = true;
            toolTipItem5.Image = global::Rallerel.Bestellclient.App.Shared.Images48.film_delete;
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "Löscht den gewählten Artikel aus seiner Merkliste";
            superToolTip5.Items.Add(toolTipTitleItem6);
            superToolTip5.Items.Add(toolTipItem5);
            this.btnDeleteArtikel.SuperTip = superToolTip5;
            this.btnDeleteArtikel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeleteArtikel_ItemClick);
            // 
            // btnBestellungErfassen
            // 
            this.btnBestellungErfassen.Caption = "Bestellerfassung öffnen";
            this.btnBestellungErfassen.Glyph = global::Rallerel.Bestellclient.App.Shared.Images16.shopping_cart_edit;
            this.btnBestellungErfassen.Id = 5;
            this.btnBestellungErfassen.Name = "btnBestellungErfassen";
            toolTipTitleItem7.Text = "Bestellerfassung öffnen";
            toolTipItem6.Appearance.Image = global::Rallerel.Bestellclient.App.Shared.Images48.shopping_cart_edit;
            toolTipItem6.Appearance.Options.UseImage = true;
            toolTipItem6.Image = global::Rallerel.Bestellclient.App.Shared.Images48.shopping_cart_edit;
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "Läd alle Artikel der gewählten Merkliste in eine Bestellerfassung";
            toolTipTitleItem8.Appearance.Image = global::Rallerel.Bestellclient.App.Shared.Images16.information;
            toolTipTitleItem8.Appearance.Options.UseImage = true;
            toolTipTitleItem8.Image = global::Rallerel.Bestellclient.App.Shared.Images16.information;
            toolTipTitleItem8.LeftIndent = 6;
            toolTipTitleItem8.Text = "Eine aktive Verbindung ist erforderlich!";
            superToolTip6.Items.Add(toolTipTitleItem7);
            superToolTip6.Items.Add(toolTipItem6);
            superToolTip6.Items.Add(toolTipSeparatorItem2);
            superToolTip6.Items.Add(toolTipTitleItem8);
            this.btnBestellungErfassen.SuperTip = superToolTip6;
            this.btnBestellungErfassen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBestellungErfassen_ItemClick);
            // 
            // treeList1
            // 
            this.treeList1.AllowDrop = true;
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDisplayText});
            this.treeList1.DataSource = this.merklistenEntryBindingSource;
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList1.KeyFieldName = "Id";
            this.treeList1.Location = new System.Drawing.Point(0, 26);
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.OptionsView.ShowColumns = false;
            this.treeList1.OptionsView.ShowHorzLines = false;
            this.treeList1.OptionsView.ShowIndicator = false;
            this.treeList1.OptionsView.ShowVertLines = false;
            this.treeList1.ParentFieldName = "ParentId";
            this.treeList1.SelectImageList = this.ilTreeImages;
            this.treeList1.Size = new System.Drawing.Size(269, 300);
            this.treeList1.TabIndex = 4;
            this.treeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);
            this.treeList1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.treeList1_KeyPress);
            this.treeList1.SizeChanged += new System.EventHandler(this.treeList1_SizeChanged);
            this.treeList1.StyleChanged += new System.EventHandler(this.treeList1_StyleChanged);
            this.treeList1.HiddenEditor += new System.EventHandler(this.treeList1_HiddenEditor);
            this.treeList1.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeList1_DragDrop);
            this.treeList1.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeList1_DragEnter);
            // 
            // colDisplayText
            // 
            this.colDisplayText.Caption = "DisplayText";
            this.colDisplayText.FieldName = "DisplayText";
            this.colDisplayText.Name = "colDisplayText";
            this.colDisplayText.Visible = true;
            this.colDisplayText.VisibleIndex = 0;
            this.colDisplayText.Width = 42;
            // 
            // merklistenEntryBindingSource
            // 
            this.merklistenEntryBindingSource.DataSource = typeof(Rallerel.Bestellclient.App.Shared.Panel.Merkliste.MerklistenEntry);
            // 
            // ilTreeImages
            // 
            this.ilTreeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilTreeImages.ImageStream")));
            this.ilTreeImages.TransparentColor = System.Drawing.Color.Transparent;
            this.ilTreeImages.Images.SetKeyName(0, "folder3_movie.png");
            this.ilTreeImages.Images.SetKeyName(1, "folder3_document.png");
            this.ilTreeImages.Images.SetKeyName(2, "note.png");
            this.ilTreeImages.Images.SetKeyName(3, "film.png");
            // 
            // loadArtikelDataBackgroundWorker
            // 
            this.loadArtikelDataBackgroundWorker.Control = this.treeList1;
            this.loadArtikelDataBackgroundWorker.Properties.CanCancelOperation = true;
            this.loadArtikelDataBackgroundWorker.Properties.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.loadArtikelDataBackgroundWorker.Properties.ProgresBarType = Rallerel.Bestellclient.App.Shared.ProgresBarType.Proceeding;
            this.loadArtikelDataBackgroundWorker.Properties.StatusText = "Artikeldaten werden abgerufen";
            this.loadArtikelDataBackgroundWorker.WorkerReportsProgress = true;
            this.loadArtikelDataBackgroundWorker.WorkerSupportsCancellation = true;
            this.loadArtikelDataBackgroundWorker.DoWork += new System.EventHandler<System.ComponentModel.DoWorkEventArgs>(this.loadArtikelDataBackgroundWorker_DoWork);
            this.loadArtikelDataBackgroundWorker.RunWorkerCompleted += new System.EventHandler<System.ComponentModel.RunWorkerCompletedEventArgs>(this.loadArtikelDataBackgroundWorker_RunWorkerCompleted);
            // 
            // MerklistePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeList1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "MerklistePanel";
            this.Size = new System.Drawing.Size(269, 326);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.merklistenEntryBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnAddMerkliste;
        private DevExpress.XtraBars.BarButtonItem btnEditMerkliste;
        private DevExpress.XtraBars.BarButtonItem btnDeleteMerkliste;
        private DevExpress.XtraBars.BarButtonItem btnViewArtikel;
        private DevExpress.XtraBars.BarButtonItem btnDeleteArtikel;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraBars.BarButtonItem btnBestellungErfassen;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDisplayText;
        private System.Windows.Forms.BindingSource merklistenEntryBindingSource;
        private System.Windows.Forms.ImageList ilTreeImages;
        private StatusBackgroundOverlay.OverlayBackgroundWorker loadArtikelDataBackgroundWorker;



    }
}
