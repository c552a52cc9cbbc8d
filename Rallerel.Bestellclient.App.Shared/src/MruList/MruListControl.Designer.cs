using System;

namespace Rallerel.Bestellclient.App.Shared.MruList
{
    public class MruListControl : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private MRUArrayList MruItems;

        public MruListControl()
        {
            InitializeComponent();
            MruItems = new MRUArrayList(this.pnlMru, Rallerel.Bestellclient.App.Shared.Images16.checkbox, Rallerel.Bestellclient.App.Shared.Images16.checkbox_unchecked);
            MruItems.Capacity = 5;
            MruItems.LabelClicked += MruItems_LabelClicked;
        }

        private void MruItems_LabelClicked(object sender, MruFileEventArgs e)
        {
            if (FileClicked != null)
                FileClicked.Invoke(this, e);
        }

        public void AddFile(string fileName, bool isChecked)
        {
            MruItems.InsertElement(fileName + "," + isChecked.ToString());
        }

        public event EventHandler<MruFileEventArgs> FileClicked;

        /// <summary>
        /// Verfügbare Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pnlMru = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMru)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl1.Location = new System.Drawing.Point(0, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(154, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Häufg verwendete Dateien:";
            // 
            // pnlMru
            // 
            this.pnlMru.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlMru.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMru.Location = new System.Drawing.Point(0, 13);
            this.pnlMru.Name = "pnlMru";
            this.pnlMru.Size = new System.Drawing.Size(228, 237);
            this.pnlMru.TabIndex = 1;
            // 
            // MruListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMru);
            this.Controls.Add(this.labelControl1);
            this.Name = "MruListControl";
            this.Size = new System.Drawing.Size(228, 250);
            ((System.ComponentModel.ISupportInitialize)(this.pnlMru)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl pnlMru;
    }
}
