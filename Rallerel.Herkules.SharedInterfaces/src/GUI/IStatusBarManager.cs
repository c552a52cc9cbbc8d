/*
 * Exposes the list of status bar panels, a method to add a panel, and OnPanelAdded carrying
 * StatusBarEventArgs.
 */
using System;
using System.Collections.Generic;

namespace Rallerel.Herkules.SharedInterfaces.GUI
{
    public interface IStatusBarManager
    {
        List<StatusBarPanel> Panels { get; }
        event EventHandler<StatusBarEventArgs> OnPanelAdded;
        void AddStatusBarPanel(StatusBarPanel panel);
    }
}
