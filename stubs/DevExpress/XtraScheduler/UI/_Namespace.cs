// Stand-in for DevExpress.XtraScheduler.UI (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraScheduler.UI
{
    public static class NamespacePlaceholder
    {
    }
}
