namespace Rallerel.Bestellclient.Formulare
{
	partial class FormFilialAuswahl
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
			this.entryAuswahl = new Rallerel.Bestellclient.Controls.EntryAuswahl<Rallerel.Bestellclient.App.Shared.Orm.IKundendaten>();
			this.pnlButtons = new DevExpress.XtraEditors.PanelControl();
			this.btnOk = new DevExpress.XtraEditors.SimpleButton();
			this.btnAbbrechen = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// entryAuswahl
			// 
			this.entryAuswahl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.entryAuswahl.Location = new System.Drawing.Point(0, 0);
			this.entryAuswahl.Name = "entryAuswahl";
			this.entryAuswahl.Size = new System.Drawing.Size(488, 281);
			this.entryAuswahl.TabIndex = 0;
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.btnOk);
			this.pnlButtons.Controls.Add(this.btnAbbrechen);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.Location = new System.Drawing.Point(0, 281);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(488, 40);
			this.pnlButtons.TabIndex = 1;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(306, 8);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(85, 23);
			this.btnOk.TabIndex = 0;
			this.btnOk.Text = "OK";
			// 
			// btnAbbrechen
			// 
			this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAbbrechen.Location = new System.Drawing.Point(397, 8);
			this.btnAbbrechen.Name = "btnAbbrechen";
			this.btnAbbrechen.Size = new System.Drawing.Size(85, 23);
			this.btnAbbrechen.TabIndex = 1;
			this.btnAbbrechen.Text = "Abbrechen";
			// 
			// FormFilialAuswahl
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnAbbrechen;
			this.ClientSize = new System.Drawing.Size(488, 321);
			this.Controls.Add(this.entryAuswahl);
			this.Controls.Add(this.pnlButtons);
			this.MinimizeBox = false;
			this.Name = "FormFilialAuswahl";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Filialen auswählen";
			((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private Rallerel.Bestellclient.Controls.EntryAuswahl<Rallerel.Bestellclient.App.Shared.Orm.IKundendaten> entryAuswahl;
		private DevExpress.XtraEditors.PanelControl pnlButtons;
		private DevExpress.XtraEditors.SimpleButton btnOk;
		private DevExpress.XtraEditors.SimpleButton btnAbbrechen;
	}
}
