/*
 * Lets the user enter a date range with two pickers whose check boxes decide whether each end is
 * set, and serves as an ISearchEdit. SearchValue reads the checked pickers into a new DateRange,
 * and writing a DateRange back checks and fills each picker; Enter in either picker raises
 * ExecuteSearch.
 */
using System;
using System.Windows.Forms;

namespace Rallerel.Bestellclient.App.Shared.Suche
{
    /// <summary>
    /// Eingabe eines Datumsbereichs; ein nicht angehaktes Datum lässt den Bereich an dieser Seite offen.
    /// </summary>
    public class DateRangeSearch : UserControl, ISearchEdit
    {
        private DateTimePicker dtpVon;
        private Label lblBis;
        private DateTimePicker dtpBis;

        public DateRangeSearch()
        {
            InitializeComponent();
        }

        #region Implementation of ISearchEdit

        /// <summary>
        /// Liefert einen DateRange; gesetzt werden kann ein DateRange, andere Werte werden ignoriert.
        /// </summary>
        public object SearchValue
        {
            get
            {
                DateRange range = new DateRange();
                // Only the date part is kept, so 14:30 on a day becomes midnight of that day; an
                // unchecked picker leaves its end null, which keeps the range open on that side.
                if (dtpVon.Checked)
                    range.StartDate = dtpVon.Value.Date;
                if (dtpBis.Checked)
                    range.EndDate = dtpBis.Value.Date;
                return range;
            }
            set
            {
                DateRange range = value as DateRange;
                if (range != null)
                {
                    // A null end unchecks its picker and leaves the picker's previous date in
                    // place.
                    dtpVon.Checked = range.StartDate.HasValue;
                    if (range.StartDate.HasValue)
                        dtpVon.Value = range.StartDate.Value;
                    dtpBis.Checked = range.EndDate.HasValue;
                    if (range.EndDate.HasValue)
                        dtpBis.Value = range.EndDate.Value;
                }
            }
        }

        public event EventHandler ExecuteSearch;

        #endregion

        private void dtp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13 && ExecuteSearch != null)
            {
                ExecuteSearch(this, new EventArgs());
            }
        }

        private void InitializeComponent()
        {
            this.dtpVon = new DateTimePicker();
            this.lblBis = new Label();
            this.dtpBis = new DateTimePicker();
            this.SuspendLayout();
            // 
            // dtpVon
            // 
            this.dtpVon.Format = DateTimePickerFormat.Short;
            this.dtpVon.Location = new System.Drawing.Point(3, 3);
            this.dtpVon.Name = "dtpVon";
            this.dtpVon.ShowCheckBox = true;
            this.dtpVon.Size = new System.Drawing.Size(110, 20);
            this.dtpVon.TabIndex = 0;
            this.dtpVon.KeyPress += new KeyPressEventHandler(this.dtp_KeyPress);
            // 
            // lblBis
            // 
            this.lblBis.AutoSize = true;
            this.lblBis.Location = new System.Drawing.Point(118, 6);
            this.lblBis.Name = "lblBis";
            this.lblBis.Text = "bis";
            // 
            // dtpBis
            // 
            this.dtpBis.Format = DateTimePickerFormat.Short;
            this.dtpBis.Location = new System.Drawing.Point(142, 3);
            this.dtpBis.Name = "dtpBis";
            this.dtpBis.ShowCheckBox = true;
            this.dtpBis.Size = new System.Drawing.Size(110, 20);
            this.dtpBis.TabIndex = 1;
            this.dtpBis.KeyPress += new KeyPressEventHandler(this.dtp_KeyPress);
            // 
            // DateRangeSearch
            // 
            this.Controls.Add(this.dtpVon);
            this.Controls.Add(this.lblBis);
            this.Controls.Add(this.dtpBis);
            this.Name = "DateRangeSearch";
            this.Size = new System.Drawing.Size(256, 29);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
