// Stand-in for DevExpress.XtraVerticalGrid.Helpers (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraVerticalGrid.Helpers
{
    public static class NamespacePlaceholder
    {
    }
}
