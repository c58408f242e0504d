// Stand-in for DevExpress.XtraGrid.Menu (not served here): the context menus a grid view offers in
// PopupMenuShowing; a row menu starts empty, a column header menu holds the sort commands.
using DevExpress.Data;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Menu
{
    public class GridViewMenu : DXPopupMenu
    {
        public GridViewMenu(GridView view)
        {
            View = view;
        }

        public GridView View { get; }
    }

    public class GridViewColumnMenu : GridViewMenu
    {
        public GridViewColumnMenu(GridView view, GridColumn column)
            : base(view)
        {
            Column = column;
            if (view == null || column == null || column.OptionsColumn.AllowSort == Utils.DefaultBoolean.False || !view.OptionsCustomization.AllowSort)
            {
                return;
            }
            Items.Add(new DXMenuItem("Sort Ascending", (s, e) => view.SortBy(column, ColumnSortOrder.Ascending)));
            Items.Add(new DXMenuItem("Sort Descending", (s, e) => view.SortBy(column, ColumnSortOrder.Descending)));
            Items.Add(new DXMenuItem("Clear Sorting", (s, e) => view.SortBy(column, ColumnSortOrder.None)));
            Items.Add(new DXMenuItem("Best Fit", (s, e) => column.BestFit()) { BeginGroup = true });
        }

        public GridColumn Column { get; }
    }
}
