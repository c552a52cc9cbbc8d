/*
 * Declares the delegate, location enum and manager contract for navigation panels. The manager
 * exposes its panels in a Hashtable, holds one settable active panel announced through
 * ActivePanelChanged, and takes tool events through ToolClicked, which returns a bool.
 */
using System;
using System.Collections;

namespace Rallerel.Herkules.SharedInterfaces.GUI
{
    public delegate void SetValueMethod<T>(object sender, T value);
    public enum LocationNames
    {
        Left = 0,
        Right = 1,
        Top = 2,
        Bottom = 3,
        Absolute = 4
    };
    public interface INavPanelManager
    {
        bool ToolClicked(ToolEvent te);

        NavPanel ActivePanel{get;set;}

        Hashtable Panels { get;}

        DefaultAction GetCurrentDefaultActions();

        event EventHandler<ActivePanelChangedEventArgs> ActivePanelChanged;
    }
}
