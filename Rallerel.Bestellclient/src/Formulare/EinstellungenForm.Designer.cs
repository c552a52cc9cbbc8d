namespace Rallerel.Bestellclient.Formulare
{
	partial class EinstellungenForm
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
			this.chkAuswahlAssistent = new DevExpress.XtraEditors.CheckEdit();
			this.chkQuittungsDruck = new DevExpress.XtraEditors.CheckEdit();
			this.chkAutoBestFit = new DevExpress.XtraEditors.CheckEdit();
			this.chkAutoRemoveFilter = new DevExpress.XtraEditors.CheckEdit();
			this.chkAutoRemoveGroupings = new DevExpress.XtraEditors.CheckEdit();
			this.chkVistaMessageBox = new DevExpress.XtraEditors.CheckEdit();
			this.btnLieferant = new DevExpress.XtraEditors.SimpleButton();
			this.btnOk = new DevExpress.XtraEditors.SimpleButton();
			this.btnAbbrechen = new DevExpress.XtraEditors.SimpleButton();
			this.SuspendLayout();
			// 
			// chkAuswahlAssistent
			// 
			this.chkAuswahlAssistent.Location = new System.Drawing.Point(12, 12);
			this.chkAuswahlAssistent.Name = "chkAuswahlAssistent";
			this.chkAuswahlAssistent.Properties.Caption = "Filialauswahl beim Öffnen einer Bestellerfassung anbieten";
			this.chkAuswahlAssistent.Size = new System.Drawing.Size(340, 19);
			this.chkAuswahlAssistent.TabIndex = 0;
			// 
			// chkQuittungsDruck
			// 
			this.chkQuittungsDruck.Location = new System.Drawing.Point(12, 37);
			this.chkQuittungsDruck.Name = "chkQuittungsDruck";
			this.chkQuittungsDruck.Properties.Caption = "Buchungsprotokoll nach dem Absenden immer drucken";
			this.chkQuittungsDruck.Size = new System.Drawing.Size(340, 19);
			this.chkQuittungsDruck.TabIndex = 1;
			// 
			// chkAutoBestFit
			// 
			this.chkAutoBestFit.Location = new System.Drawing.Point(12, 62);
			this.chkAutoBestFit.Name = "chkAutoBestFit";
			this.chkAutoBestFit.Properties.Caption = "Spaltenbreiten automatisch anpassen";
			this.chkAutoBestFit.Size = new System.Drawing.Size(340, 19);
			this.chkAutoBestFit.TabIndex = 2;
			// 
			// chkAutoRemoveFilter
			// 
			this.chkAutoRemoveFilter.Location = new System.Drawing.Point(12, 87);
			this.chkAutoRemoveFilter.Name = "chkAutoRemoveFilter";
			this.chkAutoRemoveFilter.Properties.Caption = "Filter bei neuer Suche entfernen";
			this.chkAutoRemoveFilter.Size = new System.Drawing.Size(340, 19);
			this.chkAutoRemoveFilter.TabIndex = 3;
			// 
			// chkAutoRemoveGroupings
			// 
			this.chkAutoRemoveGroupings.Location = new System.Drawing.Point(12, 112);
			this.chkAutoRemoveGroupings.Name = "chkAutoRemoveGroupings";
			this.chkAutoRemoveGroupings.Properties.Caption = "Gruppierungen bei neuer Suche entfernen";
			this.chkAutoRemoveGroupings.Size = new System.Drawing.Size(340, 19);
			this.chkAutoRemoveGroupings.TabIndex = 4;
			// 
			// chkVistaMessageBox
			// 
			this.chkVistaMessageBox.Location = new System.Drawing.Point(12, 137);
			this.chkVistaMessageBox.Name = "chkVistaMessageBox";
			this.chkVistaMessageBox.Properties.Caption = "Meldungen als Aufgabendialog anzeigen";
			this.chkVistaMessageBox.Size = new System.Drawing.Size(340, 19);
			this.chkVistaMessageBox.TabIndex = 5;
			// 
			// btnLieferant
			// 
			this.btnLieferant.Location = new System.Drawing.Point(12, 172);
			this.btnLieferant.Name = "btnLieferant";
			this.btnLieferant.Size = new System.Drawing.Size(120, 23);
			this.btnLieferant.TabIndex = 6;
			this.btnLieferant.Text = "Lieferant...";
			this.btnLieferant.Click += new System.EventHandler(this.btnLieferant_Click);
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(176, 172);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(85, 23);
			this.btnOk.TabIndex = 7;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnAbbrechen
			// 
			this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAbbrechen.Location = new System.Drawing.Point(267, 172);
			this.btnAbbrechen.Name = "btnAbbrechen";
			this.btnAbbrechen.Size = new System.Drawing.Size(85, 23);
			this.btnAbbrechen.TabIndex = 8;
			this.btnAbbrechen.Text = "Abbrechen";
			// 
			// EinstellungenForm
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnAbbrechen;
			this.ClientSize = new System.Drawing.Size(364, 207);
			this.Controls.Add(this.chkAuswahlAssistent);
			this.Controls.Add(this.chkQuittungsDruck);
			this.Controls.Add(this.chkAutoBestFit);
			this.Controls.Add(this.chkAutoRemoveFilter);
			this.Controls.Add(this.chkAutoRemoveGroupings);
			this.Controls.Add(this.chkVistaMessageBox);
			this.Controls.Add(this.btnLieferant);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnAbbrechen);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EinstellungenForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Einstellungen";
			this.Load += new System.EventHandler(this.EinstellungenForm_Load);
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraEditors.CheckEdit chkAuswahlAssistent;
		private DevExpress.XtraEditors.CheckEdit chkQuittungsDruck;
		private DevExpress.XtraEditors.CheckEdit chkAutoBestFit;
		private DevExpress.XtraEditors.CheckEdit chkAutoRemoveFilter;
		private DevExpress.XtraEditors.CheckEdit chkAutoRemoveGroupings;
		private DevExpress.XtraEditors.CheckEdit chkVistaMessageBox;
		private DevExpress.XtraEditors.SimpleButton btnLieferant;
		private DevExpress.XtraEditors.SimpleButton btnOk;
		private DevExpress.XtraEditors.SimpleButton btnAbbrechen;
	}
}
