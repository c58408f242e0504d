// Stand-in for DevExpress.XtraGrid.Views.Grid.ViewInfo (not served here): hit information and the shown
// rows, cells and column headers of a grid view, read off its DataGridView.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest
    {
        None,
        Column,
        ColumnPanel,
        RowIndicator,
        RowCell,
        Row,
        EmptyRow,
        Footer,
        GroupPanel
    }

    public class GridHitInfo
    {
        public GridHitInfo()
            : this(Point.Empty)
        {
        }

        public GridHitInfo(Point hitPoint)
        {
            HitPoint = hitPoint;
            RowHandle = GridControl.InvalidRowHandle;
        }

        public Point HitPoint { get; }
        public int RowHandle { get; set; }
        public GridColumn Column { get; set; }
        public GridHitTest HitTest { get; set; }
        internal bool InGroupRowFlag { get; set; }

        public bool InRowCell
        {
            get { return HitTest == GridHitTest.RowCell; }
        }

        public bool InRow
        {
            get { return HitTest == GridHitTest.RowCell || HitTest == GridHitTest.Row || HitTest == GridHitTest.RowIndicator; }
        }

        public bool InGroupRow
        {
            get { return InRow && InGroupRowFlag; }
        }

        public bool InDataRow
        {
            get { return InRow && !InGroupRowFlag; }
        }

        public bool InColumn
        {
            get { return HitTest == GridHitTest.Column; }
        }

        public bool InColumnPanel
        {
            get { return HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnPanel; }
        }

        public bool IsValid
        {
            get { return HitTest != GridHitTest.None; }
        }
    }

    public class GridViewInfo : BaseViewInfo
    {
        private readonly ColumnView view;

        internal GridViewInfo(BaseView owner, ColumnView view)
            : base(owner)
        {
            this.view = view;
            ColumnsInfo = new GridColumnsInfo(view);
        }

        public GridColumnsInfo ColumnsInfo { get; }

        public GridRowInfo GetGridRowInfo(int rowHandle)
        {
            // Unlike DevExpress, which gives null for a row that is not currently drawn, this stub
            // builds row info for any group row or valid row handle.
            if (view.IsGroupRow(rowHandle))
            {
                ColumnView.GroupRow g = view.GetGroup(rowHandle);
                // Group text and group value text are left empty here, whereas DevExpress fills
                // them with the caption drawn on the group row.
                return new GridGroupRowInfo(rowHandle, g.Column, g.Level, "", "", view.GetRowBounds(rowHandle));
            }
            return view.IsValidRowHandle(rowHandle) ? new GridDataRowInfo(rowHandle, view) : null;
        }
    }

    // The column headers, indexed by the column's visible index.
    public class GridColumnsInfo
    {
        private readonly ColumnView view;

        internal GridColumnsInfo(ColumnView view)
        {
            this.view = view;
        }

        public GridColumnInfoArgs this[int visibleIndex]
        {
            get
            {
                List<GridColumn> shown = view.OrderedVisible();
                GridColumn c = visibleIndex >= 0 && visibleIndex < shown.Count ? shown[visibleIndex] : null;
                return c == null ? null : new GridColumnInfoArgs(c, view.GetColumnHeaderBounds(c));
            }
        }

        public GridColumnInfoArgs this[GridColumn column]
        {
            get { return column == null ? null : new GridColumnInfoArgs(column, view.GetColumnHeaderBounds(column)); }
        }
    }

    public class GridColumnInfoArgs
    {
        public GridColumnInfoArgs(GridColumn column, Rectangle bounds)
        {
            Column = column;
            Bounds = bounds;
        }

        public GridColumn Column { get; }
        public Rectangle Bounds { get; }
    }

    public class GridRowInfo
    {
        public GridRowInfo(int rowHandle, Rectangle bounds)
        {
            RowHandle = rowHandle;
            Bounds = bounds;
        }

        public int RowHandle { get; }
        public Rectangle Bounds { get; }
        public int Level { get; protected set; }
    }

    public class GridDataRowInfo : GridRowInfo
    {
        internal GridDataRowInfo(int rowHandle, ColumnView view)
            : base(rowHandle, view.GetRowBounds(rowHandle))
        {
            Cells = new GridCellInfoCollection(rowHandle, view);
        }

        public GridCellInfoCollection Cells { get; }
    }

    public class GridCellInfoCollection
    {
        private readonly int rowHandle;
        private readonly ColumnView view;

        internal GridCellInfoCollection(int rowHandle, ColumnView view)
        {
            this.rowHandle = rowHandle;
            this.view = view;
        }

        public GridCellInfo this[GridColumn column]
        {
            get { return column == null || column.OwnerView != view ? null : new GridCellInfo(rowHandle, column, view.GetRowCellValue(rowHandle, column)); }
        }
    }

    public class GridCellInfo
    {
        public GridCellInfo(int rowHandle, GridColumn column, object cellValue)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public GridRowCellState State { get; set; }
    }

    public class GridGroupRowInfo : GridRowInfo
    {
        public GridGroupRowInfo(int rowHandle, GridColumn column, int level, string groupText, string groupValueText, Rectangle bounds)
            : base(rowHandle, bounds)
        {
            Column = column;
            Level = level;
            GroupText = groupText;
            GroupValueText = groupValueText;
        }

        public GridColumn Column { get; }
        public string GroupText { get; set; }
        public string GroupValueText { get; }
    }
}
