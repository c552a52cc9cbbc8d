/*
 * A WinForms paging bar of four DevExpress buttons that moves through an IPagedResult one page at
 * a time. Each click either hands off to a subscriber of the matching Navigate event or, if there
 * is none, asks the current page's PagingMethod for another page using its start index, page size
 * and MethodParams. Each new page goes back through the DataSource setter, which works out which
 * buttons are enabled and raises DataSourceChanged. A caller can therefore show page changes by
 * handling that one event, whether the built-in paging or its own handler loaded the page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Rallerel.Bestellclient.App.Shared.Orm;

namespace Rallerel.Bestellclient.App.Shared.UnboundDataNavigator
{
    /// <summary>
    /// Each button raises its Navigate event if anything is subscribed. Otherwise it calls
    /// DataSource.PagingMethod itself and assigns the returned page back to DataSource.
    /// </summary>
    public class UnboundDataNavigator : UserControl
    {
        /// <summary>
        /// The public event only forwards add and remove to this private field. The click handler
        /// tests the field for null to choose between raising the event and paging itself. The
        /// other three Navigate events follow the same pattern.
        /// </summary>
        private event EventHandler NavigateFirstEvent;
        public event EventHandler NavigateFirst
        {
            add
            {
                NavigateFirstEvent +=value;
            }
            remove
            {
                NavigateFirstEvent -= value;
            }
        }

        private event EventHandler NavigateLastEvent;
        public event EventHandler NavigateLast
        {
            add
            {
                NavigateLastEvent += value;
            }
            remove
            {
                NavigateLastEvent -= value;
            }
        }


        private event EventHandler NavigateNextEvent;
        public event EventHandler NavigateNext
        {
            add
            {
                NavigateNextEvent += value;
            }
            remove
            {
                NavigateNextEvent -= value;
            }
        }

        private event EventHandler NavigatePreviusEvent;
        public event EventHandler NavigatePrevius
        {
            add
            {
                NavigatePreviusEvent += value;
            }
            remove
            {
                NavigatePreviusEvent -= value;
            }
        }

        /// <summary>
        /// In this class only the DataSource setter writes this field, so the button states are
        /// recomputed on every change of page.
        /// </summary>
        private IPagedResult _DataSource;
        public IPagedResult DataSource
        {
            get
            {
                return _DataSource;
            }
            set
            {
                _DataSource = value;

                // Button states come from the current page. Example: StartIndex 20,
                // PageRecordLimit 10, TotalRecordCount 35 gives First enabled (20 > 0) and End
                // enabled (30 < 35).
                if (value != null)
                {
                    this.btnFirst.Enabled = (value.StartIndex > 0);
                    this.btnEnd.Enabled = ((value.StartIndex + value.PageRecordLimit) < value.TotalRecordCount);
                    // Previous and Next use flags supplied by the page object rather than index
                    // arithmetic. So they can differ from First and End, which are computed here
                    // from StartIndex, PageRecordLimit and TotalRecordCount.
                    this.btnLeft.Enabled = value.HasPreviusPage;
                    this.btnRight.Enabled = value.HasNextPage;
                }
                else
                {
                    // With no page, all four buttons are disabled and none of the paging
                    // arithmetic is evaluated.
                    this.btnFirst.Enabled = false;
                    this.btnEnd.Enabled = false;
                    this.btnLeft.Enabled = false;
                    this.btnRight.Enabled = false;
                }
                // This is raised on every assignment, including null and reassigning the same
                // page.
                if (DataSourceChangedEvent != null)
                {
                    DataSourceChangedEvent(this, new EventArgs());
                }
            }
        }

        private event EventHandler DataSourceChangedEvent;
        public event EventHandler DataSourceChanged
        {
            add
            {
                DataSourceChangedEvent += value;
            }
            remove
            {
                DataSourceChangedEvent -= value;
            }
        }

        #region "controlmethods"

        //FirstRecord Button
        private void btnFirst_Click(object sender, EventArgs e)
        {
            // A subscriber replaces the built-in paging completely. The return skips PagingMethod,
            // so the handler must load and assign the page itself.
            if (NavigateFirstEvent != null)
            {
                NavigateFirstEvent(this, e);
                return;
            }

            if (this.DataSource != null)
            {
                // Assigning through the property reruns the setter, which refreshes the button
                // states and raises DataSourceChanged.
                DataSource = DataSource.PagingMethod(0, DataSource.PageRecordLimit, DataSource.MethodParams);
            }
        }
        //PreviousRecord Button
        private void btnLeft_Click(object sender, EventArgs e)
        {
            // Same pattern as First: a subscriber takes over completely and no page is requested
            // here.
            if (this.NavigatePreviusEvent != null)
            {
                NavigatePreviusEvent(this, e);
                return;
            }
            if (this.DataSource != null)
            {
                // The new start is one page back. Example: StartIndex 20 with limit 10 requests
                // index 10.
                DataSource = DataSource.PagingMethod(Math.Max(0, DataSource.StartIndex - DataSource.PageRecordLimit), DataSource.PageRecordLimit, DataSource.MethodParams);
            }
        }
        //NextRecord Button
        private void btnRight_Click(object sender, EventArgs e)
        {
            if (this.NavigateNextEvent != null)
            {
                NavigateNextEvent(this, e);
                return;
            }
            // Example: StartIndex 20 with limit 10 requests index 30. The resulting page comes
            // back through the setter like every other button.
            if (this.DataSource != null)
            {
                DataSource = DataSource.PagingMethod(DataSource.StartIndex + DataSource.PageRecordLimit, DataSource.PageRecordLimit, DataSource.MethodParams);
            }
        }
        //LastRecord Button
        private void btnEnd_Click(object sender, EventArgs e)
        {
            if (this.NavigateLastEvent != null)
            {
                NavigateLastEvent(this, e);
                return;
            }
            // The null check matters only while the buttons are still enabled, for example before
            // DataSource is first assigned.
            if (this.DataSource != null)
            {
                // The last page is anchored to the end of the data, not to a page boundary.
                // Example: 35 records with limit 10 request index 25, so it shows records 25 to
                // 34.
                DataSource = DataSource.PagingMethod(DataSource.TotalRecordCount - DataSource.PageRecordLimit, DataSource.PageRecordLimit, DataSource.MethodParams);
            }
        }

        #endregion

        /// <summary>
        /// The designer code sets no Enabled state, so all buttons start enabled until DataSource
        /// is first assigned. Clicks before then only reach Navigate subscribers, because the
        /// handlers skip paging while DataSource is null.
        /// </summary>
        public UnboundDataNavigator()
        {
            InitializeComponent();
        }

        #region Component Designer generated code

        /// <summary>
        /// Nothing in this class adds to this container, so Dispose only disposes it if some other
        /// code has set it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnFirst;
        private DevExpress.XtraEditors.SimpleButton btnLeft;
        private DevExpress.XtraEditors.SimpleButton btnRight;
        private DevExpress.XtraEditors.SimpleButton btnEnd;

        /// <summary>
        /// Disposing the buttons is left to the base class, which disposes the controls added to
        /// Controls. Only the components container is handled here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The buttons are added in reverse order and all dock Left. WinForms docks the last added
        /// control first, so btnFirst ends up leftmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnFirst = new DevExpress.XtraEditors.SimpleButton();
            this.btnLeft = new DevExpress.XtraEditors.SimpleButton();
            this.btnRight = new DevExpress.XtraEditors.SimpleButton();
            this.btnEnd = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // btnFirst
            // 
            this.btnFirst.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnFirst.Image = Images16.navigate_beginning;
            this.btnFirst.Location = new System.Drawing.Point(0, 0);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(24, 26);
            this.btnFirst.TabIndex = 0;
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnLeft
            // 
            this.btnLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnLeft.Image = Images16.navigate_left;
            this.btnLeft.Location = new System.Drawing.Point(24, 0);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(24, 26);
            this.btnLeft.TabIndex = 0;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btnRight
            // 
            this.btnRight.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnRight.Image = Images16.navigate_right;
            this.btnRight.Location = new System.Drawing.Point(48, 0);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(24, 26);
            this.btnRight.TabIndex = 0;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // btnEnd
            // 
            this.btnEnd.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnEnd.Image = Images16.navigate_end;
            this.btnEnd.Location = new System.Drawing.Point(72, 0);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(24, 26);
            this.btnEnd.TabIndex = 0;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // UnboundDataNavigator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.btnRight);
            this.Controls.Add(this.btnLeft);
            this.Controls.Add(this.btnFirst);
            this.Name = "UnboundDataNavigator";
            this.Size = new System.Drawing.Size(116, 26);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
