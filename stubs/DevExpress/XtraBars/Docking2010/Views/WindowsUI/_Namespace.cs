// Stand-in for DevExpress.XtraBars.Docking2010.Views.WindowsUI (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraBars.Docking2010.Views.WindowsUI
{
    public static class NamespacePlaceholder
    {
    }
}
