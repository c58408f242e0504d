// Stand-in for DevExpress.Data.ExpressionEditor (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.Data.ExpressionEditor
{
    public static class NamespacePlaceholder
    {
    }
}
