// Stand-in for DevExpress.XtraEditors.ViewInfo (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraEditors.ViewInfo
{
    public static class NamespacePlaceholder
    {
    }
}
