/*
 * Implements the kernel's logon manager. It holds the terminal-support flag and logs users off by
 * removing them from the application environment's list of logged-on users. AfterUserLoggedOff is
 * raised only when that removal succeeds.
 */
using System;


namespace Rallerel.Herkules.Kernel.LogOn
{

    public class LogonManager : Rallerel.Herkules.SharedInterfaces.Logon.ILogonManager
    {
        private bool _supportTerminals = false;

        #region ILogonManager Members

        public bool SupportsTerminals
        {
            get
            {
                return this._supportTerminals;
            }
            set
            {
                this._supportTerminals = value;
            }
        }

        public bool LogOn(Guid defaultTerminalId)
        {
            return false;
        }

        public bool LogOn()
        {
            // Delegates with Guid.Empty as the terminal id.
            return this.LogOn(Guid.Empty);
        }

        public event EventHandler BeforUserSwitched;

        public event EventHandler AfterUserSwitched;

        public event EventHandler<Rallerel.Herkules.SharedInterfaces.Logon.LogonManagerEventArgs> AfterUserLoggedOn;

        public bool SwitchUser()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool LogOff()
        {
            // With no active user this returns false without raising any event. Otherwise the
            // active user is passed to the overload below.
            if (Rallerel.Herkules.Kernel.Kernel.Instance.ApplicationEnvironment.ActiveUser != null)
            {
                return this.LogOff(Rallerel.Herkules.Kernel.Kernel.Instance.ApplicationEnvironment.ActiveUser);
            }
            return false;
        }

        public bool LogOff(Rallerel.Herkules.SharedInterfaces.Kernel.User user)
        {
            bool resultVar = false;            
            // The result of Remove decides both the return value and whether AfterUserLoggedOff
            // fires. A user who is not in the list gives false and no event.
            resultVar = Rallerel.Herkules.Kernel.Kernel.Instance.ApplicationEnvironment.LoggedOnUsers.Remove(user);
            if (resultVar && AfterUserLoggedOff != null)
            {
                this.AfterUserLoggedOff(this, new Rallerel.Herkules.SharedInterfaces.Logon.LogonManagerEventArgs(user));
            }
            return resultVar;
        }

        public event EventHandler<Rallerel.Herkules.SharedInterfaces.Logon.LogonManagerEventArgs> AfterUserLoggedOff;

        #endregion

            
    }
}
