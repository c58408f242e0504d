// Stand-in for DevExpress.XtraGrid.Views.WinExplorer (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraGrid.Views.WinExplorer
{
    internal static class WinExplorerNamespace
    {
    }
}
