namespace Rallerel.Bestellclient.App.Shared.Bestellerfassung
{
    partial class AnzeigeKonfiguration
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

        private void InitializeComponent()
        {
            this.settingsArtikel = new GridDisplaySettings();
            this.settingsFiliale = new GridDisplaySettings();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // settingsArtikel
            // 
            this.settingsArtikel.Location = new System.Drawing.Point(12, 12);
            this.settingsArtikel.Name = "settingsArtikel";
            this.settingsArtikel.Size = new System.Drawing.Size(672, 232);
            this.settingsArtikel.TabIndex = 0;
            // 
            // settingsFiliale
            // 
            this.settingsFiliale.Location = new System.Drawing.Point(12, 250);
            this.settingsFiliale.Name = "settingsFiliale";
            this.settingsFiliale.Size = new System.Drawing.Size(672, 232);
            this.settingsFiliale.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(528, 490);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Location = new System.Drawing.Point(609, 490);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(75, 23);
            this.btnAbbrechen.TabIndex = 3;
            this.btnAbbrechen.Text = "Abbrechen";
            // 
            // AnzeigeKonfiguration
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnAbbrechen;
            this.ClientSize = new System.Drawing.Size(696, 525);
            this.Controls.Add(this.settingsArtikel);
            this.Controls.Add(this.settingsFiliale);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnAbbrechen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AnzeigeKonfiguration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Anzeige konfigurieren";
            this.ResumeLayout(false);
        }

        #endregion

        private GridDisplaySettings settingsArtikel;
        private GridDisplaySettings settingsFiliale;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnAbbrechen;
    }
}
