namespace Rallerel.Bestellclient.App.Shared.Preise
{
    partial class PreisOverview
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tabControlPreise = new DevExpress.XtraTab.XtraTabControl();
            this.pagePreisliste = new DevExpress.XtraTab.XtraTabPage();
            this.preisListe1 = new PreisListe();
            this.pageVerlauf = new DevExpress.XtraTab.XtraTabPage();
            this.preisverlauf1 = new Preisverlauf();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlPreise)).BeginInit();
            this.tabControlPreise.SuspendLayout();
            this.pagePreisliste.SuspendLayout();
            this.pageVerlauf.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlPreise
            // 
            this.tabControlPreise.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPreise.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Top;
            this.tabControlPreise.Location = new System.Drawing.Point(0, 0);
            this.tabControlPreise.Name = "tabControlPreise";
            this.tabControlPreise.SelectedTabPage = this.pagePreisliste;
            this.tabControlPreise.Size = new System.Drawing.Size(637, 355);
            this.tabControlPreise.TabIndex = 0;
            this.tabControlPreise.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pagePreisliste,
            this.pageVerlauf});
            // 
            // pagePreisliste
            // 
            this.pagePreisliste.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.pagePreisliste.Controls.Add(this.preisListe1);
            this.pagePreisliste.Image = Images16.cashier;
            this.pagePreisliste.Name = "pagePreisliste";
            this.pagePreisliste.Size = new System.Drawing.Size(604, 346);
            this.pagePreisliste.Text = "Preisliste";
            // 
            // preisListe1
            // 
            this.preisListe1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.preisListe1.Location = new System.Drawing.Point(0, 0);
            this.preisListe1.Name = "preisListe1";
            this.preisListe1.Size = new System.Drawing.Size(604, 346);
            this.preisListe1.TabIndex = 0;
            // 
            // pageVerlauf
            // 
            this.pageVerlauf.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.pageVerlauf.Controls.Add(this.preisverlauf1);
            this.pageVerlauf.Image = Images16.chart_line;
            this.pageVerlauf.Name = "pageVerlauf";
            this.pageVerlauf.Size = new System.Drawing.Size(604, 346);
            this.pageVerlauf.Text = "Preisverlauf";
            // 
            // preisverlauf1
            // 
            this.preisverlauf1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.preisverlauf1.Location = new System.Drawing.Point(0, 0);
            this.preisverlauf1.Name = "preisverlauf1";
            this.preisverlauf1.Size = new System.Drawing.Size(604, 346);
            this.preisverlauf1.TabIndex = 0;
            // 
            // PreisOverview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlPreise);
            this.Name = "PreisOverview";
            this.Size = new System.Drawing.Size(637, 355);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlPreise)).EndInit();
            this.tabControlPreise.ResumeLayout(false);
            this.pagePreisliste.ResumeLayout(false);
            this.pageVerlauf.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl tabControlPreise;
        private DevExpress.XtraTab.XtraTabPage pagePreisliste;
        private DevExpress.XtraTab.XtraTabPage pageVerlauf;
        private PreisListe preisListe1;
        private Preisverlauf preisverlauf1;
    }
}
