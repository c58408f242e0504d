// Stand-in for DevExpress.XtraPrintingLinks (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraPrintingLinks
{
    public static class NamespacePlaceholder
    {
    }
}
