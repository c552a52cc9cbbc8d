/*
 * Exposes the runtime context: the active user and all logged-on users, the active terminal and
 * computer with change events, the active branch, start-up parameters, and the application path,
 * id and name.
 */
using System;
using System.Collections.Generic;
using System.Security;

namespace Rallerel.Herkules.SharedInterfaces.Kernel
{
    public interface IApplicationEnvironment
    {
        User ActiveUser { get; }

        List<User> LoggedOnUsers { get; }

        Terminal ActiveTerminal { get; }
        event EventHandler ActiveTerminalChanged;

        Computer ActiveComputer { get;}
        event EventHandler ActiveComputerChanged;

        Branch ActiveBranch { get; }
        String[] StartUpParameter { get; }
        String ApplicationPath { get; }
        Guid ApplicationId { get; }
        String ApplicationName { get; }
    }
}
