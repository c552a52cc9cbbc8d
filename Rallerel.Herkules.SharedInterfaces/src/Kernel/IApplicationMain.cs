/*
 * Identifies the running application by id, version and name, and exposes its NotifyIcon.
 */
using System;
using System.Windows.Forms;

namespace Rallerel.Herkules.SharedInterfaces.Kernel
{
    public interface IApplicationMain
    {
        Guid ApplicationId { get; }

        Version ApplicationVersion { get; }
        string ApplicationName { get; }
        NotifyIcon ApplicationNotifyIcon { get; }

    }
}
