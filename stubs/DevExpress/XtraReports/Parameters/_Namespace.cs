// Stand-in for DevExpress.XtraReports.Parameters (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraReports.Parameters
{
    public static class NamespacePlaceholder
    {
    }
}
