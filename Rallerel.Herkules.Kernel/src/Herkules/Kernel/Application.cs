/*
 * Holds the application's identity and shell data as plain settable properties: a Guid identifier,
 * a Version, a display name and a Windows Forms tray icon, exposed through IApplicationMain. No
 * property validates or derives its value, and each keeps its default (Guid.Empty or null) until a
 * caller assigns it.
 */
using System;
using Rallerel.Herkules.SharedInterfaces.Kernel;
using System.Windows.Forms;

namespace Rallerel.Herkules.Kernel
{
    public class Application : IApplicationMain
    {
        #region IApplicationMain Members

        private Guid _applicationId;

        public Guid ApplicationId
        {
            get { return _applicationId; }
            set { _applicationId = value; }
        }

        private Version _applicationVersion;

        public Version ApplicationVersion
        {
            get { return _applicationVersion; }
            set { _applicationVersion = value; }
        }

        private string _applicationName;

        public string ApplicationName
        {
            get { return _applicationName; }
            set { _applicationName = value; }
        }

        private NotifyIcon _ApplicationNotifyIcon;

        /// <summary>
        /// Only stores the NotifyIcon reference; nothing here creates, shows or disposes the icon,
        /// so that stays with whoever assigns it.
        /// </summary>
        public NotifyIcon ApplicationNotifyIcon
        {
            get { return _ApplicationNotifyIcon; }
            set { _ApplicationNotifyIcon = value; }
        } 

        #endregion
    }
}
