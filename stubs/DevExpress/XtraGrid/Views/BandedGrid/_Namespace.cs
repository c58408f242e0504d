// Stand-in for DevExpress.XtraGrid.Views.BandedGrid (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraGrid.Views.BandedGrid
{
    internal static class BandedGridNamespace
    {
    }
}
