// Stand-in for DevExpress.XtraGrid.Views.Grid (not served here): the grid view's event args and delegates.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.DragDrop;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class CustomMasterRowEventArgs : EventArgs
    {
        public CustomMasterRowEventArgs(int rowHandle, int relationIndex)
        {
            RowHandle = rowHandle;
            RelationIndex = relationIndex;
        }

        public int RowHandle { get; }
        public int RelationIndex { get; }
    }

    public delegate void CustomMasterRowEventHandler(object sender, CustomMasterRowEventArgs e);

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem)
        {
            RowHandle = rowHandle;
            Column = column;
            RepositoryItem = repositoryItem;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType menuType, GridViewMenu menu, GridHitInfo hitInfo, Point point)
        {
            MenuType = menuType;
            Menu = menu;
            HitInfo = hitInfo;
            Point = point;
        }

        public GridMenuType MenuType { get; }
        public GridViewMenu Menu { get; set; }
        public GridHitInfo HitInfo { get; }
        public Point Point { get; }
        public bool Allow { get; set; } = true;
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }
        public bool Handled { get; set; }
    }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column, object cellValue)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public bool Handled { get; set; }
    }

    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            Appearance = appearance;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public AppearanceObject Appearance { get; }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Appearance = appearance;
        }

        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
        public bool HighPriority { get; set; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    // What a drag over a grid would do: the row under the pointer and the side to insert on.
    public class DragOverGridEventArgs : DragOverEventArgs
    {
        public DragOverGridEventArgs(DragOverEventArgs e)
            : base(e.Source, e.Target, e.Data, e.Location)
        {
            Action = e.Action;
            InsertType = e.InsertType == InsertType.None ? InsertType.Before : e.InsertType;
            InsertIndicatorLocation = e.InsertIndicatorLocation;
            Cursor = Cursors.Default;
        }

        public Cursor Cursor { get; set; }

        public static DragOverGridEventArgs GetDragOverGridEventArgs(DragOverEventArgs e)
        {
            var args = new DragOverGridEventArgs(e);
            var view = e.Target as GridView;
            if (view != null && view.GridControl != null)
            {
                Point p = view.GridControl.PointToClient(e.Location);
                GridHitInfo hit = view.CalcHitInfo(p);
                if (hit.InRow)
                {
                    Rectangle r = view.GetRowBounds(hit.RowHandle);
                    args.InsertType = p.Y < r.Top + r.Height / 2 ? InsertType.Before : InsertType.After;
                    args.Cursor = Cursors.Default;
                }
                else
                {
                    args.InsertType = InsertType.None;
                    args.Cursor = Cursors.No;
                }
            }
            return args;
        }
    }
}
