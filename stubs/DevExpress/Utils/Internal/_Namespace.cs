// Stand-in for DevExpress.Utils.Internal (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.Utils.Internal
{
    public static class NamespacePlaceholder
    {
    }
}
