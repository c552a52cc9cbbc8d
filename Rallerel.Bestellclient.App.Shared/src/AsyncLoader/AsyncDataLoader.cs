/*
 * Shows a progress bar for a background load together with a cancel button. The host sets Total
 * once as the bar's maximum, moves Index forward as items arrive, and listens to Abbruch to stop
 * its own work.
 */
using System.Windows.Forms;

namespace Rallerel.Bestellclient.App.Shared.AsyncLoader
{
    public partial class AsyncDataLoader : UserControl
    {
        public AsyncDataLoader()
        {
            InitializeComponent();
        }

        private void btnAbbruch_Click(object sender, System.EventArgs e)
        {
            // With no subscriber the click does nothing, because the control itself only raises
            // the event and stops no loading.
            if (Abbruch != null)
            {
                Abbruch(this, new System.EventArgs());
            }
        }

        private int _Index;

        /// <summary>
        /// Aktueller Index
        /// </summary>
        public int Index
        {
            get { return _Index; }
            set
            {
                _Index = value;
                this.pgStatus.Position = value;
            }
        }

        private int _Total;

        /// <summary>
        /// Hält die Gesamte Anzahl der Einträge
        /// </summary>
        public int Total
        {
            get { return _Total; }
            set
            {
                _Total = value;
                // Set Total before advancing Index, because the bar's Position is measured against
                // this Maximum.
                this.pgStatus.Properties.Maximum = value;
            }
        }

        /// <summary>
        /// Wird ausgelöst, wenn der Benutzer auf die Abbrechen-Schaltfläche klickt.
        /// </summary>
        public event System.EventHandler Abbruch;
    }
}
