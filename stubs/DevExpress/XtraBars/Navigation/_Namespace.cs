// Stand-in for DevExpress.XtraBars.Navigation (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraBars.Navigation
{
    public static class NamespacePlaceholder
    {
    }
}
