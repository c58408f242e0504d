// Stand-in for DevExpress.Utils.Text.Internal (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.Utils.Text.Internal
{
    public static class NamespacePlaceholder
    {
    }
}
