/*
 * A DevExpress user control that shows a centered stack of picture, progress bar, status label and
 * optional cancel button, meant to lie over part of a parent window. Its public setters and
 * Enable/Disable can be called from any thread: each forwards to a private handler with the
 * EventHandler signature, which re-posts itself through BeginInvoke when off the UI thread and
 * then updates the child control. Most of these handlers end in SetControlPositions, which
 * recomputes the centered layout from the current visibility of each child, applies
 * ParentBackColor and brings the overlay to the front. Clicking the cancel button raises
 * CancelOperation to its subscribers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Rallerel.Bestellclient.App.Shared.StatusBackgroundOverlay
{
    public class StatusOverlay : XtraUserControl, IOverlayProperties
    {        
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // The OR adds the 0x20 bit to the extended window style while keeping every bit
                // the base class already set.
                createParams.ExStyle = createParams.ExStyle | 0x20;
                return createParams;
            }
        }

        #region Properties


        /// <summary>
        /// The getter reads the label directly, so a read from a worker thread right after a set
        /// can still return the old text until the queued BeginInvoke has run.
        /// </summary>
        public string StatusText
        {
            get
            {
                return lblStatus.Text;
            }
            set
            {
                SetStatusText(value, new EventArgs());
            }
        }


        /// <summary>
        /// Only stored here; the color reaches the control at the next SetControlPositions call,
        /// not at assignment.
        /// </summary>
        public Color ParentBackColor
        {
            get
            {
                return _ParentBackColor;
            }
            set
            {
                _ParentBackColor = value;
            }
        }


        private bool _CanCancel = false;
        /// <summary>
        /// The setter relays out at once, because SetControlPositions is what shows or hides the
        /// cancel button and adds its height to the stack.
        /// </summary>
        public bool CanCancel
        {
            get
            {
                return _CanCancel;
            }
            set
            {
                _CanCancel = value;
                RedrawContents();
            }
        }

        private event EventHandler CancelOperationEvent;
        /// <summary>
        /// Custom accessors forward to the private field so that btnCancel_Click can invoke the
        /// delegate directly.
        /// </summary>
        public event EventHandler CancelOperation
        {
            add
            {
                this.CancelOperationEvent += value;
            }
            remove
            {
                CancelOperationEvent -= value;
            }
        }
        #endregion

        #region "Set App Properties"

        /// <summary>
        /// The text travels in sender so the method fits EventHandler and can be handed to
        /// BeginInvoke; an empty string hides the label so it takes no room in the layout.
        /// </summary>
        private void SetStatusText(Object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(SetStatusText), new object[] { sender, e });
                return;
            }
            lblStatus.Text = (string)sender;
            if (lblStatus.Text.Length==0) 
            {
                lblStatus.Visible = false;
            }
            else
            {
                lblStatus.Visible = true;
            }
            SetControlPositions();
        }

        /// <summary>
        /// The field is written before the possibly queued UI update, so SetControlPositions
        /// already sees the new type even while the bars still show the old state.
        /// </summary>
        private ProgresBarType _ProgresBarType;
        public ProgresBarType ProgresBarType
        {
            get
            {
                return _ProgresBarType;
            }
            set
            {
                _ProgresBarType = value;
                SetProgresbarType(value, new EventArgs());
            }
        }

        private void SetProgresbarType(Object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(SetProgresbarType), new object[] { sender, e });
                return;
            }
            // Both bars are hidden first so that at most one of them is visible afterwards.
            pgMarquee.Visible = false;
            pgProceeding.Visible = false;
            switch ((ProgresBarType)sender)
            {
                case ProgresBarType.None:
                    break;
                case ProgresBarType.Marquee:
                    pgMarquee.Visible = true;
                    break;
                case ProgresBarType.Proceeding:
                    pgProceeding.Visible = true;
                    // Switching to Proceeding resets position to 0 and maximum to 100, so set
                    // ProgresbarMaximum and ProgresbarPosition after ProgresBarType or they are
                    // overwritten.
                    pgProceeding.Position = 0;
                    pgProceeding.Properties.Maximum = 100;
                    break;
            }

            SetControlPositions();
        }

        public int ProgresbarPosition
        {
            get
            {
                return pgProceeding.Position;
            }
            set
            {
                SetProgresbarPosition(value, new EventArgs());
            }
        }

        /// <summary>
        /// Always writes to the Proceeding bar, whether or not it is the one currently shown.
        /// </summary>
        private void SetProgresbarPosition(Object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(SetProgresbarPosition), new object[] { sender, e });
                return;
            }
            pgProceeding.Position = (int)sender;
        }

        public int ProgresbarMaximum
        {
            get
            {
                return pgProceeding.Properties.Maximum;
            }
            set
            {
                SetProgresbarMaximum(value, new EventArgs());
            }
        }

        private void SetProgresbarMaximum(Object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(SetProgresbarMaximum), new object[] { sender, e });
                return;
            }
            pgProceeding.Properties.Maximum = (int)sender;
        }

        public Image Image
        {
            get
            {
                return pictureEdit1.Image;
            }
            set
            {
                SetImageValue(value, new EventArgs());
            }
        }

        /// <summary>
        /// The picture edit is resized to the image's own size so centering uses its real width;
        /// null hides it and removes it from the layout.
        /// </summary>
        private void SetImageValue(Object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(SetImageValue), new object[] { sender, e });
                return;
            }
            Image img = (Image) sender;

            if (img != null)
            {
                pictureEdit1.Size = img.Size;
                pictureEdit1.Image = img;
                pictureEdit1.Visible= true;
            }
            else
            {
                pictureEdit1.Image = null;
                pictureEdit1.Visible = false;
            }
            SetControlPositions();
        }
        #endregion

        public void Enable(string text, Image img)
        {
            Enable(text, img, ProgresBarType.None);
        }

        /// <summary>
        /// Each setter may queue its work; BeginInvoke posts run in order, so EnableControl makes
        /// the overlay visible only after text, image and bar type are applied.
        /// </summary>
        public void Enable(string text, Image img, ProgresBarType pgType)
        {
            StatusText = text;
            Image = img;
            ProgresBarType = pgType;
            EnableControl(null, null);
        }

        public void EnableControl(Object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(EnableControl), new object[] { sender, e });
                return;
            }
            this.Enabled = true;
            this.Visible = true;
            SetControlPositions();
        }

        public void Disable()
        {
            Disable(null, null);
        }

        /// <summary>
        /// Only hides and disables; content stays as it was until the next Enable overwrites it.
        /// </summary>
        public void Disable(Object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(Disable), new object[] { sender, e });
                return;
            }
            this.Enabled = false;
            this.Visible = false;
        }

        /// <summary>
        /// Refresh repaints immediately and Application.DoEvents pumps pending messages, so the
        /// change shows even while the UI thread is busy with other work.
        /// </summary>
        public void RedrawContents()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EmptyDelegate(RedrawContents));
                return;
            }
            SetControlPositions();
            Refresh();
            Application.DoEvents();
        }

        /// <summary>
        /// Sums the heights of the visible items plus a 5 pixel gap after each (none after the
        /// button), starts half that sum above the vertical middle and centers each item
        /// horizontally. With the designer sizes 241x227, picture 64, bar 18, label 13 and button
        /// 23, the sum is 133, y starts at 113 - 66 = 47, and the items get tops 47, 116, 139 and
        /// 157.
        /// </summary>
        private void SetControlPositions()
        {
            int centerH = ClientSize.Height / 2;
            int centerV = ClientSize.Width / 2;
            int Gap = 5;
            int listOverallHeight=0;
            if (this.pictureEdit1.Visible)
            {
                listOverallHeight += this.pictureEdit1.Height + Gap;
            }
            if (this.ProgresBarType != ProgresBarType.None)
            {
                listOverallHeight += this.pgMarquee.Height + Gap;
            }
            if (this.lblStatus.Visible)
            {
                listOverallHeight += this.lblStatus.Height + Gap;
            }
            if (this.CanCancel)
            {
                listOverallHeight += this.btnCancel.Height;
            }

            int y = centerH - (listOverallHeight / 2);
            if (this.pictureEdit1.Visible)
            {
                this.pictureEdit1.Left = centerV - (pictureEdit1.Width / 2);
                this.pictureEdit1.Top = y;
                y += this.pictureEdit1.Height + Gap;
            }

            // Both bars are placed on the same spot since only one is ever visible; the marquee
            // bar's height stands for either.
            if (this.ProgresBarType != ProgresBarType.None)
            {
                this.pgMarquee.Left = centerV - (pgMarquee.Width / 2);
                this.pgMarquee.Top = y;
                this.pgProceeding.Left = centerV - (pgProceeding.Width / 2);
                this.pgProceeding.Top = y;
                y += this.pgMarquee.Height + Gap;
            }

            if (this.lblStatus.Visible)
            {
                this.lblStatus.Left = centerV - (lblStatus.Width / 2);
                this.lblStatus.Top = y;
                y += this.lblStatus.Height + Gap;
            }

            if (this.CanCancel)
            {
                this.btnCancel.Visible = true;
                this.btnCancel.Left = centerV - (btnCancel.Width / 2);
                this.btnCancel.Top = y;
                y += this.btnCancel.Height + Gap;
            }
            else
            {
                this.btnCancel.Visible = false;
            }
            // The background is reapplied on every layout pass, so a changed ParentBackColor shows
            // at the next relayout.
            Color backcolor = this.ParentBackColor;
            this.Appearance.BackColor = backcolor;
            this.BackColor = backcolor;
            BringToFront();
            Application.DoEvents();
        }

        /// <summary>
        /// Subscribing to SizeChanged keeps the stack centered whenever the parent resizes the
        /// overlay.
        /// </summary>
        public StatusOverlay()
        {
            InitializeComponent();

            this.BorderStyle = BorderStyle.FixedSingle;
            this.Appearance.BorderColor = System.Drawing.Color.Black;
            this.SizeChanged += new System.EventHandler(this.StatusOverlay_SizeChanged);
        }

        private Color _ParentBackColor;
        private void StatusOverlay_SizeChanged(object sender, EventArgs e)
        {
            SetControlPositions();
        }

        /// <summary>
        /// Raised with the overlay as sender; with no subscribers the click does nothing.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (CancelOperationEvent != null)
            {
                CancelOperationEvent(this, e);
            }

        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.ProgressBarControl pgProceeding;
        private DevExpress.XtraEditors.MarqueeProgressBarControl pgMarquee;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Locations set here are overwritten by the first SetControlPositions call, and the
        /// placeholder label text by StatusText.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.pgProceeding = new DevExpress.XtraEditors.ProgressBarControl();
            this.pgMarquee = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgProceeding.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgMarquee.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = Images64.server_client_exchange;
            this.pictureEdit1.Location = new System.Drawing.Point(88, 35);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ReadOnly = true;
            this.pictureEdit1.Properties.ShowMenu = false;
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEdit1.Size = new System.Drawing.Size(64, 64);
            this.pictureEdit1.TabIndex = 0;
            // 
            // pgProceeding
            // 
            this.pgProceeding.Location = new System.Drawing.Point(50, 105);
            this.pgProceeding.Name = "pgProceeding";
            this.pgProceeding.Size = new System.Drawing.Size(141, 18);
            this.pgProceeding.TabIndex = 1;
            // 
            // pgMarquee
            // 
            this.pgMarquee.EditValue = 0;
            this.pgMarquee.Location = new System.Drawing.Point(50, 129);
            this.pgMarquee.Name = "pgMarquee";
            this.pgMarquee.Size = new System.Drawing.Size(141, 18);
            this.pgMarquee.TabIndex = 2;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(89, 153);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(63, 13);
            this.lblStatus.TabIndex = 3;
            this.lblStatus.Text = "labelControl1";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(63, 172);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(114, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // StatusOverlay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.pgMarquee);
            this.Controls.Add(this.pgProceeding);
            this.Controls.Add(this.pictureEdit1);
            this.Name = "StatusOverlay";
            this.Size = new System.Drawing.Size(241, 227);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgProceeding.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgMarquee.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
