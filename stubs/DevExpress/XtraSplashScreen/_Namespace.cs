// Stand-in for DevExpress.XtraSplashScreen (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraSplashScreen
{
    public static class NamespacePlaceholder
    {
    }
}
