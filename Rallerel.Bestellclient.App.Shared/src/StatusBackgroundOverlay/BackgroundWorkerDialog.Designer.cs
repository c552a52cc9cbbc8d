using System;

namespace Rallerel.Bestellclient.App.Shared.StatusBackgroundOverlay
{
    public class BackgroundWorkerDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private OverlayProperties _Properties = null;

        public BackgroundWorkerDialog()
        {
            InitializeComponent();
            Properties = new OverlayProperties();
        }

        private DevExpress.XtraEditors.PictureEdit piImage;
        private DevExpress.XtraEditors.MarqueeProgressBarControl pgMarquee;
        private DevExpress.XtraEditors.ProgressBarControl pgProceeding;
        private DevExpress.XtraEditors.LabelControl lblText;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.ComponentModel.BackgroundWorker bgWorker;

        private object _WorkerResult;
        /// <summary>
        /// Eigenschaft, in der des Ergebnis der Verarbeitung gespeichert werden kann
        /// </summary>
        /// <value>
        /// Das Ergebnis der Verrabeitung als Object.
        /// </value>
        /// <remarks>
        /// Stellt das Ergebnis der Verrabeitung zur Verfügung
        /// </remarks>
        public object WorkerResult
        {
            set { _WorkerResult = value; }
            get { return _WorkerResult; }
        }

        /// <summary>
        /// Funktion, um die Verarbeitung im Hintergrund zu starten
        /// </summary>
        /// <returns>Ggf. übergebene Argumente</returns>
        /// <remarks>
        ///  Starte den Prozess im Hintergrund und zeigt den entsprechenden
        ///  Dialog an
        ///  - wird der Dialog mit OK geschlossen, liegt ein Ergebnis vor, das zurückgegeben wird
        ///  - wird der Dialog abgebrochen, wird null zurück gegeben
        /// </remarks>
        public object ShowDialogAsync(object argument)
        {
            Rallerel.Bestellclient.App.Shared.WindowsApi.TaskBar.SetOverlayImage(Rallerel.Bestellclient.App.Shared.Icons.clock, "Übertragung läuft");
            bgWorker.RunWorkerAsync(argument);
            if (this.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return WorkerResult;
            }
            else
            {
                return null;
            }
        }
        public object ShowDialogAsync()
        {
            return ShowDialogAsync(null);
        }

