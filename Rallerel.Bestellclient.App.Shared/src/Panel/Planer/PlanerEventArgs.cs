/*
 * Event data that hands one IPlaner to handlers. The constructor stores it, and handlers may
 * replace it through the setter.
 */
using System;
using Rallerel.Bestellclient.App.Shared.Orm;

namespace Rallerel.Bestellclient.App.Shared.Panel.Planer
{
    public class PlanerEventArgs : EventArgs
    {
        private IPlaner _Planer;

        public PlanerEventArgs(IPlaner planer)
        {
            this.Planer = planer;
        }        
        
        public IPlaner Planer
        {
            get { return _Planer; }
            set { _Planer = value; }
        }
    }
}
