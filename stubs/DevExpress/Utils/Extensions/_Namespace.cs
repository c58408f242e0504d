// Stand-in for DevExpress.Utils.Extensions (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.Utils.Extensions
{
    public static class NamespacePlaceholder
    {
    }
}
