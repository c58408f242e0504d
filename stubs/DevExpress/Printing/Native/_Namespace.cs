// Stand-in for DevExpress.Printing.Native (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.Printing.Native
{
    public static class NamespacePlaceholder
    {
    }
}
