// Stand-in for DevExpress.XtraLayout.HitInfo (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraLayout.HitInfo
{
    public static class NamespacePlaceholder
    {
    }
}
