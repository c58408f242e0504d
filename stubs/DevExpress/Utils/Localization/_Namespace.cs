// Stand-in for DevExpress.Utils.Localization (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.Utils.Localization
{
    public static class NamespacePlaceholder
    {
    }
}
