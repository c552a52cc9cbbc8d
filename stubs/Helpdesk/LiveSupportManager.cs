// Stand-in for the helpdesk library's live support, which is not here: starting it tells the user that live support is not available.
using System.Windows.Forms;

namespace Rallerel.HelpDesk.LiveSupport
{
    /// <summary>Starts a remote support session.</summary>
    public static class LiveSupportManager
    {
        /// <summary>Would start a quick support session; tells the user that live support is not available here.</summary>
        public static void StartQuickSupport()
        {
            MessageBox.Show("Der Livesupport ist auf diesem System nicht verfügbar.", "Livesupport", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}

namespace Rallerel.HelpDesk.LiveSupport.Exceptions
{
    // The code imports this namespace of the live support's exceptions but names none of them.
    internal static class NamespaceMarker { }
}

namespace LiveSupport
{
    // The code imports this namespace but names none of its types.
    internal static class NamespaceMarker { }
}
