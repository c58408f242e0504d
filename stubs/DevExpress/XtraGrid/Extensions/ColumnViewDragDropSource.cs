// Stand-in for DevExpress.XtraGrid.Extensions (not served here): the drag source kind a DragDropBehavior is made
// with for a grid view.
namespace DevExpress.XtraGrid.Extensions
{
    public class ColumnViewDragDropSource
    {
    }
}
