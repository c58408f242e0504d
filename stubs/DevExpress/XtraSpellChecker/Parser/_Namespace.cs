// Stand-in for DevExpress.XtraSpellChecker.Parser (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraSpellChecker.Parser
{
    public static class NamespacePlaceholder
    {
    }
}
