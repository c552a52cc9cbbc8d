namespace Rallerel.Bestellclient.App.Shared
{
    partial class ArtikelBrowser
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.gridArtikel = new DevExpress.XtraGrid.GridControl();
            this.gridViewArtikel = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colArtikelnummer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTitel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEinkaufspreis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRabatt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNettoEinkaufspreis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmpfohlenerVerkaufspreis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBestellschluss = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAuslieferungsdatum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIstLieferbar = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridArtikel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewArtikel)).BeginInit();
            this.SuspendLayout();
            // 
            // gridArtikel
            // 
            this.gridArtikel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridArtikel.MainView = this.gridViewArtikel;
            this.gridArtikel.Name = "gridArtikel";
            this.gridArtikel.TabIndex = 0;
            this.gridArtikel.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewArtikel});
            this.gridArtikel.DoubleClick += new System.EventHandler(this.gridArtikel_DoubleClick);
            this.gridArtikel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridArtikel_MouseDown);
            this.gridArtikel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridArtikel_MouseMove);
            this.gridArtikel.DragEnter += new System.Windows.Forms.DragEventHandler(this.gridArtikel_DragEnter);
            this.gridArtikel.DragDrop += new System.Windows.Forms.DragEventHandler(this.gridArtikel_DragDrop);
            // 
            // gridViewArtikel
            // 
            this.gridViewArtikel.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colArtikelnummer,
            this.colTitel,
            this.colEinkaufspreis,
            this.colRabatt,
            this.colNettoEinkaufspreis,
            this.colEmpfohlenerVerkaufspreis,
            this.colBestellschluss,
            this.colAuslieferungsdatum,
            this.colIstLieferbar});
            this.gridViewArtikel.GridControl = this.gridArtikel;
            this.gridViewArtikel.Name = "gridViewArtikel";
            this.gridViewArtikel.OptionsBehavior.Editable = false;
            this.gridViewArtikel.OptionsView.ShowGroupPanel = false;
            this.gridViewArtikel.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewArtikel_FocusedRowChanged);
            // 
            // colArtikelnummer
            // 
            this.colArtikelnummer.Caption = "Artikelnr.";
            this.colArtikelnummer.FieldName = "Artikelnummer";
            this.colArtikelnummer.Name = "colArtikelnummer";
            this.colArtikelnummer.OptionsColumn.AllowEdit = false;
            this.colArtikelnummer.Visible = true;
            this.colArtikelnummer.VisibleIndex = 0;
            // 
            // colTitel
            // 
            this.colTitel.Caption = "Titel";
            this.colTitel.FieldName = "Titel";
            this.colTitel.Name = "colTitel";
            this.colTitel.OptionsColumn.AllowEdit = false;
            this.colTitel.Visible = true;
            this.colTitel.VisibleIndex = 1;
            // 
            // colEinkaufspreis
            // 
            this.colEinkaufspreis.Caption = "EK-Preis";
            this.colEinkaufspreis.FieldName = "Einkaufspreis";
            this.colEinkaufspreis.Name = "colEinkaufspreis";
            this.colEinkaufspreis.OptionsColumn.AllowEdit = false;
            this.colEinkaufspreis.Visible = true;
            this.colEinkaufspreis.VisibleIndex = 2;
            // 
            // colRabatt
            // 
            this.colRabatt.Caption = "Rabatt %";
            this.colRabatt.FieldName = "Rabatt";
            this.colRabatt.Name = "colRabatt";
            this.colRabatt.OptionsColumn.AllowEdit = false;
            this.colRabatt.Visible = true;
            this.colRabatt.VisibleIndex = 3;
            // 
            // colNettoEinkaufspreis
            // 
            this.colNettoEinkaufspreis.Caption = "Netto-EK";
            this.colNettoEinkaufspreis.FieldName = "NettoEinkaufspreis";
            this.colNettoEinkaufspreis.Name = "colNettoEinkaufspreis";
            this.colNettoEinkaufspreis.OptionsColumn.AllowEdit = false;
            this.colNettoEinkaufspreis.Visible = true;
            this.colNettoEinkaufspreis.VisibleIndex = 4;
            // 
            // colEmpfohlenerVerkaufspreis
            // 
            this.colEmpfohlenerVerkaufspreis.Caption = "Empf. VK";
            this.colEmpfohlenerVerkaufspreis.FieldName = "EmpfohlenerVerkaufspreis";
            this.colEmpfohlenerVerkaufspreis.Name = "colEmpfohlenerVerkaufspreis";
            this.colEmpfohlenerVerkaufspreis.OptionsColumn.AllowEdit = false;
            this.colEmpfohlenerVerkaufspreis.Visible = true;
            this.colEmpfohlenerVerkaufspreis.VisibleIndex = 5;
            // 
            // colBestellschluss
            // 
            this.colBestellschluss.Caption = "Bestellschluss";
            this.colBestellschluss.FieldName = "Bestellschluss";
            this.colBestellschluss.Name = "colBestellschluss";
            this.colBestellschluss.OptionsColumn.AllowEdit = false;
            this.colBestellschluss.Visible = true;
            this.colBestellschluss.VisibleIndex = 6;
            // 
            // colAuslieferungsdatum
            // 
            this.colAuslieferungsdatum.Caption = "Auslieferung";
            this.colAuslieferungsdatum.FieldName = "Auslieferungsdatum";
            this.colAuslieferungsdatum.Name = "colAuslieferungsdatum";
            this.colAuslieferungsdatum.OptionsColumn.AllowEdit = false;
            this.colAuslieferungsdatum.Visible = true;
            this.colAuslieferungsdatum.VisibleIndex = 7;
            // 
            // colIstLieferbar
            // 
            this.colIstLieferbar.Caption = "Lieferbar";
            this.colIstLieferbar.FieldName = "IstLieferbar";
            this.colIstLieferbar.Name = "colIstLieferbar";
            this.colIstLieferbar.OptionsColumn.AllowEdit = false;
            this.colIstLieferbar.Visible = true;
            this.colIstLieferbar.VisibleIndex = 8;
            // 
            // ArtikelBrowser
            // 
            this.Controls.Add(this.gridArtikel);
            this.Name = "ArtikelBrowser";
            this.Size = new System.Drawing.Size(600, 300);
            ((System.ComponentModel.ISupportInitialize)(this.gridArtikel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewArtikel)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridArtikel;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewArtikel;
        private DevExpress.XtraGrid.Columns.GridColumn colArtikelnummer;
        private DevExpress.XtraGrid.Columns.GridColumn colTitel;
        private DevExpress.XtraGrid.Columns.GridColumn colEinkaufspreis;
        private DevExpress.XtraGrid.Columns.GridColumn colRabatt;
        private DevExpress.XtraGrid.Columns.GridColumn colNettoEinkaufspreis;
        private DevExpress.XtraGrid.Columns.GridColumn colEmpfohlenerVerkaufspreis;
        private DevExpress.XtraGrid.Columns.GridColumn colBestellschluss;
        private DevExpress.XtraGrid.Columns.GridColumn colAuslieferungsdatum;
        private DevExpress.XtraGrid.Columns.GridColumn colIstLieferbar;
    }
}
