// Stand-in for DevExpress.XtraScheduler.Localization (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraScheduler.Localization
{
    public static class NamespacePlaceholder
    {
    }
}
