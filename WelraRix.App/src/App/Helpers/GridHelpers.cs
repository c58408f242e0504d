/*
 * Attaches display behaviour to DevExpress grid views through their events. The helpers underline
 * one column's cell under the mouse like a link, shade editable cells, tint the row under the
 * mouse, and save then restore group expansion and scroll position. Each helper keeps its own
 * state in fields; mouse handlers update that state, cell-style handlers read it, and the affected
 * rows are repainted whenever it changes. GridHelper_SaveState needs SaveViewState to be called
 * before a data refresh and RestoreViewState after it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using AutoMapper;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace WelraRix.App.Helpers
{
    public class GridHelper_Hyperlink
    {
        private GridView _View;
        private GridColumn _Column;
        private GridColumn _MouseColumn = null;
        /// <summary>
        /// Int32.MinValue means no row is tracked, and RefreshAppearance ignores it.
        /// </summary>
        private int _HotTrackedRow = Int32.MinValue;

        public GridHelper_Hyperlink(GridControl grid, GridColumn column)
        {
            // The grid's default view must be a GridView; otherwise _View is null and Subscribe
            // throws.
            _View = grid.DefaultView as GridView;
            _Column = column;
            Subscribe();
        }
        public GridHelper_Hyperlink(GridView targetView, GridColumn column)
        {
            _View = targetView;
            _Column = column;
            Subscribe();
        }

        protected void Subscribe()
        {
            _View.MouseMove += TargetView_MouseMove;
            _View.MouseLeave += TargetView_MouseLeave;
            _View.RowCellStyle += TargetView_RowCellStyle;
        }

        protected void Unsubscribe()
        {
            SetHotTrack(Int32.MinValue);
            _View.MouseMove -= TargetView_MouseMove;
            _View.MouseLeave -= TargetView_MouseLeave;
            _View.RowCellStyle -= TargetView_RowCellStyle;
        }

        /// <summary>
        /// Repaints the previously tracked row before switching and then the new one, so the
        /// underline leaves the old cell and appears on the new.
        /// </summary>
        private void SetHotTrack(int rowHandle)
        {
            if (_HotTrackedRow != rowHandle)
                RefreshAppearance(_HotTrackedRow);
            _HotTrackedRow = rowHandle;
            RefreshAppearance(_HotTrackedRow);
        }

        private void RefreshAppearance(int rowHandle)
        {
            if (rowHandle == Int32.MinValue)
                return;
            if (_View == null)
                return;
            GridViewInfo vi = _View.GetViewInfo() as GridViewInfo;
            if (vi == null)
                return;
            GridRowInfo ri = vi.GetGridRowInfo(rowHandle);
            if (ri != null)
            {
                GridDataRowInfo dri = ri as GridDataRowInfo;
                if (dri != null)
                {
                    // The tracked column's cell state is reset to Normal before the row is
                    // invalidated and redrawn.
                    GridCellInfo ci = dri.Cells[_Column];
                    if (ci != null)
                        ci.State = GridRowCellState.Normal;
                }
            }
            _View.InvalidateRow(rowHandle);
        }

        void TargetView_MouseMove(object sender, MouseEventArgs e)
        {
            if (_View.IsEditing)
                return;
            GridHitInfo ghi = _View.CalcHitInfo(e.X, e.Y);
            // The column under the mouse is kept so that RowCellStyle underlines only while the
            // pointer is on the link column itself, not anywhere else on the row.
            _MouseColumn = ghi.Column;
            SetHotTrack(ghi.RowHandle);
        }
        void TargetView_MouseLeave(object sender, EventArgs e)
        {
            SetHotTrack(Int32.MinValue);
        }

        void TargetView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.RowHandle == _HotTrackedRow && _Column == e.Column && _Column == _MouseColumn)
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Underline);
        }

        public void Dispose()
        {
            // Unsubscribe clears the hot-tracked row first, while _View is still set, so no
            // underline stays drawn; after that RefreshAppearance returns early on the null view.
            Unsubscribe();
            this._View = null;
        }
    }

    public class GridHelper_EditableColumns
    {
        public bool DisableIfAllEditable { get; set; } = true;

        public Color _Color { get; set; }

        public bool Enabled { get; set; }

        public GridHelper_EditableColumns(GridView view, Color? color = null, bool Enabled = true)
        {
            this._Color = color ?? Color.FromArgb(237, 246, 250);
            this.Enabled = Enabled;
            view.CustomDrawCell += View_CustomDrawCell;
        }

        private void View_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            var allEditable = true;
            // Recomputed on every cell draw, allEditable stays true only if every column is both
            // visible and editable, so one hidden column keeps the shading on.
            foreach (GridColumn column in ((GridView)sender).Columns)
            {
                allEditable = allEditable && column.Visible && column.OptionsColumn.AllowEdit;
            }

            // Shading is applied only when Enabled is true and, if DisableIfAllEditable is set, not every column is editable.
            if (!Enabled || (DisableIfAllEditable && allEditable))
            {
                return;
            }

            if (e.Column.OptionsColumn.AllowEdit)
            {
                e.Appearance.BackColor = _Color;
                e.Appearance.ForeColor = Color.Black;
            }
        }
    }

    public class GridHelper_MouseHover
    {
        /// <summary>
        /// Int32.MinValue marks that no row is hovered; RowCellStyle compares each row's handle
        /// with this value to tint the whole row.
        /// </summary>
        private int _MouseRow = Int32.MinValue;

        public Color _Color { get; set; }

        public GridHelper_MouseHover(GridControl grid, Color color)
        {
            this._Color = color;

            var view = grid.DefaultView as GridView;

            view.MouseMove += View_MouseMove;
            view.RowCellStyle += View_RowCellStyle;
            view.MouseLeave += View_MouseLeave;
        }

        public GridHelper_MouseHover(GridView view, Color color)
        {
            this._Color = color;

            view.MouseMove += View_MouseMove;
            view.RowCellStyle += View_RowCellStyle;
            view.MouseLeave += View_MouseLeave;
        }

        /// <summary>
        /// The last hovered row is refreshed and the handle cleared, so the tint is no longer
        /// applied when that row is next painted.
        /// </summary>
        private void View_MouseLeave(object sender, EventArgs e)
        {
            (sender as GridView).RefreshRow(_MouseRow);
            _MouseRow = Int32.MinValue;
        }

        private void View_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.RowHandle == _MouseRow)
            {
                e.Appearance.BackColor = _Color;
            }
        }

        private void View_MouseMove(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            GridHitInfo hi = view.CalcHitInfo(e.Location);
            // Rows are refreshed only when the pointer moves into another row: the old row
            // repaints without the tint and the new row with it.
            if (hi.RowHandle != _MouseRow)
            {
                view.RefreshRow(_MouseRow);
                _MouseRow = hi.RowHandle;
                view.RefreshRow(_MouseRow);
            }
        }
    }

    public class GridHelper_SaveState
    {
        [Serializable]
        public struct RowInfo
        {
            /// <summary>
            /// Holds the key column value of a data row and a group level, which is enough to find
            /// the same group again after the data reloads.
            /// </summary>
            public object Id;
            public int level;
        }
        private const int VisibleRowNotSet = -1;

        private GridView view;
        private string keyFieldName;
        public bool Initialised { get; set; }
        private List<RowInfo> _ExpansionRowsList = new List<RowInfo>();
        /// <summary>
        /// Offset of the focused row from the top visible row; it stays -1 until a save.
        /// </summary>
        private int visibleRowIndex = VisibleRowNotSet;

        public GridHelper_SaveState(GridView view, string keyFieldName)
        {
            this.view = view;
            this.keyFieldName = keyFieldName;
        }

        /// <summary>
        /// If no parent sits at the saved level, the method returns the first invalid handle that
        /// GetParentRowHandle gave.
        /// </summary>
        private int FindParentRowHandle(RowInfo rowInfo, int rowHandle)
        {
            int parentRowHandle = view.GetParentRowHandle(rowHandle);
            // Walks up group parents until the saved group level is reached or no parent remains.
            while (view.IsValidRowHandle(parentRowHandle) && view.GetRowLevel(parentRowHandle) != rowInfo.level)
                parentRowHandle = view.GetParentRowHandle(parentRowHandle);
            return parentRowHandle;
        }

        /// <summary>
        /// Finds the data row by key; if that row is not at the saved level, climbs to its group at
        /// that level.
        /// </summary>
        private int GetRowHandleToSelect(RowInfo rowInfo)
        {
            int oldLocation = view.LocateByValue(0, view.Columns[keyFieldName], rowInfo.Id);
            if (oldLocation != Int32.MinValue && view.GetRowLevel(oldLocation) != rowInfo.level)
                return FindParentRowHandle(rowInfo, oldLocation);
            return oldLocation;
        }

        private void SelectRowByRowInfo(RowInfo rowInfo, bool isFocused)
        {
            if (isFocused)
                view.FocusedRowHandle = GetRowHandleToSelect(rowInfo);
            else
                view.SelectRow(GetRowHandleToSelect(rowInfo));
        }

        private void SaveExpansionViewInfo()
        {
            // With no grouping the method returns before clearing, so the list from an earlier
            // save is kept.
            if (view.GroupedColumns.Count == 0)
                return;
            _ExpansionRowsList.Clear();
            GridColumn idColumn = view.Columns[keyFieldName];
            // Group rows have negative handles counting down from -1, so the loop visits them in
            // order until the first invalid handle. For each expanded group it stores the key of a
            // data row inside the group and the group's level.
            for (int rowHandle = -1; rowHandle > Int32.MinValue; rowHandle--)
            {
                if (!view.IsValidRowHandle(rowHandle))
                    break;
                if (view.GetRowExpanded(rowHandle))
                {
                    RowInfo ri;
                    int parentRowHandle = view.GetDataRowHandleByGroupRowHandle(rowHandle);
                    ri.Id = view.GetRowCellValue(parentRowHandle, idColumn);
                    ri.level = view.GetRowLevel(rowHandle);
                    _ExpansionRowsList.Add(ri);
                }
            }
        }

        private void SaveVisibleIndex()
        {
            // For example, a focused row at visible index 25 with row 20 at the top gives an
            // offset of 5.
            visibleRowIndex = view.GetVisibleIndex(view.FocusedRowHandle) - view.TopRowIndex;
        }

        private void LoadVisibleIndex()
        {
            view.MakeRowVisible(view.FocusedRowHandle, true);
            if (visibleRowIndex == VisibleRowNotSet)
                SaveVisibleIndex();
            // If the focused row is now at visible index 40, TopRowIndex becomes 35, keeping the
            // row 5 from the top. Without a saved offset the current one is taken, so the top row
            // stays where it is.
            view.TopRowIndex = view.GetVisibleIndex(view.FocusedRowHandle) - visibleRowIndex;
        }

        public void LoadExpansionViewInfo()
        {
            if (view.GroupedColumns.Count == 0)
                return;
            view.BeginUpdate();
            try
            {
                // Collapsing first leaves only the saved groups open, and entries whose key row is
                // gone are skipped. BeginUpdate, with EndUpdate in finally, batches the changes
                // even if an error occurs.
                view.CollapseAllGroups();
                foreach (RowInfo ri in _ExpansionRowsList)
                {
                    int rowHandle = view.LocateByValue(0, view.Columns[keyFieldName], ri.Id);
                    if (rowHandle != Int32.MinValue)
                    {
                        int parentRowHandle = FindParentRowHandle(ri, rowHandle);
                        // The third argument false expands only this group and not its child
                        // groups.
                        view.SetRowExpanded(parentRowHandle, true, false);
                    }
                }
            }
            finally
            {
                view.EndUpdate();
            }
        }

        public void SaveViewState()
        {
            SaveExpansionViewInfo();
            SaveVisibleIndex();
        }

        public void RestoreViewState()
        {
            // Any exception is discarded, so a failed restore leaves the view with whatever was
            // applied before the failure.
            try
            {
                LoadExpansionViewInfo();
                LoadVisibleIndex();
            }
            catch
            {
            }
        }
    }
}
