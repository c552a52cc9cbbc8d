namespace Rallerel.Bestellclient.Formulare
{
	partial class BestellungFehlerprotokoll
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

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// </summary>
		private void InitializeComponent()
		{
			this.gridProtokoll = new DevExpress.XtraGrid.GridControl();
			this.gridViewProtokoll = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colAdressenName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colBezeichnung = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colArtikelId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colAuftragsNr = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colBestellteMenge = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colGebuchteMenge = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colFehlergrund = new DevExpress.XtraGrid.Columns.GridColumn();
			this.pnlButtons = new DevExpress.XtraEditors.PanelControl();
			this.chkRemoveGesendete = new DevExpress.XtraEditors.CheckEdit();
			this.btnOk = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.gridProtokoll)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewProtokoll)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// gridProtokoll
			// 
			this.gridProtokoll.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridProtokoll.Location = new System.Drawing.Point(0, 0);
			this.gridProtokoll.MainView = this.gridViewProtokoll;
			this.gridProtokoll.Name = "gridProtokoll";
			this.gridProtokoll.Size = new System.Drawing.Size(860, 330);
			this.gridProtokoll.TabIndex = 0;
			this.gridProtokoll.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridViewProtokoll});
			// 
			// gridViewProtokoll
			// 
			this.gridViewProtokoll.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colAdressenName,
			this.colBezeichnung,
			this.colArtikelId,
			this.colAuftragsNr,
			this.colBestellteMenge,
			this.colGebuchteMenge,
			this.colFehlergrund});
			this.gridViewProtokoll.GridControl = this.gridProtokoll;
			this.gridViewProtokoll.Name = "gridViewProtokoll";
			this.gridViewProtokoll.OptionsBehavior.Editable = false;
			// 
			// colAdressenName
			// 
			this.colAdressenName.Caption = "Filiale";
			this.colAdressenName.FieldName = "AdressenName";
			this.colAdressenName.Name = "colAdressenName";
			this.colAdressenName.Visible = true;
			this.colAdressenName.VisibleIndex = 0;
			this.colAdressenName.Width = 150;
			// 
			// colBezeichnung
			// 
			this.colBezeichnung.Caption = "Artikel";
			this.colBezeichnung.FieldName = "Bezeichnung";
			this.colBezeichnung.Name = "colBezeichnung";
			this.colBezeichnung.Visible = true;
			this.colBezeichnung.VisibleIndex = 1;
			this.colBezeichnung.Width = 200;
			// 
			// colArtikelId
			// 
			this.colArtikelId.Caption = "Artikelnummer";
			this.colArtikelId.FieldName = "ArtikelId";
			this.colArtikelId.Name = "colArtikelId";
			this.colArtikelId.Visible = true;
			this.colArtikelId.VisibleIndex = 2;
			this.colArtikelId.Width = 80;
			// 
			// colAuftragsNr
			// 
			this.colAuftragsNr.Caption = "Auftragsnummer";
			this.colAuftragsNr.FieldName = "AuftragsNr";
			this.colAuftragsNr.Name = "colAuftragsNr";
			this.colAuftragsNr.Visible = true;
			this.colAuftragsNr.VisibleIndex = 3;
			this.colAuftragsNr.Width = 90;
			// 
			// colBestellteMenge
			// 
			this.colBestellteMenge.Caption = "Bestellt";
			this.colBestellteMenge.FieldName = "BestellteMenge";
			this.colBestellteMenge.Name = "colBestellteMenge";
			this.colBestellteMenge.Visible = true;
			this.colBestellteMenge.VisibleIndex = 4;
			this.colBestellteMenge.Width = 60;
			// 
			// colGebuchteMenge
			// 
			this.colGebuchteMenge.Caption = "Gebucht";
			this.colGebuchteMenge.FieldName = "GebuchteMenge";
			this.colGebuchteMenge.Name = "colGebuchteMenge";
			this.colGebuchteMenge.Visible = true;
			this.colGebuchteMenge.VisibleIndex = 5;
			this.colGebuchteMenge.Width = 60;
			// 
			// colFehlergrund
			// 
			this.colFehlergrund.Caption = "Fehlergrund";
			this.colFehlergrund.FieldName = "Fehlergrund";
			this.colFehlergrund.Name = "colFehlergrund";
			this.colFehlergrund.Visible = true;
			this.colFehlergrund.VisibleIndex = 6;
			this.colFehlergrund.Width = 200;
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.chkRemoveGesendete);
			this.pnlButtons.Controls.Add(this.btnOk);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.Location = new System.Drawing.Point(0, 330);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(860, 40);
			this.pnlButtons.TabIndex = 1;
			// 
			// chkRemoveGesendete
			// 
			this.chkRemoveGesendete.EditValue = true;
			this.chkRemoveGesendete.Location = new System.Drawing.Point(8, 10);
			this.chkRemoveGesendete.Name = "chkRemoveGesendete";
			this.chkRemoveGesendete.Properties.Caption = "Gebuchte Mengen aus der Bestellerfassung entfernen";
			this.chkRemoveGesendete.Size = new System.Drawing.Size(400, 19);
			this.chkRemoveGesendete.TabIndex = 0;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(767, 8);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(85, 23);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "OK";
			// 
			// BestellungFehlerprotokoll
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnOk;
			this.ClientSize = new System.Drawing.Size(860, 370);
			this.Controls.Add(this.gridProtokoll);
			this.Controls.Add(this.pnlButtons);
			this.MinimizeBox = false;
			this.Name = "BestellungFehlerprotokoll";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Buchungsprotokoll";
			((System.ComponentModel.ISupportInitialize)(this.gridProtokoll)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewProtokoll)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraGrid.GridControl gridProtokoll;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewProtokoll;
		private DevExpress.XtraGrid.Columns.GridColumn colAdressenName;
		private DevExpress.XtraGrid.Columns.GridColumn colBezeichnung;
		private DevExpress.XtraGrid.Columns.GridColumn colArtikelId;
		private DevExpress.XtraGrid.Columns.GridColumn colAuftragsNr;
		private DevExpress.XtraGrid.Columns.GridColumn colBestellteMenge;
		private DevExpress.XtraGrid.Columns.GridColumn colGebuchteMenge;
		private DevExpress.XtraGrid.Columns.GridColumn colFehlergrund;
		private DevExpress.XtraEditors.PanelControl pnlButtons;
		private DevExpress.XtraEditors.CheckEdit chkRemoveGesendete;
		private DevExpress.XtraEditors.SimpleButton btnOk;
	}
}
