// Stand-in for DevExpress.XtraBars.ToolTipControllerHelpers (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraBars.ToolTipControllerHelpers
{
    public static class NamespacePlaceholder
    {
    }
}
