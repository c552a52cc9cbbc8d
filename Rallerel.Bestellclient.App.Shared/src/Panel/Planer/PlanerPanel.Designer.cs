namespace Rallerel.Bestellclient.App.Shared.Panel.Planer
{
    partial class PlanerPanel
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
            this.lbPlaner = new System.Windows.Forms.ListBox();
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAktualisieren = new System.Windows.Forms.Button();
            this.btnArtikel = new System.Windows.Forms.Button();
            this.btnBestellen = new System.Windows.Forms.Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbPlaner
            // 
            this.lbPlaner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPlaner.IntegralHeight = false;
            this.lbPlaner.Name = "lbPlaner";
            this.lbPlaner.TabIndex = 0;
            this.lbPlaner.SelectedIndexChanged += new System.EventHandler(this.lbPlaner_SelectedIndexChanged);
            this.lbPlaner.DoubleClick += new System.EventHandler(this.lbPlaner_DoubleClick);
            // 
            // pnlButtons
            // 
            this.pnlButtons.AutoSize = true;
            this.pnlButtons.Controls.Add(this.btnAktualisieren);
            this.pnlButtons.Controls.Add(this.btnArtikel);
            this.pnlButtons.Controls.Add(this.btnBestellen);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.TabIndex = 1;
            // 
            // btnAktualisieren
            // 
            this.btnAktualisieren.AutoSize = true;
            this.btnAktualisieren.Name = "btnAktualisieren";
            this.btnAktualisieren.Text = "Aktualisieren";
            this.btnAktualisieren.Click += new System.EventHandler(this.btnAktualisieren_Click);
            // 
            // btnArtikel
            // 
            this.btnArtikel.AutoSize = true;
            this.btnArtikel.Name = "btnArtikel";
            this.btnArtikel.Text = "Artikel anzeigen";
            this.btnArtikel.Click += new System.EventHandler(this.btnArtikel_Click);
            // 
            // btnBestellen
            // 
            this.btnBestellen.AutoSize = true;
            this.btnBestellen.Name = "btnBestellen";
            this.btnBestellen.Text = "Bestellung erfassen";
            this.btnBestellen.Click += new System.EventHandler(this.btnBestellen_Click);
            // 
            // PlanerPanel
            // 
            this.Controls.Add(this.lbPlaner);
            this.Controls.Add(this.pnlButtons);
            this.Name = "PlanerPanel";
            this.Size = new System.Drawing.Size(269, 326);
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListBox lbPlaner;
        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        private System.Windows.Forms.Button btnAktualisieren;
        private System.Windows.Forms.Button btnArtikel;
        private System.Windows.Forms.Button btnBestellen;
    }
}
