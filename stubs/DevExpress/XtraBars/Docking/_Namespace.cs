// Stand-in for DevExpress.XtraBars.Docking (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraBars.Docking
{
    public static class NamespacePlaceholder
    {
    }
}
