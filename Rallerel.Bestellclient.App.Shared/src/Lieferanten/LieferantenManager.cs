using System;

namespace Rallerel.Bestellclient.App.Shared.Lieferanten
{
    /// <summary>
    /// Hält den aktuell angemeldeten Lieferanten der Anwendung.
    /// </summary>
    public class LieferantenManager
    {
        private static readonly LieferantenManager _Instance = new LieferantenManager();

        private LieferantenManager()
        {
        }

        /// <summary>Die einzige Instanz</summary>
        public static LieferantenManager Instance
        {
            get { return _Instance; }
        }

        private ILieferant _CurrentLieferant;
        /// <summary>
        /// Der aktuelle Lieferant, null ohne Anmeldung. LieferantChanged wird nur bei einer Änderung ausgelöst.
        /// </summary>
        public ILieferant CurrentLieferant
        {
            get { return _CurrentLieferant; }
            set
            {
                if (_CurrentLieferant != value)
                {
                    _CurrentLieferant = value;
                    if (LieferantChanged != null)
                    {
                        LieferantChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>Tritt ein, wenn ein anderer Lieferant gesetzt wurde</summary>
        public event EventHandler LieferantChanged;
    }
}
