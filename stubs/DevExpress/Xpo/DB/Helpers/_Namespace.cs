// Stand-in for DevExpress.Xpo.DB.Helpers (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.Xpo.DB.Helpers
{
    public static class NamespacePlaceholder
    {
    }
}
