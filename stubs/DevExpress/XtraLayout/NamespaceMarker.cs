// Stand-in for DevExpress (XtraLayout), which no package registry serves here: the code only imports the namespace and names none of its types.
namespace DevExpress.XtraLayout
{
    // Holds the namespace that the code imports.
    internal static class NamespaceMarker { }
}
