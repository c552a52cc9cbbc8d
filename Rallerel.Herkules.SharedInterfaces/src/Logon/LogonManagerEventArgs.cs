/*
 * Event data carrying one User for logon handlers; the constructor stores it through the public
 * setter, which handlers may also call.
 */
using System;
using Rallerel.Herkules.SharedInterfaces.Kernel;

namespace Rallerel.Herkules.SharedInterfaces.Logon
{
    public class LogonManagerEventArgs : EventArgs
    {
        private User _user;
        public LogonManagerEventArgs (User user)
        {
            User =user;
        }

        public User User
        {
            get { return _user; }
            set { _user = value; }
        }
    }
}
