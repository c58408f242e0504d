// Stand-in for DevExpress.XtraGrid.Controls (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraGrid.Controls
{
    internal static class GridControlsNamespace
    {
    }
}
