/*
 * Carries the StatusBarPanel an event concerns; the constructor stores it through the public
 * setter, so handlers may replace it.
 */
using System;

namespace Rallerel.Herkules.SharedInterfaces.GUI
{
    public class StatusBarEventArgs : EventArgs
    {
        private StatusBarPanel _Panel;

        public StatusBarEventArgs (StatusBarPanel panel):base()
        {
            Panel = panel;
        }

        public StatusBarPanel Panel
        {
            get { return _Panel; }
            set { _Panel = value; }
        }

    }
}
