// Stand-in for DevExpress.Office.Utils (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.Office.Utils
{
    public static class NamespacePlaceholder
    {
    }
}
