// Stand-in for DevExpress.XtraReports.Native (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraReports.Native
{
    public static class NamespacePlaceholder
    {
    }
}
