// Stand-in for DevExpress.XtraLayout.Helpers (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraLayout.Helpers
{
    public static class NamespacePlaceholder
    {
    }
}
