// Stand-in for DevExpress.Data.Helpers (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.Data.Helpers
{
    public static class NamespacePlaceholder
    {
    }
}
