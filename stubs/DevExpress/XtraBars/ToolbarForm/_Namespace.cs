// Stand-in for DevExpress.XtraBars.ToolbarForm (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraBars.ToolbarForm
{
    public static class NamespacePlaceholder
    {
    }
}
