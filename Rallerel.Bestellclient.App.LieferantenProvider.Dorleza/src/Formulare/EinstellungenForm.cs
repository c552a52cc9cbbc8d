/*
 * Dialog for editing the supplier's web service URL, which it exposes through WebserviceUrl. OK
 * raises SaveSettings so a subscriber can read the entered URL, and then closes the dialog.
 * Abbruch only closes it. The restore button refills the text box from
 * LieferantDorleza.Instance.DefaultWebserviceUrl without saving anything.
 */
namespace Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Formulare
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    public class EinstellungenForm : XtraForm
    {
        #region Other Properties

        public string WebserviceUrl
        {
            get { return this.edtUrl.Text; }
            set { this.edtUrl.Text = value; }
        }

        #endregion Other Properties

        public EinstellungenForm()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (SaveSettings != null)
            {
                // Handlers run before Close, while the dialog and its text box are still open.
                SaveSettings(this, new EventArgs());
            }

            this.Close();
        }

        private void btnAbbort_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnRecallDefault_Click(object sender, EventArgs e)
        {
            // Only the text box changes; the default is stored only if OK is pressed afterwards.
            this.edtUrl.Text = LieferantDorleza.Instance.DefaultWebserviceUrl;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton makes Enter trigger OK and CancelButton makes Esc trigger Abbruch. Both
        /// buttons also set a DialogResult for modal display.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.edtUrl = new DevExpress.XtraEditors.TextEdit();
            this.btnAbbort = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnRecallDefault = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.edtUrl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(72, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Webservice Url";
            // 
            // edtUrl
            // 
            this.edtUrl.Location = new System.Drawing.Point(92, 9);
            this.edtUrl.Name = "edtUrl";
            this.edtUrl.Size = new System.Drawing.Size(293, 20);
            this.edtUrl.TabIndex = 0;
            // 
            // btnAbbort
            // 
            this.btnAbbort.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.btnAbbort.Location = new System.Drawing.Point(310, 39);
            this.btnAbbort.Name = "btnAbbort";
            this.btnAbbort.Size = new System.Drawing.Size(75, 23);
            this.btnAbbort.TabIndex = 3;
            this.btnAbbort.Text = "&Abbruch";
            this.btnAbbort.Click += new System.EventHandler(this.btnAbbort_Click);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(229, 39);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "&OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnRecallDefault
            // 
            this.btnRecallDefault.Location = new System.Drawing.Point(12, 39);
            this.btnRecallDefault.Name = "btnRecallDefault";
            this.btnRecallDefault.Size = new System.Drawing.Size(151, 23);
            this.btnRecallDefault.TabIndex = 1;
            this.btnRecallDefault.Text = "Standard wiederherstellen";
            this.btnRecallDefault.Click += new System.EventHandler(this.btnRecallDefault_Click);
            // 
            // EinstellungenForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAbbort;
            this.ClientSize = new System.Drawing.Size(397, 74);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnRecallDefault);
            this.Controls.Add(this.btnAbbort);
            this.Controls.Add(this.edtUrl);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EinstellungenForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lieferanteneinstellungen";
            ((System.ComponentModel.ISupportInitialize)(this.edtUrl.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Fields

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit edtUrl;
        private DevExpress.XtraEditors.SimpleButton btnAbbort;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnRecallDefault;

        private IContainer components = null;

        #endregion Fields

        /// <summary>
        /// Raised only by the OK button, with empty EventArgs; subscribers read WebserviceUrl to
        /// get the new value.
        /// </summary>
        public event EventHandler SaveSettings;

    }
}
