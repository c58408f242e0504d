// Stand-in for DevExpress.XtraSpellChecker.Dialogs (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraSpellChecker.Dialogs
{
    public static class NamespacePlaceholder
    {
    }
}
