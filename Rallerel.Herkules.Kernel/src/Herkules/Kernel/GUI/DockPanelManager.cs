/*
 * Keeps a list of dock panels that callers register; RegisterPanel appends each panel as given,
 * including duplicates.
 */
using System.Collections.Generic;
using Rallerel.Herkules.SharedInterfaces.GUI;
using DevExpress.XtraBars.Docking;

namespace Rallerel.Herkules.Kernel.GUI
{
    public class DockPanelManager : Rallerel.Herkules.SharedInterfaces.GUI.IDockPanelManager
    {
        public void RegisterPanel(DockPanel panel)
        {
            RegisteredPanels.Add(panel);
        }

        public List<DockPanel> RegisteredPanels
        {
            get { return _RegisteredPanels; }
            private set { _RegisteredPanels = value; }
        }
        /// <summary>
        /// The list is created here, so RegisteredPanels is usable before the first registration.
        /// </summary>
        private List<DockPanel> _RegisteredPanels = new List<DockPanel>();
    }
}
