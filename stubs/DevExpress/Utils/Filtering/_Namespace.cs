// Stand-in for DevExpress.Utils.Filtering (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.Utils.Filtering
{
    public static class NamespacePlaceholder
    {
    }
}
