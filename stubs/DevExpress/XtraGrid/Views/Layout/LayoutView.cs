// Stand-in for DevExpress (DevExpress.XtraGrid.Views.Layout, .Repository, .Registrator), which no package registry serves here.
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Layout
{
    /// <summary>A view of cards; this stand-in shows its rows as a table.</summary>
    public class LayoutView : ColumnView
    {
    }
}

namespace DevExpress.XtraGrid.Repository
{
    /// <summary>Names the namespace that the code imports; it holds nothing the code uses.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraGrid.Registrator
{
    /// <summary>Names the namespace that the code imports; it holds nothing the code uses.</summary>
    internal static class NamespaceMarker
    {
    }
}
