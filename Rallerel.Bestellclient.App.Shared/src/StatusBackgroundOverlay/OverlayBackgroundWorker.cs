/*
 * Wraps a BackgroundWorker so that a StatusOverlay covers Control while the work runs.
 * RunWorkerAsync captures the current skin name, shows the overlay on Control's UI thread and
 * starts the worker. The worker thread applies that skin before raising DoWork, progress reports
 * move the overlay's progress bar, and completion raises RunWorkerCompleted before the overlay is
 * removed. Changes to Properties are copied onto a live overlay, and the overlay's cancel request
 * is passed on to CancelAsync. Overlay, Starting and SkinName are shared between a start and its
 * completion, and IsBusy together with Starting keeps to one run at a time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.UserSkins;

namespace Rallerel.Bestellclient.App.Shared.StatusBackgroundOverlay
{
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(BackgroundWorker))]
    public class OverlayBackgroundWorker : System.ComponentModel.Component 
    {
        private System.ComponentModel.IContainer components = null;
        private BackgroundWorker bgWorker;
        private OverlayProperties _Properties = null;
        private StatusOverlay Overlay = null;
        private Control _Control;
        /// <summary>
        /// Replaced by the current default skin name on each start and applied on the worker thread
        /// in bgWorker_DoWork.
        /// </summary>
        private string SkinName = "Caramel";
        /// <summary>
        /// True while RunWorkerAsync is showing the overlay and starting the worker; it blocks a
        /// second start that the DoEvents calls in ShowOverlay could let through before IsBusy
        /// becomes true.
        /// </summary>
        private bool Starting = false;

        #region Konstruktoren

        /// <summary>
        /// Adds itself to the designer container so it is disposed along with it, then creates
        /// default Properties before wiring up the inner worker.
        /// </summary>
        public OverlayBackgroundWorker(IContainer container)
        {
            container.Add(this);
            //
            // Erforderlich für die Unterstützung des Windows.Forms-Komponenten-Designers
            //
            this.Properties = new OverlayProperties();
            InitializeComponent();
        }

        public OverlayBackgroundWorker()
        {
            //
            // Erforderlich für die Unterstützung des Windows.Forms-Komponenten-Designers
            //
            this.Properties = new OverlayProperties();
            InitializeComponent();
        }

        /// <summary> 
        /// Die verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Initialisierung

        private void InitializeComponent()
        {
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            //
            // bgWorker
            //
            this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
            this.bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);
            this.bgWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgWorker_ProgressChanged);
        }

        #endregion

        #region Eigenschaften


        public Control Control
        {
            get { return this._Control; }
            set { this._Control = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Die Eigenschaften des Overlays, welches erzeugt werden soll")]
        [Browsable(true)]
        public OverlayProperties Properties
        {
            get { return _Properties; }
            // Handlers are removed from the old object before the new one is hooked, so only the
            // current Properties update the overlay; assigning null leaves nothing hooked.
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
                    _Properties.ImageChanged += PropertiesChanged;
                    _Properties.ProgresBarTypeChanged += PropertiesChanged;
                    _Properties.StatusTextChanged += PropertiesChanged;
                    _Properties.CanCancelOperationChanged += PropertiesChanged;
                }
            }
        }

        /// <summary>
        /// Copies all four settings onto the overlay, whichever one changed; while no overlay is
        /// shown, the change takes effect when ShowOverlay reads Properties.
        /// </summary>
        private void PropertiesChanged(object sender, EventArgs e)
        {
            if(Overlay != null)
            {
                Overlay.ProgresBarType = Properties.ProgresBarType;
                Overlay.Image = Properties.Image;
                Overlay.StatusText = Properties.StatusText;
                Overlay.CanCancel = Properties.CanCancelOperation;
            }
        }


        /// <summary>
        ///     Gets or sets 
        ///     whether the BackgroundWorker can report 
        ///     Progress updates. If this property is set
        ///	    to true then 
        ///     you can call the ReportProgress method.
        /// </summary>
        public bool WorkerReportsProgress
        {
            get { return this.bgWorker.WorkerReportsProgress; }
            set { this.bgWorker.WorkerReportsProgress = value; }
        }

        /// <summary>
        /// Gets or sets 
        /// whether the BackgroundWorker supports 
        /// asynchronous cancellation.
        /// If this property is set to true then you can call the 
        /// CancelAsync method.
        /// </summary>
        public bool WorkerSupportsCancellation
        {
            get { return this.bgWorker.WorkerSupportsCancellation; }
            // Also sets CanCancelOperation, so the overlay's CanCancel follows the inner worker's
            // cancellation support.
            set 
            { 
                this.bgWorker.WorkerSupportsCancellation = value;
                this.Properties.CanCancelOperation = value;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Occurs when the RunWokerAsync(Variant) method call 
        /// returns because the asyncronous operation completed or was 
        /// cancelled
        /// </summary>
        public event EventHandler<RunWorkerCompletedEventArgs> RunWorkerCompleted;

        /// <summary>
        /// Occurs when the RunWorkerAsync(Object) method call is made
        /// </summary>
        public event EventHandler<DoWorkEventArgs> DoWork;

        /// <summary>
        /// Occurs when the ReportProgress(Int32,Object) 
        /// method call is made ."
        /// </summary>
        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        #endregion

        #region Methods

        /// <summary>
        /// BackgroundWorker throws InvalidOperationException here unless WorkerReportsProgress is
        /// true.
        /// </summary>
        public void ReportProgress(int iPercent)
        {
            this.bgWorker.ReportProgress(iPercent);
        }

        public void ReportProgress(int iPercent, object userState)
        {
            this.bgWorker.ReportProgress(iPercent, userState);
        }

        public void RunWorkerAsync()
        {
            this.RunWorkerAsync(null);
        }

        /// <summary>
        /// A call while the worker is busy, or while a start is still showing its overlay, is
        /// ignored. If showing the overlay or starting the worker throws, the overlay is removed
        /// and the exception is not passed on.
        /// </summary>
        public void RunWorkerAsync(object argument)
        {
            try
            {
                if (this.bgWorker.IsBusy == false && this.Starting == false)
                {
                    this.Starting = true;
                    SkinName = UserLookAndFeel.Default.SkinName;
                    this.ShowOverlay();
					this.bgWorker.RunWorkerAsync(argument);
                    // Cleared as soon as the inner worker is running; from then on IsBusy blocks
                    // further starts until completion.
                    this.Starting = false;
                }
            }
            catch(Exception)
            {
                this.HideOverlay();
                this.Starting = false;
            }
        }

        /// <summary>
        /// When called off the UI thread, it reposts itself with BeginInvoke and returns, so the
        /// overlay can appear after the worker has already started. A Form gets the overlay as its
        /// own child. Any other control has the overlay added to its parent, filling the whole
        /// parent, and gets size and location handlers so the overlay redraws. Nothing is shown
        /// when Control is null.
        /// </summary>
        private void ShowOverlay()
        {
            Control c = null;
            if (Control != null)
            {
                if (Control.InvokeRequired)
                {
                    Control.BeginInvoke(new EmptyDelegate(ShowOverlay));
                }
                else
                {
                    c = Control;
                    if(Control.GetType().IsSubclassOf(typeof(Form))==false)
                    {
                        Control.SizeChanged += new EventHandler(Control_SizeChanged);
                        Control.LocationChanged += new EventHandler(Control_SizeChanged);

                        if (Control.Parent != null)
                        {
                            c = Control.Parent;
                        }
                    }
                    this.Overlay = new StatusOverlay();
                    c.Controls.Add(this.Overlay);
                    this.Overlay.Dock = System.Windows.Forms.DockStyle.Fill;
                    this.Overlay.BringToFront();
                    // Lets the new overlay lay out and paint before its settings are applied and
                    // the worker starts.
                    Application.DoEvents();
                    Overlay.ParentBackColor = Control.BackColor;
                    Overlay.CanCancel = Properties.CanCancelOperation;
                    Overlay.CancelOperation += new EventHandler(Overlay_CancelOperation);
                    Overlay.Enable(Properties.StatusText, Properties.Image);
                    Overlay.StatusText = Properties.StatusText;
                    Overlay.Image = Properties.Image;
                    Overlay.ProgresBarType = Properties.ProgresBarType;
                    Application.DoEvents();
                }
            }
        }

        private void Overlay_CancelOperation(object sender, EventArgs e)
        {
            CancelWorkerAsync();
        }

        /// <summary>
        /// Handles size and location changes and is also called from bgWorker_DoWork; calls from
        /// another thread are reposted to the overlay's thread before RedrawContents runs.
        /// </summary>
        void Control_SizeChanged(object sender, EventArgs e)
        {
            if (Overlay != null)
            {
                if (Overlay.InvokeRequired == true)
                {
                    Overlay.BeginInvoke(new EventHandler(Control_SizeChanged), sender, e);
                }
                else
                {
                    Overlay.RedrawContents();
                }
            }
        }

        /// <summary>
        /// Reposts itself to Control's thread when needed, then disables, removes and disposes the
        /// overlay and unhooks the handlers; unhooking from a Form, where nothing was hooked, has
        /// no effect.
        /// </summary>
        private void HideOverlay()
        {
            if (Control != null)
            {
                if (Control.InvokeRequired)
                {
                    Control.BeginInvoke(new EmptyDelegate(HideOverlay));
                }
                else
                {
                    if (Overlay != null)
                    {
                        Overlay.Disable();
                        Overlay.Parent.Controls.Remove(Overlay);
                        this.Overlay.Dispose();
                        this.Overlay = null;
                    }
                    Control.SizeChanged -= new EventHandler(Control_SizeChanged);
                    Control.LocationChanged -= new EventHandler(Control_SizeChanged);
                }
            }
        }

        /// <summary>
        /// Read only
        /// </summary>
        public bool CancellationPending
        {
            get { return this.bgWorker.CancellationPending; }
        }

        /// <summary>
        /// BackgroundWorker throws InvalidOperationException unless WorkerSupportsCancellation is
        /// true; the work itself must check CancellationPending and stop.
        /// </summary>
        public void CancelWorkerAsync()
        {
            this.bgWorker.CancelAsync();
        }
        #endregion
        #region Events des Workers zur Behandlung
        /// <summary>
        /// Runs on the worker thread. It requests a redraw through the marshalled size handler,
        /// registers the BonusSkins and OfficeSkins libraries and applies the skin captured at
        /// start, all before the subscribers' work runs.
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (Overlay != null)
            {
                Control_SizeChanged(this, EventArgs.Empty);
            }
            DevExpress.UserSkins.BonusSkins.Register();
            DevExpress.UserSkins.OfficeSkins.Register();
            UserLookAndFeel.Default.SetSkinStyle(this.SkinName); 

            if (DoWork != null)
            {
                DoWork(sender, e);
            }
        }


        /// <summary>
        /// Forces a maximum of 100 so the percentage maps straight onto the bar; ReportProgress(40)
        /// puts it at 40 of 100.
        /// </summary>
        private void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (Overlay != null)
            {
                Overlay.ProgresbarMaximum = 100;
                Overlay.ProgresbarPosition = e.ProgressPercentage;
            }
            if (ProgressChanged != null)
            {
                ProgressChanged(sender, e);
            }
        }

        /// <summary>
        /// Subscribers run while the overlay is still shown; it is removed afterwards, whether the
        /// work ended normally, with an error or cancelled.
        /// </summary>
        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (RunWorkerCompleted != null)
            {
                RunWorkerCompleted(sender, e);
            }
            this.HideOverlay();
        }
        #endregion
    }

    /// <summary>
    /// Carries a caller's argument together with the UserLookAndFeel.Default reference taken when
    /// the object is created.
    /// </summary>
    public class BackgroundArguments
    {
        private object _OriginalArguments;
        public BackgroundArguments(object data)
        {
            this.OriginalArguments = data;
        }
        private DevExpress.LookAndFeel.UserLookAndFeel _LookAndFeel = DevExpress.LookAndFeel.UserLookAndFeel.Default;
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel
        {
            get { return _LookAndFeel; }
        }
        public object OriginalArguments
        {
            get { return _OriginalArguments; }
            set { _OriginalArguments = value; }
        }
    }
}
