// Stand-in for the helpdesk library's self updater, which is not here: every check answers that no update is available.
using System;
using System.Windows.Forms;

namespace Rallerel.Helpdesk.Updates
{
    /// <summary>The kind of update source.</summary>
    public enum UpdateType
    {
        /// <summary>A closed source, reached only by the maker's update service.</summary>
        GeschlosseneQuelle
    }

    /// <summary>Checks for a newer version of an application and would start its update.</summary>
    public class SelfUpdater
    {
        /// <summary>The arguments for the application's restart.</summary>
        public string Arguments { get; set; }

        /// <summary>The path of the application's start file.</summary>
        public string ApplicationStartFile { get; set; }

        /// <summary>Checks for an update of the application and tells the user the answer; no update service is here, so none is ever available.</summary>
        /// <returns>Whether an update was found.</returns>
        public bool CheckForUpdate(Guid applicationId, string currentVersion, UpdateType updateType)
        {
            MessageBox.Show("Es ist kein Update verfügbar. Version " + currentVersion + " ist aktuell.", "Updates", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }
    }
}

namespace Rallerel.Helpdesk.Updates.UpdateService
{
    // The code imports this namespace of the update service's client but names none of its types.
    internal static class NamespaceMarker { }
}
