namespace Rallerel.Bestellclient.Formulare
{
	partial class AnmeldungForm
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
			this.lblLieferantTitel = new DevExpress.XtraEditors.LabelControl();
			this.lblLieferant = new DevExpress.XtraEditors.LabelControl();
			this.lblBenutzername = new DevExpress.XtraEditors.LabelControl();
			this.txtBenutzername = new System.Windows.Forms.TextBox();
			this.lblPasswort = new DevExpress.XtraEditors.LabelControl();
			this.txtPasswort = new System.Windows.Forms.TextBox();
			this.btnAnmelden = new DevExpress.XtraEditors.SimpleButton();
			this.btnAbbrechen = new DevExpress.XtraEditors.SimpleButton();
			this.SuspendLayout();
			// 
			// lblLieferantTitel
			// 
			this.lblLieferantTitel.Location = new System.Drawing.Point(12, 15);
			this.lblLieferantTitel.Name = "lblLieferantTitel";
			this.lblLieferantTitel.Text = "Lieferant:";
			// 
			// lblLieferant
			// 
			this.lblLieferant.Location = new System.Drawing.Point(110, 15);
			this.lblLieferant.Name = "lblLieferant";
			// 
			// lblBenutzername
			// 
			this.lblBenutzername.Location = new System.Drawing.Point(12, 45);
			this.lblBenutzername.Name = "lblBenutzername";
			this.lblBenutzername.Text = "Benutzername:";
			// 
			// txtBenutzername
			// 
			this.txtBenutzername.Location = new System.Drawing.Point(110, 42);
			this.txtBenutzername.Name = "txtBenutzername";
			this.txtBenutzername.Size = new System.Drawing.Size(180, 20);
			this.txtBenutzername.TabIndex = 0;
			// 
			// lblPasswort
			// 
			this.lblPasswort.Location = new System.Drawing.Point(12, 75);
			this.lblPasswort.Name = "lblPasswort";
			this.lblPasswort.Text = "Passwort:";
			// 
			// txtPasswort
			// 
			this.txtPasswort.Location = new System.Drawing.Point(110, 72);
			this.txtPasswort.Name = "txtPasswort";
			this.txtPasswort.Size = new System.Drawing.Size(180, 20);
			this.txtPasswort.TabIndex = 1;
			this.txtPasswort.UseSystemPasswordChar = true;
			// 
			// btnAnmelden
			// 
			this.btnAnmelden.Location = new System.Drawing.Point(110, 108);
			this.btnAnmelden.Name = "btnAnmelden";
			this.btnAnmelden.Size = new System.Drawing.Size(85, 23);
			this.btnAnmelden.TabIndex = 2;
			this.btnAnmelden.Text = "Anmelden";
			this.btnAnmelden.Click += new System.EventHandler(this.btnAnmelden_Click);
			// 
			// btnAbbrechen
			// 
			this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAbbrechen.Location = new System.Drawing.Point(205, 108);
			this.btnAbbrechen.Name = "btnAbbrechen";
			this.btnAbbrechen.Size = new System.Drawing.Size(85, 23);
			this.btnAbbrechen.TabIndex = 3;
			this.btnAbbrechen.Text = "Abbrechen";
			// 
			// AnmeldungForm
			// 
			this.AcceptButton = this.btnAnmelden;
			this.CancelButton = this.btnAbbrechen;
			this.ClientSize = new System.Drawing.Size(304, 145);
			this.Controls.Add(this.lblLieferantTitel);
			this.Controls.Add(this.lblLieferant);
			this.Controls.Add(this.lblBenutzername);
			this.Controls.Add(this.txtBenutzername);
			this.Controls.Add(this.lblPasswort);
			this.Controls.Add(this.txtPasswort);
			this.Controls.Add(this.btnAnmelden);
			this.Controls.Add(this.btnAbbrechen);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AnmeldungForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Anmelden";
			this.Load += new System.EventHandler(this.AnmeldungForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private DevExpress.XtraEditors.LabelControl lblLieferantTitel;
		private DevExpress.XtraEditors.LabelControl lblLieferant;
		private DevExpress.XtraEditors.LabelControl lblBenutzername;
		private System.Windows.Forms.TextBox txtBenutzername;
		private DevExpress.XtraEditors.LabelControl lblPasswort;
		private System.Windows.Forms.TextBox txtPasswort;
		private DevExpress.XtraEditors.SimpleButton btnAnmelden;
		private DevExpress.XtraEditors.SimpleButton btnAbbrechen;
	}
}
