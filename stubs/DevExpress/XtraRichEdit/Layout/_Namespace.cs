// Stand-in for DevExpress.XtraRichEdit.Layout (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraRichEdit.Layout
{
    public static class NamespacePlaceholder
    {
    }
}
