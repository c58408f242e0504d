// Stand-in for DevExpress.XtraSpellChecker (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraSpellChecker
{
    public static class NamespacePlaceholder
    {
    }
}
