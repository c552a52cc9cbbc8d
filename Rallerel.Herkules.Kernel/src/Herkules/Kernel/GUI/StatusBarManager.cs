/*
 * Collects status bar panels in the order they are added and raises OnPanelAdded after each panel
 * is stored, so subscribers see every later addition while Panels returns the whole list.
 */
using System;
using System.Collections.Generic;
using Rallerel.Herkules.SharedInterfaces.GUI;

namespace Rallerel.Herkules.Kernel.GUI
{
    class StatusBarManager : IStatusBarManager
    {
        public event EventHandler<StatusBarEventArgs> OnPanelAdded;

        List<StatusBarPanel> panelList;

        public StatusBarManager()
        {
            panelList = new List<StatusBarPanel>();
        }
        #region IStatusBarManager Members

        public void AddStatusBarPanel(StatusBarPanel panel)
        {
            panelList.Add(panel);
            if (OnPanelAdded != null)
                OnPanelAdded(this, new StatusBarEventArgs(panel));
        }


        public List<StatusBarPanel> Panels
        {
            // Returns the live list, so panels added through it directly do not raise
            // OnPanelAdded.
            get { return panelList; }
        }

        #endregion
    }
}
