/*
 * Logs a user on, optionally with a default terminal id, or switches user, each returning a bool.
 * SupportsTerminals is settable. Events cover the moments before and after a switch and after
 * logon and logoff.
 */
using System;

namespace Rallerel.Herkules.SharedInterfaces.Logon
{
    public interface ILogonManager
    {
        bool SupportsTerminals { get; set;}
        bool LogOn();
        bool LogOn(Guid defaultTerminalId);
        bool SwitchUser();

        event EventHandler BeforUserSwitched;
        event EventHandler AfterUserSwitched;

        event EventHandler<LogonManagerEventArgs> AfterUserLoggedOn;
        event EventHandler<LogonManagerEventArgs> AfterUserLoggedOff;
     
    }
}
