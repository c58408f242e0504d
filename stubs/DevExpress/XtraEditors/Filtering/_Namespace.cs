// Stand-in for DevExpress.XtraEditors.Filtering (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraEditors.Filtering
{
    public static class NamespacePlaceholder
    {
    }
}
