// Stand-in for DevExpress.Data.Filtering (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.Data.Filtering
{
    public static class NamespacePlaceholder
    {
    }
}
