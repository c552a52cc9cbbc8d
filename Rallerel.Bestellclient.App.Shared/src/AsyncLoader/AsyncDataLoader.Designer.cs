namespace Rallerel.Bestellclient.App.Shared.AsyncLoader
{
    partial class AsyncDataLoader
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
            this.pgStatus = new DevExpress.XtraEditors.ProgressBarControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnAbbruch = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pgStatus.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pgStatus
            // 
            this.pgStatus.Location = new System.Drawing.Point(3, 3);
            this.pgStatus.Name = "pgStatus";
            this.pgStatus.Size = new System.Drawing.Size(100, 23);
            this.pgStatus.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(109, 8);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(160, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "weitere Daten werden geladen...";
            // 
            // btnAbbruch
            // 
            this.btnAbbruch.Image = Images16.sign_stop;
            this.btnAbbruch.Location = new System.Drawing.Point(275, 3);
            this.btnAbbruch.Name = "btnAbbruch";
            this.btnAbbruch.Size = new System.Drawing.Size(104, 23);
            this.btnAbbruch.TabIndex = 2;
            this.btnAbbruch.Text = "Abbrechen";
            this.btnAbbruch.Click += new System.EventHandler(this.btnAbbruch_Click);
            // 
            // AsyncDataLoader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnAbbruch);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.pgStatus);
            this.Name = "AsynchDataLoader";
            this.Size = new System.Drawing.Size(382, 31);
            ((System.ComponentModel.ISupportInitialize)(this.pgStatus.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.ProgressBarControl pgStatus;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnAbbruch;
    }
}
