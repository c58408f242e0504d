// Stand-in for DevExpress.XtraVerticalGrid.Internal (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraVerticalGrid.Internal
{
    public static class NamespacePlaceholder
    {
    }
}
