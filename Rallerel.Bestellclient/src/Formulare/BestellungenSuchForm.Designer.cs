namespace Rallerel.Bestellclient.Formulare
{
    partial class BestellungenSuchForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BestellungenSuchForm));
            this.suchPanel1 = new Rallerel.Bestellclient.App.Shared.Suche.SuchPanel();
            this.pnlButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnViewDetails = new DevExpress.XtraEditors.SimpleButton();
            this.btnPositionLoeschen = new DevExpress.XtraEditors.SimpleButton();
            this.btnMengeAendern = new DevExpress.XtraEditors.SimpleButton();
            this.bestellungenBrowser1 = new Rallerel.Bestellclient.App.Shared.BestellungenBrowser.BestellungenBrowser();
            this.overlayBackgroundWorker1 = new Rallerel.Bestellclient.App.Shared.StatusBackgroundOverlay.OverlayBackgroundWorker(this.components);
            this.asyncDataLoader1 = new Rallerel.Bestellclient.App.Shared.AsyncLoader.AsyncDataLoader();
            this.asyncBackgroundLoader = new System.ComponentModel.BackgroundWorker();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnShowArtikelDetails = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.btnExport = new DevExpress.XtraBars.BarButtonItem();
            this.btnPopupMengeAendern = new DevExpress.XtraBars.BarButtonItem();
            this.btnDeleteOrder = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // suchPanel1
            // 
            this.suchPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.suchPanel1.Location = new System.Drawing.Point(0, 0);
            this.suchPanel1.Name = "suchPanel1";
            this.suchPanel1.Size = new System.Drawing.Size(815, 35);
            this.suchPanel1.TabIndex = 0;
            // 
            // pnlButtons
            // 
            this.pnlButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlButtons.Controls.Add(this.btnViewDetails);
            this.pnlButtons.Controls.Add(this.btnPositionLoeschen);
            this.pnlButtons.Controls.Add(this.btnMengeAendern);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlButtons.Location = new System.Drawing.Point(0, 35);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(48, 609);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnViewDetails
            // 
            this.btnViewDetails.Enabled = false;
            this.btnViewDetails.Image = global::Rallerel.Bestellclient.App.Shared.Images24.film_view;
            this.btnViewDetails.Location = new System.Drawing.Point(8, 82);
            this.btnViewDetails.Name = "btnViewDetails";
            this.btnViewDetails.Size = new System.Drawing.Size(32, 32);
            this.btnViewDetails.TabIndex = 0;
            this.btnViewDetails.Text = "Artikel Details abrufen";
            this.btnViewDetails.Click += new System.EventHandler(this.btnViewDetails_Click);
            // 
            // btnPositionLoeschen
            // 
            this.btnPositionLoeschen.Enabled = false;
            this.btnPositionLoeschen.Image = global::Rallerel.Bestellclient.App.Shared.Images24.delete;
            this.btnPositionLoeschen.Location = new System.Drawing.Point(8, 44);
            this.btnPositionLoeschen.Name = "btnPositionLoeschen";
            this.btnPositionLoeschen.Size = new System.Drawing.Size(32, 32);
            this.btnPositionLoeschen.TabIndex = 0;
            this.btnPositionLoeschen.Text = "Position löschen";
            this.btnPositionLoeschen.Click += new System.EventHandler(this.btnPositionLoeschen_Click);
            // 
            // btnMengeAendern
            // 
            this.btnMengeAendern.Enabled = false;
            this.btnMengeAendern.Image = global::Rallerel.Bestellclient.App.Shared.Images24.pencil;
            this.btnMengeAendern.Location = new System.Drawing.Point(8, 6);
            this.btnMengeAendern.Name = "btnMengeAendern";
            this.btnMengeAendern.Size = new System.Drawing.Size(32, 32);
            this.btnMengeAendern.TabIndex = 0;
            this.btnMengeAendern.Text = "Menge ändern";
            this.btnMengeAendern.Click += new System.EventHandler(this.btnMengeAendern_Click);
            // 
            // bestellungenBrowser1
            // 
            this.bestellungenBrowser1.Ausgelieferte = false;
            this.bestellungenBrowser1.Datasource = null;
            this.bestellungenBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bestellungenBrowser1.Location = new System.Drawing.Point(48, 35);
            this.bestellungenBrowser1.Name = "bestellungenBrowser1";
            this.bestellungenBrowser1.Size = new System.Drawing.Size(767, 578);
            this.bestellungenBrowser1.TabIndex = 2;
            // 
            // overlayBackgroundWorker1
            // 
            this.overlayBackgroundWorker1.Control = this.bestellungenBrowser1;
            this.overlayBackgroundWorker1.Properties.CanCancelOperation = false;
            this.overlayBackgroundWorker1.Properties.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.overlayBackgroundWorker1.Properties.ProgresBarType = Rallerel.Bestellclient.App.Shared.ProgresBarType.MarqueeProgressBar;
            this.overlayBackgroundWorker1.Properties.StatusText = "Bestellungen werden gesucht";
            this.overlayBackgroundWorker1.WorkerReportsProgress = false;
            this.overlayBackgroundWorker1.WorkerSupportsCancellation = false;
            this.overlayBackgroundWorker1.DoWork += new System.EventHandler<System.ComponentModel.DoWorkEventArgs>(this.overlayBackgroundWorker1_DoWork);
            this.overlayBackgroundWorker1.RunWorkerCompleted += new System.EventHandler<System.ComponentModel.RunWorkerCompletedEventArgs>(this.overlayBackgroundWorker1_RunWorkerCompleted);
            // 
            // asyncDataLoader1
            // 
            this.asyncDataLoader1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.asyncDataLoader1.Index = 0;
            this.asyncDataLoader1.Location = new System.Drawing.Point(48, 613);
            this.asyncDataLoader1.Name = "asyncDataLoader1";
            this.asyncDataLoader1.Size = new System.Drawing.Size(767, 31);
            this.asyncDataLoader1.TabIndex = 3;
            this.asyncDataLoader1.Total = 0;
            this.asyncDataLoader1.Visible = false;
            this.asyncDataLoader1.Abbruch += new System.EventHandler(this.asyncDataLoader1_Abbruch);
            // 
            // asyncBackgroundLoader
            // 
            this.asyncBackgroundLoader.WorkerSupportsCancellation = true;
            this.asyncBackgroundLoader.DoWork += new System.ComponentModel.DoWorkEventHandler(this.asyncBackgroundLoader_DoWork);
            this.asyncBackgroundLoader.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.asyncBackgroundLoader_RunWorkerCompleted);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnShowArtikelDetails,
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3,
            this.btnExport,
            this.btnPopupMengeAendern,
            this.btnDeleteOrder});
            this.barManager1.MaxItemId = 7;
            // 
            // btnShowArtikelDetails
            // 
            this.btnShowArtikelDetails.Caption = "Artikeldetails anzeigen";
            this.btnShowArtikelDetails.Glyph = global::Rallerel.Bestellclient.App.Shared.Images16.film_view;
            this.btnShowArtikelDetails.Id = 0;
            this.btnShowArtikelDetails.Name = "btnShowArtikelDetails";
            this.btnShowArtikelDetails.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnShowArtikelDetails_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Alle Bestellungen dieses Artikels suchen";
            this.barButtonItem1.Glyph = global::Rallerel.Bestellclient.App.Shared.Images16.find;
            this.barButtonItem1.Id = 1;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Alle Positionen dieser Rechnung suchen";
            this.barButtonItem2.Glyph = global::Rallerel.Bestellclient.App.Shared.Images16.find;
            this.barButtonItem2.Id = 2;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Alle Positionen dieses Lieferscheins suchen";
            this.barButtonItem3.Glyph = global::Rallerel.Bestellclient.App.Shared.Images16.find;
            this.barButtonItem3.Id = 3;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnExport
            // 
            this.btnExport.Caption = "Ansicht Exportieren";
            this.btnExport.Glyph = global::Rallerel.Bestellclient.App.Shared.Images16.export;
            this.btnExport.Id = 4;
            this.btnExport.Name = "btnExport";
            this.btnExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExport_ItemClick);
            // 
            // btnPopupMengeAendern
            // 
            this.btnPopupMengeAendern.Caption = "Bestellmenge ändern";
            this.btnPopupMengeAendern.Glyph = global::Rallerel.Bestellclient.App.Shared.Images16.pencil;
            this.btnPopupMengeAendern.Id = 5;
            this.btnPopupMengeAendern.Name = "btnPopupMengeAendern";
            this.btnPopupMengeAendern.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPopupMengeAendern_ItemClick);
            // 
            // btnDeleteOrder
            // 
            this.btnDeleteOrder.Caption = "Position löschen";
            this.btnDeleteOrder.Glyph = global::Rallerel.Bestellclient.App.Shared.Images16.delete;
            this.btnDeleteOrder.Id = 6;
            this.btnDeleteOrder.Name = "btnDeleteOrder";
            this.btnDeleteOrder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeleteOrder_ItemClick);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnShowArtikelDetails),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExport),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPopupMengeAendern, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDeleteOrder),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // BestellungenSuchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(815, 644);
            this.Controls.Add(this.bestellungenBrowser1);
            this.Controls.Add(this.asyncDataLoader1);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.suchPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "BestellungenSuchForm";
            this.Text = "Offene Bestellungen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BestellungenSuchForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Rallerel.Bestellclient.App.Shared.Suche.SuchPanel suchPanel1;
        private DevExpress.XtraEditors.PanelControl pnlButtons;
        private Rallerel.Bestellclient.App.Shared.BestellungenBrowser.BestellungenBrowser bestellungenBrowser1;
        private DevExpress.XtraEditors.SimpleButton btnPositionLoeschen;
        private DevExpress.XtraEditors.SimpleButton btnMengeAendern;
        private App.Shared.StatusBackgroundOverlay.OverlayBackgroundWorker overlayBackgroundWorker1;
        private App.Shared.AsyncLoader.AsyncDataLoader asyncDataLoader1;
        private System.ComponentModel.BackgroundWorker asyncBackgroundLoader;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnShowArtikelDetails;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem btnExport;
        private DevExpress.XtraBars.BarButtonItem btnPopupMengeAendern;
        private DevExpress.XtraBars.BarButtonItem btnDeleteOrder;
        private DevExpress.XtraEditors.SimpleButton btnViewDetails;



    }
}
