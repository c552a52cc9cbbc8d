namespace Rallerel.Bestellclient.Formulare
{
	partial class PasswortAendern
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
			this.lblAltesPasswort = new DevExpress.XtraEditors.LabelControl();
			this.txtAltesPasswort = new System.Windows.Forms.TextBox();
			this.lblNeuesPasswort = new DevExpress.XtraEditors.LabelControl();
			this.txtNeuesPasswort = new System.Windows.Forms.TextBox();
			this.lblWiederholung = new DevExpress.XtraEditors.LabelControl();
			this.txtWiederholung = new System.Windows.Forms.TextBox();
			this.btnOk = new DevExpress.XtraEditors.SimpleButton();
			this.btnAbbrechen = new DevExpress.XtraEditors.SimpleButton();
			this.SuspendLayout();
			// 
			// lblAltesPasswort
			// 
			this.lblAltesPasswort.Location = new System.Drawing.Point(12, 15);
			this.lblAltesPasswort.Name = "lblAltesPasswort";
			this.lblAltesPasswort.Text = "Bisheriges Passwort:";
			// 
			// txtAltesPasswort
			// 
			this.txtAltesPasswort.Location = new System.Drawing.Point(140, 12);
			this.txtAltesPasswort.Name = "txtAltesPasswort";
			this.txtAltesPasswort.Size = new System.Drawing.Size(160, 20);
			this.txtAltesPasswort.TabIndex = 0;
			this.txtAltesPasswort.UseSystemPasswordChar = true;
			// 
			// lblNeuesPasswort
			// 
			this.lblNeuesPasswort.Location = new System.Drawing.Point(12, 45);
			this.lblNeuesPasswort.Name = "lblNeuesPasswort";
			this.lblNeuesPasswort.Text = "Neues Passwort:";
			// 
			// txtNeuesPasswort
			// 
			this.txtNeuesPasswort.Location = new System.Drawing.Point(140, 42);
			this.txtNeuesPasswort.Name = "txtNeuesPasswort";
			this.txtNeuesPasswort.Size = new System.Drawing.Size(160, 20);
			this.txtNeuesPasswort.TabIndex = 1;
			this.txtNeuesPasswort.UseSystemPasswordChar = true;
			// 
			// lblWiederholung
			// 
			this.lblWiederholung.Location = new System.Drawing.Point(12, 75);
			this.lblWiederholung.Name = "lblWiederholung";
			this.lblWiederholung.Text = "Wiederholung:";
			// 
			// txtWiederholung
			// 
			this.txtWiederholung.Location = new System.Drawing.Point(140, 72);
			this.txtWiederholung.Name = "txtWiederholung";
			this.txtWiederholung.Size = new System.Drawing.Size(160, 20);
			this.txtWiederholung.TabIndex = 2;
			this.txtWiederholung.UseSystemPasswordChar = true;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(124, 108);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(85, 23);
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnAbbrechen
			// 
			this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAbbrechen.Location = new System.Drawing.Point(215, 108);
			this.btnAbbrechen.Name = "btnAbbrechen";
			this.btnAbbrechen.Size = new System.Drawing.Size(85, 23);
			this.btnAbbrechen.TabIndex = 4;
			this.btnAbbrechen.Text = "Abbrechen";
			// 
			// PasswortAendern
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnAbbrechen;
			this.ClientSize = new System.Drawing.Size(314, 145);
			this.Controls.Add(this.lblAltesPasswort);
			this.Controls.Add(this.txtAltesPasswort);
			this.Controls.Add(this.lblNeuesPasswort);
			this.Controls.Add(this.txtNeuesPasswort);
			this.Controls.Add(this.lblWiederholung);
			this.Controls.Add(this.txtWiederholung);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnAbbrechen);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PasswortAendern";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Passwort ändern";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private DevExpress.XtraEditors.LabelControl lblAltesPasswort;
		private System.Windows.Forms.TextBox txtAltesPasswort;
		private DevExpress.XtraEditors.LabelControl lblNeuesPasswort;
		private System.Windows.Forms.TextBox txtNeuesPasswort;
		private DevExpress.XtraEditors.LabelControl lblWiederholung;
		private System.Windows.Forms.TextBox txtWiederholung;
		private DevExpress.XtraEditors.SimpleButton btnOk;
		private DevExpress.XtraEditors.SimpleButton btnAbbrechen;
	}
}
