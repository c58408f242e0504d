// Stand-in for DevExpress.XtraScheduler.Printing (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraScheduler.Printing
{
    public static class NamespacePlaceholder
    {
    }
}
