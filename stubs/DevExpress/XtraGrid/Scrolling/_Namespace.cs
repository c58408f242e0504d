// Stand-in for DevExpress.XtraGrid.Scrolling (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraGrid.Scrolling
{
    internal static class ScrollingNamespace
    {
    }
}
