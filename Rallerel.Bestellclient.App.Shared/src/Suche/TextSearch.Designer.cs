namespace Rallerel.Bestellclient.App.Shared.Suche
{
    partial class TextSearch
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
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
            this.edtSuchbegriff = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSuchbegriff.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // edtSuchbegriff
            // 
            this.edtSuchbegriff.Location = new System.Drawing.Point(3, 3);
            this.edtSuchbegriff.Name = "edtSuchbegriff";
            this.edtSuchbegriff.Properties.NullValuePrompt = "Suchbegriff";
            this.edtSuchbegriff.Size = new System.Drawing.Size(150, 20);
            this.edtSuchbegriff.TabIndex = 0;
            this.edtSuchbegriff.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtSuchbegriff_KeyPress);
            // 
            // TextSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.edtSuchbegriff);
            this.Name = "TextSearch";
            this.Size = new System.Drawing.Size(155, 29);
            ((System.ComponentModel.ISupportInitialize)(this.edtSuchbegriff.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.TextEdit edtSuchbegriff;

    }
}
