// Stand-in for DevExpress.XtraScheduler.Native (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraScheduler.Native
{
    public static class NamespacePlaceholder
    {
    }
}
