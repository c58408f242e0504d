// Stand-in for DevExpress.DataProcessing (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.DataProcessing
{
    public static class NamespacePlaceholder
    {
    }
}
