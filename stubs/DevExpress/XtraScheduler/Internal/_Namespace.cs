// Stand-in for DevExpress.XtraScheduler.Internal (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraScheduler.Internal
{
    public static class NamespacePlaceholder
    {
    }
}
