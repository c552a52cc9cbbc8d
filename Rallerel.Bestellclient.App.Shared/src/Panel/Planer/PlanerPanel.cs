using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Rallerel.Bestellclient.App.Shared.Orm;

namespace Rallerel.Bestellclient.App.Shared.Panel.Planer
{
    /// <summary>
    /// Seitenleiste mit den Einkaufsplanern des Lieferanten. Die Planer liefert der Empfänger von
    /// RefreshPlaner; zum gewählten Planer können die Artikel angezeigt oder eine Bestellung erfasst werden.
    /// </summary>
    public partial class PlanerPanel : UserControl
    {
        /// <summary>Liefert die anzuzeigenden Planer</summary>
        public delegate List<IPlaner> RefreshPlanerDelegate(object sender, EventArgs e);

        public PlanerPanel()
        {
            InitializeComponent();
            MaximalesAlter = 2;
            this.EnabledChanged += new EventHandler(PlanerPanel_EnabledChanged);
            SetButtonStates();
        }

        /// <summary>Tritt ein, wenn die Planerliste neu geladen werden soll</summary>
        public event RefreshPlanerDelegate RefreshPlaner;

        /// <summary>Tritt ein, wenn die Artikel des gewählten Planers angezeigt werden sollen</summary>
        public event EventHandler<PlanerEventArgs> ShowPlanerArtikel;

        /// <summary>Tritt ein, wenn für den gewählten Planer eine Bestellung erfasst werden soll</summary>
        public event EventHandler<PlanerEventArgs> OpenPlanerBestellerfassung;

        /// <summary>Höchstes Alter der angezeigten Planer (wird an RefreshPlaner weitergegeben)</summary>
        public int MaximalesAlter { get; set; }

        /// <summary>Der gewählte Planer oder null</summary>
        public IPlaner FocusedPlaner
        {
            get
            {
                PlanerEintrag eintrag = lbPlaner.SelectedItem as PlanerEintrag;
                return eintrag != null ? eintrag.Planer : null;
            }
        }

        /// <summary>
        /// Lädt die Planer über RefreshPlaner neu.
        /// </summary>
        public void RefreshList()
        {
            lbPlaner.Items.Clear();
            if (RefreshPlaner != null)
            {
                List<IPlaner> planer = RefreshPlaner(this, EventArgs.Empty);
                if (planer != null)
                {
                    foreach (IPlaner p in planer)
                    {
                        lbPlaner.Items.Add(new PlanerEintrag(p));
                    }
                }
            }
            SetButtonStates();
        }

        private void PlanerPanel_EnabledChanged(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                RefreshList();
            }
            SetButtonStates();
        }

        private void SetButtonStates()
        {
            btnAktualisieren.Enabled = this.Enabled;
            btnArtikel.Enabled = this.Enabled && FocusedPlaner != null;
            btnBestellen.Enabled = this.Enabled && FocusedPlaner != null;
        }

        private void btnAktualisieren_Click(object sender, EventArgs e)
        {
            RefreshList();
        }

        private void btnArtikel_Click(object sender, EventArgs e)
        {
            if (FocusedPlaner != null && ShowPlanerArtikel != null)
            {
                ShowPlanerArtikel(this, new PlanerEventArgs(FocusedPlaner));
            }
        }

        private void btnBestellen_Click(object sender, EventArgs e)
        {
            if (FocusedPlaner != null && OpenPlanerBestellerfassung != null)
            {
                OpenPlanerBestellerfassung(this, new PlanerEventArgs(FocusedPlaner));
            }
        }

        private void lbPlaner_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetButtonStates();
        }

        private void lbPlaner_DoubleClick(object sender, EventArgs e)
        {
            btnBestellen_Click(sender, e);
        }

        /// <summary>
        /// Listeneintrag mit Anzeigetext "Nummer - Bezeichnung".
        /// </summary>
        private class PlanerEintrag
        {
            public PlanerEintrag(IPlaner planer)
            {
                Planer = planer;
            }

            public IPlaner Planer { get; private set; }

            public override string ToString()
            {
                return string.Format("{0} - {1}", Planer.PlanerId, Planer.Bezeichnung);
            }
        }
    }
}