        private void PropertiesChanged(object sender, EventArgs e)
        {
            if (Properties.ProgresBarType == ProgresBarType.Proceeding)
            {
                bgWorker.WorkerReportsProgress = true;
                this.pgProceeding.Visible = true;
                this.pgMarquee.Visible = false;
            }
            else
            {
                bgWorker.WorkerReportsProgress = false;
                this.pgProceeding.Visible = false;
                this.pgMarquee.Visible = true;
            }

            this.lblText.Text = Properties.StatusText;
            if (Properties.CanCancelOperation)
            {
                bgWorker.WorkerSupportsCancellation = true;
                this.btnCancel.Visible = true;
            }
            else
            {
                bgWorker.WorkerSupportsCancellation = false;
                this.btnCancel.Visible = false;
            }
        }
        /// <summary>
        /// Eigenschaften des Overlays (Bild, Fortschrittsanzeige, Statustext, Abbruchmöglichkeit)
        /// </summary>
        [System.ComponentModel.Description("Die Eigenschaften des Overlays, welches erzeugt werden soll")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content), System.ComponentModel.Browsable(true)]
        public OverlayProperties Properties
        {
            get { return _Properties; }
            set
            {
                if (_Properties != null)
                {
                    _Properties.ImageChanged -= PropertiesChanged;
                    _Properties.ProgresBarTypeChanged -= PropertiesChanged;
                    _Properties.StatusTextChanged -= PropertiesChanged;
                    _Properties.CanCancelOperationChanged -= PropertiesChanged;
                }
                _Properties = value;
                if (value != null)
                {
                    value.ImageChanged += PropertiesChanged;
                    value.ProgresBarTypeChanged += PropertiesChanged;
                    value.StatusTextChanged += PropertiesChanged;
                    value.CanCancelOperationChanged += PropertiesChanged;
                }
                PropertiesChanged(this, new EventArgs());
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (Properties.CanCancelOperation)
            {
                bgWorker.CancelAsync();
            }
        }

        private void bgWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            if (DoWork != null)
                DoWork.Invoke(this, e);
        }

        private void bgWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            this.pgProceeding.Properties.Maximum = 100;
            this.pgProceeding.Position = e.ProgressPercentage;
            Rallerel.Bestellclient.App.Shared.WindowsApi.TaskBar.SetTaskBarProgres(e.ProgressPercentage);
            if (ProgressChanged != null)
                ProgressChanged.Invoke(this, e);
        }

        private void bgWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            Rallerel.Bestellclient.App.Shared.WindowsApi.TaskBar.SetTaskBarNormalStyle();
            if (RunWorkerCompleted != null)
                RunWorkerCompleted.Invoke(this, e);

            if (e.Cancelled)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            else
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            WorkerResult = (e.Cancelled || e.Error != null) ? null : e.Result;
            Rallerel.Bestellclient.App.Shared.WindowsApi.TaskBar.SetOverlayImage(null, "");
            this.Close();
        }

        /// <summary>
        /// Occurs when the background operation has completed, has been canceled, or has raised an exception.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.RunWorkerCompletedEventArgs> RunWorkerCompleted;

        /// <summary>
        /// Occurs when the background operation is started by ShowDialogAsync.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.DoWorkEventArgs> DoWork;

        /// <summary>
        /// Occurs when ReportProgress is called.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.ProgressChangedEventArgs> ProgressChanged;

        private void BackgroundWorkerDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Windows is shutting down: let the dialog close
            if (e.CloseReason == System.Windows.Forms.CloseReason.WindowsShutDown)
            {
                // cancel a running background operation
                if (bgWorker.IsBusy)
                    bgWorker.CancelAsync();
            }
            else
            {
                // keep the dialog open while the background operation runs
                if (bgWorker.IsBusy)
                {
                    e.Cancel = true;
                }
            }
        }

        public void ReportProgress(int iPercent)
        {
            this.bgWorker.ReportProgress(iPercent);
        }

        public void ReportProgress(int iPercent, object userState)
        {
            bgWorker.ReportProgress(iPercent, userState);
        }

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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackgroundWorkerDialog));
            this.piImage = new DevExpress.XtraEditors.PictureEdit();
            this.pgMarquee = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.pgProceeding = new DevExpress.XtraEditors.ProgressBarControl();
            this.lblText = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.piImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgMarquee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgProceeding.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // piImage
            // 
            this.piImage.EditValue = global::Rallerel.Bestellclient.App.Shared.Images64.server_client_exchange;
            this.piImage.Location = new System.Drawing.Point(12, 12);
            this.piImage.Name = "piImage";
            this.piImage.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.piImage.Properties.Appearance.Options.UseBackColor = true;
            this.piImage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.piImage.Properties.ReadOnly = true;
            this.piImage.Properties.ShowMenu = false;
            this.piImage.Size = new System.Drawing.Size(68, 68);
            this.piImage.TabIndex = 0;
            // 
            // pgMarquee
            // 
            this.pgMarquee.Location = new System.Drawing.Point(118, 39);
            this.pgMarquee.Name = "pgMarquee";
            this.pgMarquee.Size = new System.Drawing.Size(218, 18);
            this.pgMarquee.TabIndex = 1;
            // 
            // pgProceeding
            // 
            this.pgProceeding.Location = new System.Drawing.Point(118, 39);
            this.pgProceeding.Name = "pgProceeding";
            this.pgProceeding.Size = new System.Drawing.Size(218, 18);
            this.pgProceeding.TabIndex = 2;
            // 
            // lblText
            // 
            this.lblText.Location = new System.Drawing.Point(118, 12);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(67, 13);
            this.lblText.TabIndex = 3;
            this.lblText.Text = "Bitte warten..";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(247, 63);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // bgWorker
            // 
            this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
            this.bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);
            this.bgWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgWorker_ProgressChanged);
            // 
            // BackgroundWorkerDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(347, 100);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.pgProceeding);
            this.Controls.Add(this.pgMarquee);
            this.Controls.Add(this.piImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BackgroundWorkerDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bitte warten...";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BackgroundWorkerDialog_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.piImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgMarquee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgProceeding.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion 
    } 
}
