// Stand-in for DevExpress.DataProcessing.InMemoryDataProcessor (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.DataProcessing.InMemoryDataProcessor
{
    public static class NamespacePlaceholder
    {
    }
}
