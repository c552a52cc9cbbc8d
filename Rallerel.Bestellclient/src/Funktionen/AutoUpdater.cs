/*
 * Starts an update check for the running executable: SelfUpdater gets the assembly's file location
 * and version string plus the caller's UpdateType, with empty arguments.
 */
using System.Reflection;
using System;
using System.Windows.Forms;
using LiveSupport;
using Rallerel.Bestellclient.Controls;
using Rallerel.Helpdesk.Updates;

namespace Rallerel.Bestellclient.Funktionen
{
    public static class AutoUpdater
    {
        public static void CheckForSelfUpdate(UpdateType interactive)
        {
            SelfUpdater su = new SelfUpdater();
            su.Arguments = "";

            su.ApplicationStartFile = Assembly.GetExecutingAssembly().Location;
            su.CheckForUpdate(new Guid("{00000000-0000-0000-0000-000000000000}"), Assembly.GetExecutingAssembly().GetName().Version.ToString(), interactive);
        }
    }
}
