// Stand-in for DevExpress.XtraGrid.Registrator (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraGrid.Registrator
{
    internal static class RegistratorNamespace
    {
    }
}
