// Stand-in for DevExpress.XtraGrid.Columns.Operations (not served here): the client imports this namespace but uses none of its types.
namespace DevExpress.XtraGrid.Columns.Operations
{
    internal static class ColumnOperationsNamespace
    {
    }
}
