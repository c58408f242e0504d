// Stand-in for DevExpress.XtraGrid.Views.Card (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraGrid.Views.Card
{
    internal static class CardNamespace
    {
    }
}
