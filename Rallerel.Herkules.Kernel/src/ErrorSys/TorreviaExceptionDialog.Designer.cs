namespace Rallerel.ErrorSys
{
    partial class TorreviaExceptionDialog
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
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblUrsache = new System.Windows.Forms.Label();
            this.txtUrsache = new System.Windows.Forms.TextBox();
            this.lblWirkung = new System.Windows.Forms.Label();
            this.txtWirkung = new System.Windows.Forms.TextBox();
            this.lblAktion = new System.Windows.Forms.Label();
            this.txtAktion = new System.Windows.Forms.TextBox();
            this.lblMehr = new System.Windows.Forms.Label();
            this.txtMehr = new System.Windows.Forms.TextBox();
            this.btn1 = new System.Windows.Forms.Button();
            this.btn2 = new System.Windows.Forms.Button();
            this.btn3 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // picIcon
            // 
            this.picIcon.Location = new System.Drawing.Point(12, 12);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(32, 32);
            this.picIcon.TabStop = false;
            // 
            // lblUrsache
            // 
            this.lblUrsache.AutoSize = true;
            this.lblUrsache.Location = new System.Drawing.Point(56, 12);
            this.lblUrsache.Name = "lblUrsache";
            this.lblUrsache.Text = "Ursache:";
            // 
            // txtUrsache
            // 
            this.txtUrsache.Location = new System.Drawing.Point(56, 30);
            this.txtUrsache.Multiline = true;
            this.txtUrsache.Name = "txtUrsache";
            this.txtUrsache.ReadOnly = true;
            this.txtUrsache.Size = new System.Drawing.Size(456, 44);
            this.txtUrsache.TabIndex = 0;
            // 
            // lblWirkung
            // 
            this.lblWirkung.AutoSize = true;
            this.lblWirkung.Location = new System.Drawing.Point(56, 80);
            this.lblWirkung.Name = "lblWirkung";
            this.lblWirkung.Text = "Auswirkung:";
            // 
            // txtWirkung
            // 
            this.txtWirkung.Location = new System.Drawing.Point(56, 98);
            this.txtWirkung.Multiline = true;
            this.txtWirkung.Name = "txtWirkung";
            this.txtWirkung.ReadOnly = true;
            this.txtWirkung.Size = new System.Drawing.Size(456, 36);
            this.txtWirkung.TabIndex = 1;
            // 
            // lblAktion
            // 
            this.lblAktion.AutoSize = true;
            this.lblAktion.Location = new System.Drawing.Point(56, 140);
            this.lblAktion.Name = "lblAktion";
            this.lblAktion.Text = "Was Sie tun können:";
            // 
            // txtAktion
            // 
            this.txtAktion.Location = new System.Drawing.Point(56, 158);
            this.txtAktion.Multiline = true;
            this.txtAktion.Name = "txtAktion";
            this.txtAktion.ReadOnly = true;
            this.txtAktion.Size = new System.Drawing.Size(456, 36);
            this.txtAktion.TabIndex = 2;
            // 
            // lblMehr
            // 
            this.lblMehr.AutoSize = true;
            this.lblMehr.Location = new System.Drawing.Point(12, 200);
            this.lblMehr.Name = "lblMehr";
            this.lblMehr.Text = "Weitere Informationen:";
            // 
            // txtMehr
            // 
            this.txtMehr.Location = new System.Drawing.Point(12, 218);
            this.txtMehr.Multiline = true;
            this.txtMehr.Name = "txtMehr";
            this.txtMehr.ReadOnly = true;
            this.txtMehr.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtMehr.Size = new System.Drawing.Size(500, 180);
            this.txtMehr.TabIndex = 3;
            this.txtMehr.WordWrap = false;
            // 
            // btn1
            // 
            this.btn1.Location = new System.Drawing.Point(192, 410);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(100, 26);
            this.btn1.TabIndex = 4;
            // 
            // btn2
            // 
            this.btn2.Location = new System.Drawing.Point(302, 410);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(100, 26);
            this.btn2.TabIndex = 5;
            // 
            // btn3
            // 
            this.btn3.Location = new System.Drawing.Point(412, 410);
            this.btn3.Name = "btn3";
            this.btn3.Size = new System.Drawing.Size(100, 26);
            this.btn3.TabIndex = 6;
            // 
            // TorreviaExceptionDialog
            // 
            this.ClientSize = new System.Drawing.Size(524, 448);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.lblUrsache);
            this.Controls.Add(this.txtUrsache);
            this.Controls.Add(this.lblWirkung);
            this.Controls.Add(this.txtWirkung);
            this.Controls.Add(this.lblAktion);
            this.Controls.Add(this.txtAktion);
            this.Controls.Add(this.lblMehr);
            this.Controls.Add(this.txtMehr);
            this.Controls.Add(this.btn1);
            this.Controls.Add(this.btn2);
            this.Controls.Add(this.btn3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TorreviaExceptionDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "(app) - Fehler";
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Label lblUrsache;
        private System.Windows.Forms.TextBox txtUrsache;
        private System.Windows.Forms.Label lblWirkung;
        private System.Windows.Forms.TextBox txtWirkung;
        private System.Windows.Forms.Label lblAktion;
        private System.Windows.Forms.TextBox txtAktion;
        private System.Windows.Forms.Label lblMehr;
        private System.Windows.Forms.TextBox txtMehr;
        private System.Windows.Forms.Button btn1;
        private System.Windows.Forms.Button btn2;
        private System.Windows.Forms.Button btn3;
    }
}
