// Stand-in for DevExpress (XtraLayout), which no package registry serves here: the code only imports the namespace, so it holds one plain layout panel.
using System.Windows.Forms;

namespace DevExpress.XtraLayout
{
    /// <summary>A panel that lays out its controls.</summary>
    public class LayoutControl : Panel
    {
    }
}
