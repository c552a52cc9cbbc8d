namespace Rallerel.Bestellclient.Formulare
{
	partial class MengeAendernDialog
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
			this.lblMenge = new DevExpress.XtraEditors.LabelControl();
			this.numMenge = new System.Windows.Forms.NumericUpDown();
			this.btnOk = new DevExpress.XtraEditors.SimpleButton();
			this.btnAbbrechen = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.numMenge)).BeginInit();
			this.SuspendLayout();
			// 
			// lblMenge
			// 
			this.lblMenge.Location = new System.Drawing.Point(12, 15);
			this.lblMenge.Name = "lblMenge";
			this.lblMenge.Text = "Neue Menge:";
			// 
			// numMenge
			// 
			this.numMenge.Location = new System.Drawing.Point(100, 12);
			this.numMenge.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
			this.numMenge.Name = "numMenge";
			this.numMenge.Size = new System.Drawing.Size(100, 20);
			this.numMenge.TabIndex = 0;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(24, 48);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(85, 23);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "OK";
			// 
			// btnAbbrechen
			// 
			this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAbbrechen.Location = new System.Drawing.Point(115, 48);
			this.btnAbbrechen.Name = "btnAbbrechen";
			this.btnAbbrechen.Size = new System.Drawing.Size(85, 23);
			this.btnAbbrechen.TabIndex = 2;
			this.btnAbbrechen.Text = "Abbrechen";
			// 
			// MengeAendernDialog
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnAbbrechen;
			this.ClientSize = new System.Drawing.Size(214, 85);
			this.Controls.Add(this.lblMenge);
			this.Controls.Add(this.numMenge);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnAbbrechen);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MengeAendernDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Menge ändern";
			((System.ComponentModel.ISupportInitialize)(this.numMenge)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private DevExpress.XtraEditors.LabelControl lblMenge;
		private System.Windows.Forms.NumericUpDown numMenge;
		private DevExpress.XtraEditors.SimpleButton btnOk;
		private DevExpress.XtraEditors.SimpleButton btnAbbrechen;
	}
}
