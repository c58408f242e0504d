// Stand-in for DevExpress.XtraLayout.Converter (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraLayout.Converter
{
    public static class NamespacePlaceholder
    {
    }
}
