// Stand-in for DevExpress.Utils.Drawing.Helpers (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.Utils.Drawing.Helpers
{
    public static class NamespacePlaceholder
    {
    }
}
