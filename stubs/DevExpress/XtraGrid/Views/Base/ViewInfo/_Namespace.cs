// Stand-in for DevExpress.XtraGrid.Views.Base.ViewInfo (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
    internal static class BaseViewInfoNamespace
    {
    }
}
