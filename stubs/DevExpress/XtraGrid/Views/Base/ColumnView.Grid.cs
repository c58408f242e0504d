// Stand-in for DevExpress.XtraGrid.Views.Base (not served here): the part of ColumnView that shows its rows in
// the GridControl's DataGridView (virtual mode) and turns the DataGridView's events into the view's events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract partial class ColumnView
    {
        private bool attached, hooked, syncingPosition, hasPending, skipPush, newRowPending;
        private int suppress, lastFocusedHandle = GridControl.InvalidRowHandle;
        private object lastFocusedRow, pendingValue, listEditorValue;
        private string editStartText, findText = "";
        private Point editingCell = new Point(-1, -1);
        private ComboBox listEditor;
        private int listEditorHandle;
        private GridColumn listEditorColumn;
        private readonly HashSet<int> editedRows = new HashSet<int>();

        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
        public event RowObjectCustomDrawEventHandler CustomDrawFooter;
        public event RowClickEventHandler RowClick;
        public event RowCellClickEventHandler RowCellClick;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler HiddenEditor;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event InvalidValueExceptionEventHandler InvalidValueException;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;
        public event RowAllowEventHandler BeforeLeaveRow;
        public event EventHandler DoubleClick;
        public event EventHandler Click;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event EventHandler MouseLeave;
        public event KeyEventHandler KeyDown;
        public event EventHandler GotFocus;
        public event EventHandler Layout;

        internal bool IsAttached
        {
            get { return attached && GridControl != null && GridControl.MainView == this; }
        }

        private DataGridView Grid
        {
            get { return GridControl?.Grid; }
        }

        // Set by the view kind: whether cells may be edited, rows multi-selected, groups open at start.
        internal virtual bool AllowEditing { get { return true; } }
        internal virtual bool MultiSelectOn { get { return false; } }
        internal virtual bool AutoExpandGroups { get { return false; } }
        internal virtual bool ShowGroupedColumnsOn { get { return false; } }
        internal virtual bool AllowSortOn { get { return true; } }
        internal virtual bool ColumnAutoWidthOn { get { return true; } }
        internal virtual bool NewItemRowOn { get { return false; } }
        internal virtual string PreviewField { get { return null; } }

        // The empty last row where the user starts a new record; shown when the list can make one.
        internal bool ShowsNewItemRow
        {
            get
            {
                if (!NewItemRowOn || !AllowEditing || list == null)
                {
                    return false;
                }
                var bindingList = list as IBindingList;
                return bindingList != null ? bindingList.AllowNew : manager != null && !list.IsFixedSize && !list.IsReadOnly;
            }
        }
        internal virtual bool ShowFooterOn { get { return false; } }
        internal virtual bool FocusedRowAppearanceOn { get { return true; } }
        internal virtual string GroupFormatText { get { return null; } }
        internal virtual GridGroupSummaryItemCollection GroupSummaryItems { get { return null; } }
        internal virtual AppearanceObject GroupRowAppearance { get { return null; } }
        internal virtual AppearanceObject FooterAppearance { get { return null; } }
        internal virtual AppearanceObject FocusedRowAppearance { get { return null; } }

        internal virtual void ApplyViewOptions(DataGridView grid)
        {
        }

        internal virtual void ApplyRowAppearance(int rowHandle, int visibleIndex, AppearanceObject target)
        {
        }

        // Attaching ------------------------------------------------------------------------------------

        internal void Attach()
        {
            if (GridControl == null || GridControl.MainView != this || IsLocked)
            {
                return;
            }
            attached = true;
            Hook();
            Bind();
        }

        internal void Detach()
        {
            Unhook();
            attached = false;
        }

        protected override void OnGridControlChanged()
        {
            if (GridControl != null && GridControl.MainView == this)
            {
                Attach();
            }
        }

        protected override void OnUnlocked()
        {
            if (GridControl != null && GridControl.MainView == this)
            {
                if (attached)
                {
                    OnColumnsChanged();
                    BuildRows();
                }
                else
                {
                    Attach();
                }
            }
        }

        private void Hook()
        {
            if (hooked)
            {
                return;
            }
            hooked = true;
            DataGridView g = Grid;
            g.VirtualMode = true;
            g.AutoGenerateColumns = false;
            g.AllowUserToAddRows = false;
            g.AllowUserToDeleteRows = false;
            g.AllowUserToResizeRows = false;
            g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            g.BackgroundColor = SystemColors.Window;
            g.BorderStyle = System.Windows.Forms.BorderStyle.None;
            g.RowHeadersWidth = 24;
            g.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            g.CellValueNeeded += Grid_CellValueNeeded;
            g.CellValuePushed += Grid_CellValuePushed;
            g.CellFormatting += Grid_CellFormatting;
            g.CellPainting += Grid_CellPainting;
            g.RowPrePaint += Grid_RowPrePaint;
            g.CurrentCellChanged += Grid_CurrentCellChanged;
            g.CellBeginEdit += Grid_CellBeginEdit;
            g.CellEndEdit += Grid_CellEndEdit;
            g.CellValidating += Grid_CellValidating;
            g.CurrentCellDirtyStateChanged += Grid_CurrentCellDirtyStateChanged;
            g.EditingControlShowing += Grid_EditingControlShowing;
            g.DataError += Grid_DataError;
            GridControl.Grid.CanLeaveRow = Grid_CanLeaveRow;
            g.RowValidated += Grid_RowValidated;
            g.Leave += Grid_Leave;
            GridControl.VisibleChanged += Grid_Leave;
            g.CellMouseClick += Grid_CellMouseClick;
            g.CellClick += Grid_CellClick;
            g.ColumnHeaderMouseClick += Grid_ColumnHeaderMouseClick;
            g.ColumnWidthChanged += Grid_ColumnWidthChanged;
            g.Scroll += Grid_Scroll;
            g.MouseDown += Grid_MouseDown;
            g.MouseUp += Grid_MouseUp;
            g.MouseMove += Grid_MouseMove;
            g.MouseLeave += Grid_MouseLeave;
            g.MouseDoubleClick += Grid_MouseDoubleClick;
            g.Click += Grid_Click;
            g.KeyDown += Grid_KeyDown;
            g.GotFocus += Grid_GotFocus;
            g.HandleCreated += Grid_HandleCreated;
            GridControl.Footer.Paint += Footer_Paint;
            GridControl.FindBox.TextChanged += FindBox_TextChanged;
            g.RowPostPaint += Grid_RowPostPaint;
            g.SelectionChanged += Grid_SelectionChanged;
        }

        private void Unhook()
        {
            if (!hooked || GridControl == null)
            {
                hooked = false;
                return;
            }
            hooked = false;
            DataGridView g = Grid;
            g.CellValueNeeded -= Grid_CellValueNeeded;
            g.CellValuePushed -= Grid_CellValuePushed;
            g.CellFormatting -= Grid_CellFormatting;
            g.CellPainting -= Grid_CellPainting;
            g.RowPrePaint -= Grid_RowPrePaint;
            g.CurrentCellChanged -= Grid_CurrentCellChanged;
            g.CellBeginEdit -= Grid_CellBeginEdit;
            g.CellEndEdit -= Grid_CellEndEdit;
            g.CellValidating -= Grid_CellValidating;
            g.CurrentCellDirtyStateChanged -= Grid_CurrentCellDirtyStateChanged;
            g.EditingControlShowing -= Grid_EditingControlShowing;
            g.DataError -= Grid_DataError;
            GridControl.Grid.CanLeaveRow = null;
            g.RowValidated -= Grid_RowValidated;
            g.Leave -= Grid_Leave;
            GridControl.VisibleChanged -= Grid_Leave;
            g.CellMouseClick -= Grid_CellMouseClick;
            g.CellClick -= Grid_CellClick;
            g.ColumnHeaderMouseClick -= Grid_ColumnHeaderMouseClick;
            g.ColumnWidthChanged -= Grid_ColumnWidthChanged;
            g.Scroll -= Grid_Scroll;
            g.MouseDown -= Grid_MouseDown;
            g.MouseUp -= Grid_MouseUp;
            g.MouseMove -= Grid_MouseMove;
            g.MouseLeave -= Grid_MouseLeave;
            g.MouseDoubleClick -= Grid_MouseDoubleClick;
            g.Click -= Grid_Click;
            g.KeyDown -= Grid_KeyDown;
            g.GotFocus -= Grid_GotFocus;
            g.HandleCreated -= Grid_HandleCreated;
            g.DragOver -= Grid_BehaviorDragOver;
            g.DragDrop -= Grid_BehaviorDragDrop;
            GridControl.Footer.Paint -= Footer_Paint;
            GridControl.FindBox.TextChanged -= FindBox_TextChanged;
            g.RowPostPaint -= Grid_RowPostPaint;
            g.SelectionChanged -= Grid_SelectionChanged;
            suppress++;
            ClearRows(g);
            g.Columns.Clear();
            suppress--;
        }

        // Mono's grid moves its current cell to a row beside each row that goes, and scrolls to it,
        // which throws ArgumentOutOfRangeException while the grid shows no row (a screen behind
        // another); the rows go with no current cell.
        private static void ClearRows(DataGridView g)
        {
            g.CurrentCell = null;
            g.RowCount = 0;
        }

        // Columns --------------------------------------------------------------------------------------

        internal void OnColumnsChanged()
        {
            ClearFieldCache();
            if (!IsAttached || IsLocked)
            {
                return;
            }
            DataGridView g = Grid;
            suppress++;
            try
            {
                if (g.IsCurrentCellInEditMode)
                {
                    g.CancelEdit();
                    g.EndEdit();
                }
                ClearRows(g);
                g.Columns.Clear();
                ApplyViewOptions(g);
                g.MultiSelect = MultiSelectOn;
                GridControl.FindPanel.Visible = OptionsFind.AllowFindPanel && OptionsFind.AlwaysVisible;
                if (!string.IsNullOrEmpty(PreviewField))
                {
                    g.RowTemplate.Height += PreviewHeight;
                }
                foreach (GridColumn c in OrderedVisible())
                {
                    if (!ShowGroupedColumnsOn && GetGroupIndex(c) >= 0)
                    {
                        continue;
                    }
                    g.Columns.Add(CreateGridColumn(c));
                }
                ShowSortGlyphs();
                if (g.Columns.Count > 0)
                {
                    g.RowCount = display.Count + (ShowsNewItemRow ? 1 : 0);
                }
            }
            finally
            {
                suppress--;
            }
            ApplyFocusToGrid();
            GridControl.Footer.Visible = ShowFooterOn;
            GridControl.Footer.Invalidate();
            Layout?.Invoke(this, EventArgs.Empty);
        }

        private DataGridViewColumn CreateGridColumn(GridColumn c)
        {
            DataGridViewColumn dc;
            RepositoryItem editor = c.ColumnEdit;
            Type type = GetColumnType(c);
            if (editor is RepositoryItemCheckEdit || (editor == null && (type == typeof(bool) || type == typeof(bool?))))
            {
                dc = new DataGridViewCheckBoxColumn { ThreeState = false, FlatStyle = FlatStyle.Flat };
            }
            else
            {
                dc = new DataGridViewTextBoxColumn();
            }
            dc.Name = string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name;
            dc.HeaderText = c.OptionsColumn.ShowCaption ? c.GetCaption() : "";
            dc.Tag = c;
            dc.MinimumWidth = Math.Max(2, Math.Min(c.MinWidth, c.Width));
            dc.Width = Math.Max(dc.MinimumWidth, c.Width);
            if (ColumnAutoWidthOn && !c.OptionsColumn.FixedWidth)
            {
                // The columns share the grid's width in proportion to their widths.
                dc.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dc.FillWeight = Math.Max(1, c.Width);
            }
            dc.SortMode = DataGridViewColumnSortMode.Programmatic;
            dc.Resizable = c.OptionsColumn.AllowSize && !c.OptionsColumn.FixedWidth ? DataGridViewTriState.True : DataGridViewTriState.False;
            dc.ReadOnly = !CanEdit(c, editor) || CellButtonEditor(editor)?.TextEditStyle == TextEditStyles.HideTextEditor;
            DataGridViewContentAlignment header = ToAlignment(c.AppearanceHeader, DataGridViewContentAlignment.MiddleLeft);
            dc.HeaderCell.Style.Alignment = header;
            if (c.AppearanceHeader.Options.UseFont)
            {
                dc.HeaderCell.Style.Font = c.AppearanceHeader.Font;
            }
            return dc;
        }

        internal bool CanEdit(GridColumn c, RepositoryItem editor)
        {
            return AllowEditing && c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly && !IsFieldReadOnly(c) && (editor == null || !editor.ReadOnly);
        }

        internal static DataGridViewContentAlignment ToAlignment(AppearanceObject a, DataGridViewContentAlignment fallback)
        {
            switch (a.TextOptions.HAlignment)
            {
                case HorzAlignment.Near: return DataGridViewContentAlignment.MiddleLeft;
                case HorzAlignment.Center: return DataGridViewContentAlignment.MiddleCenter;
                case HorzAlignment.Far: return DataGridViewContentAlignment.MiddleRight;
                default: return fallback;
            }
        }

        internal GridColumn ColumnAt(int gridColumnIndex)
        {
            DataGridView g = Grid;
            return g != null && gridColumnIndex >= 0 && gridColumnIndex < g.Columns.Count ? g.Columns[gridColumnIndex].Tag as GridColumn : null;
        }

        internal int GridColumnIndex(GridColumn column)
        {
            DataGridView g = Grid;
            if (g == null)
            {
                return -1;
            }
            for (int i = 0; i < g.Columns.Count; i++)
            {
                if (g.Columns[i].Tag == column)
                {
                    return i;
                }
            }
            return -1;
        }

        internal void OnColumnWidthChanged(GridColumn column)
        {
            int i = IsAttached ? GridColumnIndex(column) : -1;
            if (i >= 0)
            {
                DataGridViewColumn dc = Grid.Columns[i];
                dc.MinimumWidth = Math.Max(2, Math.Min(column.MinWidth, column.Width));
                if (dc.AutoSizeMode == DataGridViewAutoSizeColumnMode.Fill)
                {
                    dc.FillWeight = Math.Max(1, column.Width);
                }
                else
                {
                    dc.Width = Math.Max(dc.MinimumWidth, column.Width);
                }
            }
        }

        internal void BestFitColumn(GridColumn column)
        {
            int i = IsAttached ? GridColumnIndex(column) : -1;
            if (i >= 0 && Grid.Columns[i].AutoSizeMode != DataGridViewAutoSizeColumnMode.Fill)
            {
                Grid.AutoResizeColumn(i, DataGridViewAutoSizeColumnMode.AllCells);
                column.Width = Grid.Columns[i].Width;
            }
        }

        public void BestFitColumns()
        {
            foreach (GridColumn c in OrderedVisible())
            {
                BestFitColumn(c);
            }
        }

        private void ShowSortGlyphs()
        {
            foreach (DataGridViewColumn dc in Grid.Columns)
            {
                GridColumnSortInfo info = SortInfo.Find(dc.Tag as GridColumn);
                dc.HeaderCell.SortGlyphDirection = info == null ? SortOrder.None : info.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.Ascending;
            }
        }

        // Rows -----------------------------------------------------------------------------------------

        private void ShowRows(object focusedRow, int focusedBefore)
        {
            if (IsAttached)
            {
                DataGridView g = Grid;
                suppress++;
                try
                {
                    if (g.IsCurrentCellInEditMode)
                    {
                        g.CancelEdit();
                        g.EndEdit();
                    }
                    ClearRows(g);
                    if (g.Columns.Count > 0)
                    {
                        g.RowCount = display.Count + (ShowsNewItemRow ? 1 : 0);
                    }
                }
                finally
                {
                    suppress--;
                }
                GridControl.Footer.Invalidate();
            }
            int focus = GridControl.InvalidRowHandle;
            if (focusedRow != null)
            {
                focus = FindHandleOfRow(focusedRow);
            }
            if (focus == GridControl.InvalidRowHandle && display.Contains(focusedBefore))
            {
                focus = focusedBefore;
            }
            if (focus == GridControl.InvalidRowHandle && manager != null && manager.Count > 0 && manager.Position >= 0)
            {
                focus = dataRows.IndexOf(manager.Position);
                if (focus < 0)
                {
                    focus = GridControl.InvalidRowHandle;
                }
            }
            if (focus == GridControl.InvalidRowHandle && display.Count > 0)
            {
                focus = display[0];
            }
            SetFocus(focus, true);
        }

        private int FindHandleOfRow(object row)
        {
            for (int h = 0; h < dataRows.Count; h++)
            {
                if (ReferenceEquals(list[dataRows[h]], row) || Equals(list[dataRows[h]], row))
                {
                    return h;
                }
            }
            return GridControl.InvalidRowHandle;
        }

        internal void OnRowChanged(int rowHandle)
        {
            if (!IsAttached)
            {
                return;
            }
            int vi = display.IndexOf(rowHandle);
            if (vi >= 0 && vi < Grid.RowCount)
            {
                Grid.InvalidateRow(vi);
            }
            GridControl.Footer.Invalidate();
        }

        public void RefreshRow(int rowHandle)
        {
            OnRowChanged(rowHandle);
        }

        public void InvalidateRow(int rowHandle)
        {
            OnRowChanged(rowHandle);
        }

        public override void Invalidate()
        {
            if (IsAttached)
            {
                Grid.Invalidate();
                GridControl.Footer.Invalidate();
            }
        }

        // Focus and selection ---------------------------------------------------------------------------

        public int FocusedRowHandle
        {
            get { return lastFocusedHandle; }
            set
            {
                if (IsDataRow(value))
                {
                    ExpandParents(value);
                }
                if (!IsValidRowHandle(value))
                {
                    return;
                }
                SetFocus(value, false);
            }
        }

        public GridColumn FocusedColumn
        {
            get
            {
                DataGridViewCell c = IsAttached ? Grid.CurrentCell : null;
                return c != null ? ColumnAt(c.ColumnIndex) : OrderedVisible().FirstOrDefault();
            }
            set
            {
                int i = value != null && IsAttached ? GridColumnIndex(value) : -1;
                DataGridViewCell c = Grid?.CurrentCell;
                if (i >= 0 && c != null && c.ColumnIndex != i)
                {
                    Grid.CurrentCell = Grid[i, c.RowIndex];
                }
            }
        }

        private void SetFocus(int handle, bool afterReload)
        {
            int previous = lastFocusedHandle;
            object previousRow = lastFocusedRow;
            if (previous != handle && !afterReload)
            {
                // The row being left is posted (Mono's grid raises no RowValidated on a move).
                RaiseRowUpdated(previous);
            }
            lastFocusedHandle = handle;
            lastFocusedRow = GetRow(handle);
            ApplyFocusToGrid();
            if (previous != handle || (afterReload && !ReferenceEquals(previousRow, lastFocusedRow)))
            {
                SyncPosition();
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, handle));
            }
        }

        private void ApplyFocusToGrid()
        {
            if (!IsAttached)
            {
                return;
            }
            DataGridView g = Grid;
            int vi = display.IndexOf(lastFocusedHandle);
            if (vi < 0 || vi >= g.RowCount || g.Columns.Count == 0)
            {
                return;
            }
            DataGridViewCell current = g.CurrentCell;
            if (current != null && current.RowIndex == vi)
            {
                return;
            }
            int col = current != null ? current.ColumnIndex : 0;
            suppress++;
            try
            {
                // A grid with no room for a row (a screen behind another) is given no current cell, only the row selected:
                // Mono's grid would scroll past its rows to show it, and keep that scroll once the grid is shown again.
                bool room = g.ClientSize.Height > (g.ColumnHeadersVisible ? g.ColumnHeadersHeight : 0);
                if (!room)
                {
                    g.CurrentCell = null;
                }
                // The row is selected first: Mono's grid moves its current cell, then throws before it selects.
                if (!MultiSelectOn)
                {
                    g.ClearSelection();
                    g.Rows[vi].Selected = true;
                }
                if (room)
                {
                    g.CurrentCell = g[col, vi];
                }
            }
            // Mono's grid also throws ArgumentOutOfRangeException when it scrolls to a row while it shows none (a screen behind another).
            catch (Exception ex) when (ex is InvalidOperationException || ex is ArgumentOutOfRangeException)
            {
            }
            finally
            {
                suppress--;
            }
        }

        private void SyncPosition()
        {
            if (manager == null || !IsDataRow(lastFocusedHandle))
            {
                return;
            }
            int li = dataRows[lastFocusedHandle];
            // While a BindingSource takes a new list its manager still holds the old position,
            // which Mono cannot leave (it ends the edit of a row that is gone); it takes a valid
            // one once the list is in, and the focus follows it.
            if (li < manager.Count && manager.Position != li && manager.Position < manager.Count)
            {
                syncingPosition = true;
                try
                {
                    manager.Position = li;
                }
                finally
                {
                    syncingPosition = false;
                }
            }
        }

        public int TopRowIndex
        {
            get { return IsAttached && Grid.RowCount > 0 ? Math.Max(0, Grid.FirstDisplayedScrollingRowIndex) : 0; }
            set
            {
                if (IsAttached && Grid.RowCount > 0)
                {
                    ScrollTo(Math.Max(0, Math.Min(value, Grid.RowCount - 1)));
                }
            }
        }

        public void MakeRowVisible(int rowHandle)
        {
            MakeRowVisible(rowHandle, false);
        }

        /// <summary>
        /// The invalidate argument is ignored in this stub; DevExpress redraws the view after
        /// scrolling when it is true.
        /// </summary>
        public void MakeRowVisible(int rowHandle, bool invalidate)
        {
            ExpandParents(rowHandle);
            int vi = display.IndexOf(rowHandle);
            if (IsAttached && vi >= 0 && vi < Grid.RowCount && !Grid.Rows[vi].Displayed)
            {
                ScrollTo(vi);
            }
        }

        private void ScrollTo(int visibleIndex)
        {
            try
            {
                Grid.FirstDisplayedScrollingRowIndex = visibleIndex;
            }
            catch (InvalidOperationException)
            {
                // The grid cannot scroll before it is shown; the row stays where it is.
            }
        }

        public int[] GetSelectedRows()
        {
            if (!IsAttached)
            {
                return IsValidRowHandle(lastFocusedHandle) ? new[] { lastFocusedHandle } : new int[0];
            }
            if (!MultiSelectOn)
            {
                return IsValidRowHandle(lastFocusedHandle) ? new[] { lastFocusedHandle } : new int[0];
            }
            return Grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).Select(HandleAt).Where(IsValidRowHandle).ToArray();
        }

        public void SelectRow(int rowHandle)
        {
            int vi = display.IndexOf(rowHandle);
            if (IsAttached && vi >= 0 && vi < Grid.RowCount)
            {
                if (!MultiSelectOn)
                {
                    Grid.ClearSelection();
                }
                Grid.Rows[vi].Selected = true;
            }
        }

        public void UnselectRow(int rowHandle)
        {
            int vi = display.IndexOf(rowHandle);
            if (IsAttached && vi >= 0 && vi < Grid.RowCount)
            {
                Grid.Rows[vi].Selected = false;
            }
        }

        public void SelectAll()
        {
            if (IsAttached && MultiSelectOn)
            {
                Grid.SelectAll();
            }
        }

        public void ClearSelection()
        {
            if (IsAttached)
            {
                Grid.ClearSelection();
            }
        }

        // Editing --------------------------------------------------------------------------------------

        public bool IsEditing
        {
            get { return IsAttached && (Grid.IsCurrentCellInEditMode || listEditor != null); }
        }

        public bool PostEditor()
        {
            if (!IsEditing)
            {
                return true;
            }
            // For a drop-down list editor this stub returns true even when ValidatingEditor
            // rejects the chosen value, unlike DevExpress, whose PostEditor returns false when the
            // value is not posted.
            if (listEditor != null)
            {
                PostListEditor();
                return true;
            }
            return Grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        public void CloseEditor()
        {
            CloseListEditor(true);
            if (IsEditing)
            {
                Grid.EndEdit();
            }
        }

        public void HideEditor()
        {
            CloseListEditor(false);
            if (IsEditing)
            {
                Grid.CancelEdit();
                Grid.EndEdit();
            }
        }

        public void ShowEditor()
        {
            if (IsAttached && Grid.CurrentCell != null)
            {
                Grid.BeginEdit(true);
            }
        }

        public bool UpdateCurrentRow()
        {
            CloseEditor();
            if (IsEditing)
            {
                return false;
            }
            manager?.EndCurrentEdit();
            RaiseRowUpdated(lastFocusedHandle);
            return true;
        }

        private void RaiseRowUpdated(int rowHandle)
        {
            if (editedRows.Remove(rowHandle) && IsDataRow(rowHandle))
            {
                RowUpdated?.Invoke(this, new RowObjectEventArgs(rowHandle, GetRow(rowHandle)));
            }
        }

        // The editor a cell uses: the column's, or the one CustomRowCellEdit gives for that row.
        internal RepositoryItem GetCellEditor(int rowHandle, GridColumn column, bool forEditing = false)
        {
            RepositoryItem editor = column.ColumnEdit;
            if (CustomRowCellEdit != null)
            {
                var e = new CustomRowCellEditEventArgs(rowHandle, column, editor);
                CustomRowCellEdit(this, e);
                editor = e.RepositoryItem;
            }
            if (forEditing && CustomRowCellEditForEditing != null)
            {
                var e = new CustomRowCellEditEventArgs(rowHandle, column, editor);
                CustomRowCellEditForEditing(this, e);
                editor = e.RepositoryItem;
            }
            return editor;
        }

        // The values and texts a list editor offers (a lookup's data source, a combo box's items); null for others.
        internal static List<LookupEntry> LookupEntries(RepositoryItem editor)
        {
            if (editor == null)
            {
                return null;
            }
            Type t = editor.GetType();
            System.Reflection.PropertyInfo dsProp = t.GetProperty("DataSource");
            if (dsProp != null)
            {
                var entries = new List<LookupEntry>();
                object ds = dsProp.GetValue(editor);
                string vm = t.GetProperty("ValueMember")?.GetValue(editor) as string;
                string dm = t.GetProperty("DisplayMember")?.GetValue(editor) as string;
                IList items = ds == null ? null : ListBindingHelper.GetList(ds) as IList;
                if (items != null)
                {
                    foreach (object item in items)
                    {
                        object value = string.IsNullOrEmpty(vm) ? item : ReadMember(item, vm);
                        string text = string.IsNullOrEmpty(dm) ? Convert.ToString(item) : Convert.ToString(ReadMember(item, dm));
                        entries.Add(new LookupEntry(value, text));
                    }
                }
                return entries;
            }
            System.Reflection.PropertyInfo itemsProp = t.GetProperty("Items");
            if (itemsProp != null && typeof(IEnumerable).IsAssignableFrom(itemsProp.PropertyType))
            {
                var entries = new List<LookupEntry>();
                var items = itemsProp.GetValue(editor) as IEnumerable;
                if (items != null)
                {
                    foreach (object item in items)
                    {
                        if (item == null)
                        {
                            continue;
                        }
                        System.Reflection.PropertyInfo valueProp = item.GetType().GetProperty("Value");
                        System.Reflection.PropertyInfo textProp = item.GetType().GetProperty("Description");
                        entries.Add(valueProp != null ? new LookupEntry(valueProp.GetValue(item), Convert.ToString(textProp != null ? textProp.GetValue(item) : valueProp.GetValue(item))) : new LookupEntry(item, Convert.ToString(item)));
                    }
                }
                return entries;
            }
            return null;
        }

        private static object ReadMember(object item, string member)
        {
            if (item == null)
            {
                return null;
            }
            PropertyDescriptor pd = TypeDescriptor.GetProperties(item).Find(member, true);
            object v = pd?.GetValue(item);
            return v is DBNull ? null : v;
        }

        // Grid events ----------------------------------------------------------------------------------

        private int HandleAt(int visibleIndex)
        {
            return GetRowHandleByVisibleIndex(visibleIndex);
        }

        private void Grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            int h = HandleAt(e.RowIndex);
            GridColumn c = ColumnAt(e.ColumnIndex);
            if (c == null || !IsDataRow(h))
            {
                e.Value = null;
                return;
            }
            object v = GetRowCellValue(h, c);
            if (Grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                // This stub ticks a check cell for any value other than null, DBNull, 0, empty
                // text or false, and reads no ValueChecked or ValueUnchecked of a
                // RepositoryItemCheckEdit, which DevExpress compares the value against.
                e.Value = v is bool ? v : v != null && !(v is DBNull) && !Equals(v, 0) && !Equals(v, "") && !Equals(v, false);
            }
            else
            {
                e.Value = v;
            }
        }

        private void Grid_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            int h = HandleAt(e.RowIndex);
            GridColumn c = ColumnAt(e.ColumnIndex);
            if (c == null || !IsDataRow(h))
            {
                return;
            }
            if (skipPush)
            {
                skipPush = false;
                return;
            }
            object value = pendingValue;
            bool changed = true;
            string error;
            if (!hasPending && (!TakeTypedValue(e.Value, e.ColumnIndex, e.RowIndex, c, out value, out changed, out error) || !changed))
            {
                return;
            }
            hasPending = false;
            editStartText = Convert.ToString(e.Value);
            editedRows.Add(h);
            SetRowCellValue(h, c, value);
        }

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            int h = HandleAt(e.RowIndex);
            GridColumn c = ColumnAt(e.ColumnIndex);
            if (c == null || !IsDataRow(h))
            {
                return;
            }
            if (editingCell.X == e.ColumnIndex && editingCell.Y == e.RowIndex && !(Grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn))
            {
                // The editor shows the value itself, not its display format.
                object raw = GetRowCellValue(h, c);
                e.Value = raw is DateTime ? ((DateTime)raw).ToString(((DateTime)raw).TimeOfDay == TimeSpan.Zero ? "d" : "g", CultureInfo.CurrentCulture) : Convert.ToString(raw, CultureInfo.CurrentCulture);
                e.FormattingApplied = true;
            }
            else if (!(Grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn))
            {
                e.Value = FormatValue(c, GetCellEditor(h, c), GetRowCellValue(h, c), dataRows[h]);
                e.FormattingApplied = true;
            }
            StyleCell(h, e.RowIndex, c, e.CellStyle);
        }

        // Appearance: the view's row look, the column's cell look, then RowStyle and RowCellStyle.
        internal void StyleCell(int h, int visibleIndex, GridColumn c, DataGridViewCellStyle style)
        {
            var app = new AppearanceObject();
            ApplyRowAppearance(h, visibleIndex, app);
            Merge(app, c.AppearanceCell);
            bool highPriority = false;
            if (RowStyle != null)
            {
                var rs = new RowStyleEventArgs(h, app);
                RowStyle(this, rs);
                highPriority = rs.HighPriority;
            }
            object value = GetRowCellValue(h, c);
            RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(h, c, value, app));
            if (app.Options.UseBackColor && !app.BackColor.IsEmpty)
            {
                style.BackColor = app.BackColor;
            }
            if (app.Options.UseForeColor && !app.ForeColor.IsEmpty)
            {
                style.ForeColor = app.ForeColor;
            }
            if (app.Options.UseFont)
            {
                style.Font = app.Font;
            }
            if (!string.IsNullOrEmpty(PreviewField))
            {
                style.Padding = new Padding(0, 0, 0, PreviewHeight);
            }
            Type type = GetColumnType(c);
            bool number = type != typeof(string) && type != typeof(object) && (Nullable.GetUnderlyingType(type) ?? type).IsPrimitive || type == typeof(decimal) || type == typeof(decimal?);
            style.Alignment = ToAlignment(app, number && c.ColumnEdit == null ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft);
            AppearanceObject focused = FocusedRowAppearance;
            if (highPriority || !FocusedRowAppearanceOn)
            {
                style.SelectionBackColor = style.BackColor.IsEmpty ? SystemColors.Window : style.BackColor;
                style.SelectionForeColor = style.ForeColor.IsEmpty ? SystemColors.WindowText : style.ForeColor;
            }
            else if (focused != null)
            {
                if (focused.Options.UseBackColor && !focused.BackColor.IsEmpty)
                {
                    style.SelectionBackColor = focused.BackColor;
                }
                if (focused.Options.UseForeColor && !focused.ForeColor.IsEmpty)
                {
                    style.SelectionForeColor = focused.ForeColor;
                }
                else if (focused.Options.UseBackColor && !focused.BackColor.IsEmpty)
                {
                    // An appearance that names only its own back colour keeps the cell's text colour.
                    style.SelectionForeColor = style.ForeColor.IsEmpty ? SystemColors.WindowText : style.ForeColor;
                }
            }
        }

        internal static void Merge(AppearanceObject target, AppearanceObject source)
        {
            if (source == null)
            {
                return;
            }
            if (source.Options.UseBackColor && !source.BackColor.IsEmpty)
            {
                target.BackColor = source.BackColor;
            }
            if (source.Options.UseForeColor && !source.ForeColor.IsEmpty)
            {
                target.ForeColor = source.ForeColor;
            }
            if (source.Options.UseFont)
            {
                target.Font = source.Font;
            }
            if (source.Options.UseTextOptions || source.TextOptions.HAlignment != HorzAlignment.Default)
            {
                target.TextOptions.HAlignment = source.TextOptions.HAlignment;
                target.Options.UseTextOptions = true;
            }
        }

        private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            int h = HandleAt(e.RowIndex);
            GridColumn c = ColumnAt(e.ColumnIndex);
            if (c == null || !IsDataRow(h))
            {
                return;
            }
            var radioEditor = GetCellEditor(h, c) as RepositoryItemRadioGroup;
            if (radioEditor != null)
            {
                PaintRadioCell(e, radioEditor);
                return;
            }
            RepositoryItemButtonEdit buttonEditor = CellButtonEditor(GetCellEditor(h, c));
            if (CustomDrawCell == null)
            {
                if (buttonEditor != null)
                {
                    PaintButtonCell(e, buttonEditor);
                }
                return;
            }
            var app = new AppearanceObject();
            app.BackColor = e.CellStyle.BackColor;
            app.ForeColor = e.CellStyle.ForeColor;
            app.Font = e.CellStyle.Font;
            Color back = app.BackColor, fore = app.ForeColor;
            Font font = app.Font;
            string text = Convert.ToString(e.FormattedValue);
            using (var cache = new GraphicsCache(e.Graphics))
            {
                var args = new RowCellCustomDrawEventArgs(cache, e.CellBounds, app, h, c, e.Value, text);
                CustomDrawCell(this, args);
                if (args.Handled)
                {
                    e.Handled = true;
                    return;
                }
                bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
                if (app.BackColor != back && !selected)
                {
                    e.CellStyle.BackColor = app.BackColor;
                }
                if (app.ForeColor != fore)
                {
                    e.CellStyle.ForeColor = app.ForeColor;
                }
                if (!Equals(app.Font, font))
                {
                    e.CellStyle.Font = app.Font;
                }
                if (buttonEditor != null && PaintButtonCell(e, buttonEditor))
                {
                    return;
                }
                if (args.DisplayText != text && !(Grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn))
                {
                    e.PaintBackground(e.ClipBounds, selected);
                    Rectangle r = e.CellBounds;
                    r.Inflate(-2, 0);
                    TextRenderer.DrawText(e.Graphics, args.DisplayText ?? "", e.CellStyle.Font, r, selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor,
                        TextFlags(e.CellStyle.Alignment));
                    e.Handled = true;
                }
            }
        }

        // A radio group cell is drawn as its radio items side by side, the one holding the cell's value checked.
        private static void PaintRadioCell(DataGridViewCellPaintingEventArgs e, RepositoryItemRadioGroup radio)
        {
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            e.PaintBackground(e.ClipBounds, selected);
            int count = radio.Items.Count, chosen = radio.Items.GetItemIndexByValue(e.Value);
            for (int i = 0; i < count; i++)
            {
                var part = new Rectangle(e.CellBounds.X + i * e.CellBounds.Width / count, e.CellBounds.Y, e.CellBounds.Width / count, e.CellBounds.Height);
                int size = Math.Max(0, Math.Min(13, part.Height - 4));
                string text = radio.Items[i].Description;
                int x = string.IsNullOrEmpty(text) ? part.X + (part.Width - size) / 2 : part.X + 4;
                ControlPaint.DrawRadioButton(e.Graphics, x, part.Y + (part.Height - size) / 2, size, size, i == chosen ? ButtonState.Checked : ButtonState.Normal);
                if (!string.IsNullOrEmpty(text))
                {
                    var r = new Rectangle(x + size + 4, part.Y, Math.Max(0, part.Right - x - size - 4), part.Height);
                    TextRenderer.DrawText(e.Graphics, text, e.CellStyle.Font, r, selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor, TextFlags(DataGridViewContentAlignment.MiddleLeft));
                }
            }
            e.Handled = true;
        }

        private static TextFormatFlags TextFlags(DataGridViewContentAlignment a)
        {
            TextFormatFlags f = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            if (a == DataGridViewContentAlignment.MiddleRight || a == DataGridViewContentAlignment.TopRight || a == DataGridViewContentAlignment.BottomRight)
            {
                f |= TextFormatFlags.Right;
            }
            else if (a == DataGridViewContentAlignment.MiddleCenter || a == DataGridViewContentAlignment.TopCenter || a == DataGridViewContentAlignment.BottomCenter)
            {
                f |= TextFormatFlags.HorizontalCenter;
            }
            return f;
        }

        // A group row is drawn across the whole row: an expand mark, then its text.
        private void Grid_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            int h = HandleAt(e.RowIndex);
            if (IsNewItemRow(h))
            {
                e.PaintCells(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.SelectionBackground);
                Rectangle hint = e.RowBounds;
                hint.X += Grid.RowHeadersVisible ? Grid.RowHeadersWidth + 4 : 4;
                TextRenderer.DrawText(e.Graphics, "Click here to add a new row", Grid.Font, hint, SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
                e.Handled = true;
                return;
            }
            GroupRow g = GetGroup(h);
            if (g == null)
            {
                return;
            }
            e.Handled = true;
            Rectangle bounds = e.RowBounds;
            bounds.Width = Math.Min(bounds.Width, Grid.ClientSize.Width);
            var info = new GridGroupRowInfo(h, g.Column, g.Level, GetGroupText(g, GroupSummaryItems, GroupFormatText),
                FormatValue(g.Column, g.Column.ColumnEdit, g.Value, GridControl.InvalidRowHandle), bounds);
            using (var cache = new GraphicsCache(e.Graphics))
            {
                var args = new RowObjectCustomDrawEventArgs(cache, bounds, h, info);
                CustomDrawGroupRow?.Invoke(this, args);
                if (args.Handled)
                {
                    return;
                }
                bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
                AppearanceObject look = GroupRowAppearance;
                Color back = selected ? SystemColors.Highlight : look != null && look.Options.UseBackColor && !look.BackColor.IsEmpty ? look.BackColor : SystemColors.ControlLight;
                Color fore = selected ? SystemColors.HighlightText : look != null && look.Options.UseForeColor && !look.ForeColor.IsEmpty ? look.ForeColor : SystemColors.ControlText;
                Font font = look != null && look.Options.UseFont ? look.Font : Grid.Font;
                e.Graphics.FillRectangle(cache.GetSolidBrush(back), bounds);
                e.Graphics.DrawLine(cache.GetPen(SystemColors.ControlDark), bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
                var text = new Rectangle(bounds.Left + 4 + g.Level * 16, bounds.Top, Math.Max(0, bounds.Width - 4 - g.Level * 16), bounds.Height);
                TextRenderer.DrawText(e.Graphics, (g.Expanded ? "\u25BC " : "\u25B6 ") + info.GroupText, font, text, fore,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
        }

        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            if (suppress > 0)
            {
                return;
            }
            DataGridViewCell c = Grid.CurrentCell;
            int h = c != null ? HandleAt(c.RowIndex) : GridControl.InvalidRowHandle;
            if (h != lastFocusedHandle)
            {
                SetFocus(h, false);
            }
        }

        private void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int h = HandleAt(e.RowIndex);
            GridColumn c = ColumnAt(e.ColumnIndex);
            if (c != null && IsNewItemRow(h))
            {
                // Typing in the new item row makes the record, then edits its cell; a click starts the edit
                // twice (its press and the click), and the record is made once.
                e.Cancel = true;
                int col = e.ColumnIndex;
                if (Grid.IsHandleCreated && !newRowPending)
                {
                    newRowPending = true;
                    Grid.BeginInvoke(new Action(() => { newRowPending = false; AddNewRow(col); }));
                }
                return;
            }
            RepositoryItemButtonEdit buttonEditor;
            if (c == null || !IsDataRow(h) || Control.MouseButtons == MouseButtons.Left
                && CellButtonAt(e.ColumnIndex, e.RowIndex, Grid.PointToClient(Control.MousePosition), out buttonEditor) != null)
            {
                // A press on one of the cell's buttons clicks that button and leaves the cell's editor shut.
                e.Cancel = true;
                return;
            }
            RepositoryItem editor = GetCellEditor(h, c, true);
            if (!CanEdit(c, editor))
            {
                e.Cancel = true;
                return;
            }
            if (ShowingEditor != null)
            {
                var args = new CancelEventArgs();
                ShowingEditor(this, args);
                if (args.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }
            if (editor is RepositoryItemRadioGroup)
            {
                // A radio group cell takes the value of the radio item clicked (Grid_CellMouseClick) and opens no editor.
                e.Cancel = true;
                return;
            }
            hasPending = false;
            editingCell = new Point(e.ColumnIndex, e.RowIndex);
            editStartText = Convert.ToString(Grid[e.ColumnIndex, e.RowIndex].FormattedValue);
            List<LookupEntry> entries = LookupEntries(editor);
            if (entries != null)
            {
                // A lookup or combo box cell is edited in a drop-down list laid over the cell.
                e.Cancel = true;
                int row = e.RowIndex, col = e.ColumnIndex;
                if (Grid.IsHandleCreated)
                {
                    Grid.BeginInvoke(new Action(() => ShowListEditor(row, col, h, c, entries)));
                }
                else
                {
                    ShowListEditor(row, col, h, c, entries);
                }
            }
        }

        private void AddNewRow(int columnIndex)
        {
            if (!ShowsNewItemRow)
            {
                return;
            }
            object row;
            if (manager != null)
            {
                manager.AddNew();
                row = manager.Position >= 0 && manager.Position < manager.Count ? manager.Current : null;
            }
            else
            {
                row = ((IBindingList)list).AddNew();
            }
            if (row == null)
            {
                return;
            }
            BuildRows();
            int h = FindHandleOfRow(row);
            if (h == GridControl.InvalidRowHandle)
            {
                return;
            }
            FocusedRowHandle = h;
            int vi = display.IndexOf(h);
            if (vi >= 0 && vi < Grid.RowCount && columnIndex < Grid.Columns.Count)
            {
                Grid.CurrentCell = Grid[columnIndex, vi];
                Grid.BeginEdit(true);
            }
        }

        private void ShowListEditor(int rowIndex, int columnIndex, int h, GridColumn c, List<LookupEntry> entries)
        {
            CloseListEditor(true);
            if (!IsAttached || rowIndex >= Grid.RowCount || columnIndex >= Grid.Columns.Count)
            {
                return;
            }
            var combo = new TypedList { DropDownStyle = ComboBoxStyle.DropDownList, Font = Grid.Font };
            combo.Items.AddRange(entries.ToArray());
            object current = GetRowCellValue(h, c);
            combo.SelectedIndex = entries.FindIndex(x => ValuesEqual(x.Value, current));
            combo.Bounds = Grid.GetCellDisplayRectangle(columnIndex, rowIndex, false);
            RepositoryItemButtonEdit buttons = CellButtonEditor(GetCellEditor(h, c));
            if (buttons != null)
            {
                // The list lies between the cell's own buttons, which stay to be clicked.
                combo.Bounds = CellTextBounds(CellButtons(buttons, combo.Bounds), combo.Bounds);
            }
            // A lookup cell's choice goes to an in-place LookUpEdit of the column's editor, which raises the editor's EditValueChanged.
            var inPlace = GetCellEditor(h, c) is RepositoryItemLookUpEdit lookUp ? new DevExpress.XtraEditors.LookUpEdit { Properties = lookUp } : null;
            combo.Disposed += (s, e) => inPlace?.Dispose();
            combo.SelectedIndexChanged += (s, e) =>
            {
                if (listEditor == combo)
                {
                    CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(h, c, (combo.SelectedItem as LookupEntry)?.Value));
                    if (inPlace != null)
                    {
                        inPlace.EditValue = (combo.SelectedItem as LookupEntry)?.Value;
                    }
                }
            };
            combo.SelectionChangeCommitted += (s, e) => PostListEditor();
            combo.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Escape)
                {
                    CloseListEditor(false);
                }
                else if (e.KeyCode == Keys.Enter)
                {
                    CloseListEditor(true);
                }
                GridControl?.RaiseEditorKeyUp(e);
            };
            combo.Leave += (s, e) => CloseListEditor(true);
            listEditor = combo;
            listEditorHandle = h;
            listEditorColumn = c;
            listEditorValue = current;
            Grid.Controls.Add(combo);
            combo.Focus();
        }

        private void PostListEditor()
        {
            ComboBox combo = listEditor;
            if (combo == null)
            {
                return;
            }
            object value = (combo.SelectedItem as LookupEntry)?.Value;
            if (combo.SelectedIndex < 0 || ValuesEqual(value, listEditorValue))
            {
                return;
            }
            if (ValidatingEditor != null)
            {
                var args = new BaseContainerValidateEditorEventArgs(value);
                ValidatingEditor(this, args);
                if (!args.Valid)
                {
                    // For a list editor this stub does not read the handler's ExceptionMode: the
                    // value is simply not posted, while DevExpress acts on ExceptionMode as it
                    // does for other editors.
                    var invalid = new InvalidValueExceptionEventArgs(args.ErrorText, value);
                    InvalidValueException?.Invoke(this, invalid);
                    return;
                }
                value = args.Value;
            }
            listEditorValue = value;
            editedRows.Add(listEditorHandle);
            SetRowCellValue(listEditorHandle, listEditorColumn, value);
        }

        private void CloseListEditor(bool post)
        {
            ComboBox combo = listEditor;
            if (combo == null)
            {
                return;
            }
            if (post)
            {
                PostListEditor();
            }
            listEditor = null;
            // The list's cell is no longer edited (the grid's own edit was cancelled, so no CellEndEdit
            // clears it): it shows its display text again.
            editingCell = new Point(-1, -1);
            combo.Parent?.Controls.Remove(combo);
            if (combo.IsHandleCreated)
            {
                combo.BeginInvoke(new Action(combo.Dispose));
            }
            else
            {
                combo.Dispose();
            }
            if (IsAttached && Grid.Visible)
            {
                Grid.Invalidate();
                Grid.Focus();
            }
            HiddenEditor?.Invoke(this, EventArgs.Empty);
        }

        private void Grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            hasPending = false;
            skipPush = false;
            editStartText = null;
            editingCell = new Point(-1, -1);
            if (e.RowIndex >= 0 && e.RowIndex < Grid.RowCount)
            {
                Grid.Rows[e.RowIndex].ErrorText = "";
            }
            HiddenEditor?.Invoke(this, EventArgs.Empty);
        }

        // A typed value is turned into the field's type and checked by ValidatingEditor before it reaches the row;
        // text left as it was when the editor opened changes nothing.
        private bool TakeTypedValue(object formatted, int columnIndex, int rowIndex, GridColumn c, out object value, out bool changed, out string error)
        {
            value = formatted;
            error = "";
            changed = editStartText == null || Convert.ToString(formatted) != editStartText;
            if (!changed)
            {
                return true;
            }
            if (!(Grid[columnIndex, rowIndex] is DataGridViewCheckBoxCell))
            {
                try
                {
                    value = ConvertValue(formatted, GetColumnType(c), false);
                }
                catch (Exception)
                {
                    error = "Invalid value";
                    return false;
                }
            }
            if (ValidatingEditor != null)
            {
                var args = new BaseContainerValidateEditorEventArgs(value);
                ValidatingEditor(this, args);
                if (!args.Valid)
                {
                    error = args.ErrorText;
                    return false;
                }
                value = args.Value;
            }
            return true;
        }

        private void Grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (suppress > 0 || !Grid.IsCurrentCellInEditMode)
            {
                return;
            }
            int h = HandleAt(e.RowIndex);
            GridColumn c = ColumnAt(e.ColumnIndex);
            if (c == null || !IsDataRow(h))
            {
                return;
            }
            object value;
            bool changed;
            string error;
            if (TakeTypedValue(e.FormattedValue, e.ColumnIndex, e.RowIndex, c, out value, out changed, out error))
            {
                if (changed)
                {
                    pendingValue = value;
                    hasPending = true;
                }
                return;
            }
            var invalid = new InvalidValueExceptionEventArgs(error, value);
            InvalidValueException?.Invoke(this, invalid);
            switch (invalid.ExceptionMode)
            {
                case ExceptionMode.Ignore:
                    skipPush = true;
                    Grid.CancelEdit();
                    break;
                case ExceptionMode.NoAction:
                    e.Cancel = true;
                    break;
                case ExceptionMode.ThrowException:
                    throw new InvalidOperationException(invalid.ErrorText);
                default:
                    Grid.Rows[e.RowIndex].ErrorText = invalid.ErrorText;
                    e.Cancel = true;
                    break;
            }
        }

        private void Grid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridViewCell cell = Grid.CurrentCell;
            if (cell == null || !Grid.IsCurrentCellDirty)
            {
                return;
            }
            int h = HandleAt(cell.RowIndex);
            GridColumn c = ColumnAt(cell.ColumnIndex);
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(h, c, cell.EditedFormattedValue));
            if (cell is DataGridViewCheckBoxCell)
            {
                Grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void Grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control == null)
            {
                return;
            }
            e.Control.KeyUp -= EditingControl_KeyUp;
            e.Control.KeyUp += EditingControl_KeyUp;
            e.Control.KeyDown -= EditingControl_KeyDown;
            e.Control.KeyDown += EditingControl_KeyDown;
            e.Control.PreviewKeyDown -= EditingControl_PreviewKeyDown;
            e.Control.PreviewKeyDown += EditingControl_PreviewKeyDown;
        }

        private void EditingControl_KeyUp(object sender, KeyEventArgs e)
        {
            GridControl?.RaiseEditorKeyUp(e);
        }

        // A key pressed in a cell goes to the cell's editor (its column's ColumnEdit), as the
        // in-place editor raises it; Enter and Escape, which the DataGridView takes before its
        // editing control, go to it as they are pressed.
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            ColumnAt(Grid.CurrentCell?.ColumnIndex ?? -1)?.ColumnEdit?.RaiseKeyDown(sender, e);
        }

        private void EditingControl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
            {
                EditingControl_KeyDown(sender, new KeyEventArgs(e.KeyData));
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Mono's grid cancels the edit on Escape with no CellEndEdit: the cell shows its display text again.
                editingCell = new Point(-1, -1);
            }
        }

        private void Grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        // The user moves to another row (a press or a key): BeforeLeaveRow may keep the focused row.
        private bool Grid_CanLeaveRow()
        {
            if (suppress > 0 || BeforeLeaveRow == null)
            {
                return true;
            }
            var args = new RowAllowEventArgs(lastFocusedHandle, true);
            BeforeLeaveRow(this, args);
            return args.Allow;
        }

        private void Grid_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (suppress == 0)
            {
                RaiseRowUpdated(HandleAt(e.RowIndex));
            }
        }

        // A click outside the view, or its hiding (a layout's tab page left), posts its edited row, as
        // a move to another row does; Mono's DataGridView validates no row when it loses the focus,
        // and a hidden grid keeps it.
        private void Grid_Leave(object sender, EventArgs e)
        {
            if (suppress == 0 && editedRows.Contains(lastFocusedHandle))
            {
                UpdateCurrentRow();
            }
        }

        private Point CellPoint(int column, int row, int x, int y)
        {
            Rectangle r = column >= 0 ? Grid.GetCellDisplayRectangle(column, row, false) : Grid.GetRowDisplayRectangle(row, false);
            return new Point(r.X + x + Grid.Left, r.Y + y + Grid.Top);
        }

        private void Grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            int h = HandleAt(e.RowIndex);
            Point p = CellPoint(e.ColumnIndex, e.RowIndex, e.X, e.Y);
            var mouse = new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
            GroupRow g = GetGroup(h);
            // Here a single left click anywhere in a group row opens or closes the group, while
            // DevExpress does this on a click on the group's expand button or a double click on
            // the row.
            if (g != null && e.Button == MouseButtons.Left)
            {
                SetRowExpanded(h, !g.Expanded);
            }
            GridColumn c = ColumnAt(e.ColumnIndex);
            if (c != null && IsDataRow(h))
            {
                if (e.Button == MouseButtons.Left && e.ColumnIndex >= 0)
                {
                    Rectangle cell = Grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                    ClickCellButton(e.ColumnIndex, e.RowIndex, new Point(cell.X + e.X, cell.Y + e.Y));
                    var radio = GetCellEditor(h, c, true) as RepositoryItemRadioGroup;
                    if (radio != null && radio.Items.Count > 0 && CanEdit(c, radio))
                    {
                        editedRows.Add(h);
                        SetRowCellValue(h, c, radio.Items[Math.Min(radio.Items.Count - 1, e.X * radio.Items.Count / Math.Max(1, cell.Width))].Value);
                    }
                }
                RowCellClick?.Invoke(this, new RowCellClickEventArgs(mouse, h, c, GetRowCellValue(h, c)));
            }
            RowClick?.Invoke(this, new RowClickEventArgs(mouse, h));
        }

        // The check box selector field of a CheckBoxRowSelect view (OptionsSelection.CheckBoxSelectorField) follows
        // its rows' selection: true for a selected row, false for the others.
        private void Grid_SelectionChanged(object sender, EventArgs e)
        {
            var options = (this as DevExpress.XtraGrid.Views.Grid.GridView)?.OptionsSelection;
            if (options == null || options.MultiSelectMode != DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect || string.IsNullOrEmpty(options.CheckBoxSelectorField))
            {
                return;
            }
            var selected = GetSelectedRows();
            for (int h = 0; h < DataRowCount; h++)
            {
                object row = GetRow(h);
                FindProperty(row, options.CheckBoxSelectorField)?.SetValue(GetOwner(row, options.CheckBoxSelectorField), selected.Contains(h));
            }
        }

        private void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            RepositoryItemButtonEdit buttonEditor;
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && !Grid.Columns[e.ColumnIndex].ReadOnly && !Grid.IsCurrentCellInEditMode
                && CellButtonAt(e.ColumnIndex, e.RowIndex, Grid.PointToClient(Control.MousePosition), out buttonEditor) == null)
            {
                Grid.BeginEdit(true);
            }
        }

        /// <summary>
        /// A plain click here replaces every sorted column that is not grouped with this one, as in
        /// DevExpress, but Shift and Ctrl are not read: in DevExpress Shift adds the column to the
        /// existing sort and Ctrl clears its sort.
        /// </summary>
        private void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            GridColumn c = ColumnAt(e.ColumnIndex);
            if (e.Button != MouseButtons.Left || c == null || !AllowSortOn || c.OptionsColumn.AllowSort == DefaultBoolean.False)
            {
                return;
            }
            GridColumnSortInfo info = SortInfo.Find(c);
            ColumnSortOrder order = info != null && info.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            SortBy(c, order);
        }

        internal void SortBy(GridColumn c, ColumnSortOrder order)
        {
            var items = SortInfo.Take(GroupCount).Where(s => s.Column != c).ToList();
            int groups = items.Count;
            GridColumnSortInfo grouped = SortInfo.Take(GroupCount).FirstOrDefault(s => s.Column == c);
            if (grouped != null)
            {
                grouped.SortOrder = order;
                items.Insert(GetGroupIndex(c), grouped);
                groups++;
            }
            else if (order != ColumnSortOrder.None)
            {
                items.Add(new GridColumnSortInfo(c, order));
            }
            SortInfo.ClearAndAddRange(items.ToArray(), groups);
        }

        private void Grid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            var c = e.Column.Tag as GridColumn;
            if (c != null && suppress == 0 && e.Column.AutoSizeMode != DataGridViewAutoSizeColumnMode.Fill)
            {
                suppress++;
                c.Width = e.Column.Width;
                suppress--;
            }
            GridControl.Footer.Invalidate();
        }

        private void Grid_Scroll(object sender, ScrollEventArgs e)
        {
            CloseListEditor(true);
            GridControl.Footer.Invalidate();
        }

        private void Grid_MouseDown(object sender, MouseEventArgs e)
        {
            ArmDrag(e);
            DataGridView.HitTestInfo hit = Grid.HitTest(e.X, e.Y);
            // A right press, or a press on a row's indicator (which Mono's grid only selects), focuses the row.
            if (e.Button == MouseButtons.Right || hit.Type == DataGridViewHitTestType.RowHeader)
            {
                if (hit.RowIndex >= 0 && hit.RowIndex < Grid.RowCount && HandleAt(hit.RowIndex) != lastFocusedHandle)
                {
                    FocusedRowHandle = HandleAt(hit.RowIndex);
                }
            }
            MouseDown?.Invoke(this, DXMouseEventArgs.GetMouseArgs(GridControl.ToClient(e)));
        }

        private void Grid_MouseUp(object sender, MouseEventArgs e)
        {
            MouseEventArgs args = GridControl.ToClient(e);
            MouseUp?.Invoke(this, DXMouseEventArgs.GetMouseArgs(args));
            if (e.Button == MouseButtons.Right)
            {
                ShowPopupMenu(args.Location);
            }
        }

        private void Grid_MouseMove(object sender, MouseEventArgs e)
        {
            TryStartDrag(e);
            MouseMove?.Invoke(this, DXMouseEventArgs.GetMouseArgs(GridControl.ToClient(e)));
        }

        private void Grid_MouseLeave(object sender, EventArgs e)
        {
            MouseLeave?.Invoke(this, e);
        }

        private void Grid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DoubleClick?.Invoke(this, DXMouseEventArgs.GetMouseArgs(GridControl.ToClient(e)));
        }

        private void Grid_Click(object sender, EventArgs e)
        {
            Click?.Invoke(this, e);
        }

        private void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDown?.Invoke(this, e);
        }

        private void Grid_GotFocus(object sender, EventArgs e)
        {
            GotFocus?.Invoke(this, e);
        }

        private void Grid_HandleCreated(object sender, EventArgs e)
        {
            ApplyFocusToGrid();
            PrepareDragDrop();
        }

        // Menus ----------------------------------------------------------------------------------------

        private void ShowPopupMenu(Point point)
        {
            GridHitInfo hit = CalcHitInfo(point);
            GridMenuType type;
            GridViewMenu menu;
            if (hit.InColumnPanel && hit.Column != null)
            {
                type = GridMenuType.Column;
                menu = new GridViewColumnMenu(this as GridView, hit.Column);
            }
            else if (hit.InGroupRow)
            {
                type = GridMenuType.Group;
                menu = new GridViewMenu(this as GridView);
            }
            else if (hit.InRow)
            {
                type = GridMenuType.Row;
                menu = new GridViewMenu(this as GridView);
            }
            else
            {
                type = GridMenuType.User;
                menu = new GridViewMenu(this as GridView);
            }
            var args = new PopupMenuShowingEventArgs(type, menu, hit, point);
            PopupMenuShowing?.Invoke(this, args);
            if (args.Allow && args.Menu != null && args.Menu.Items.Count > 0)
            {
                args.Menu.ShowPopup(GridControl, point);
            }
        }

        // Hit test: the point is in the GridControl's coordinates.
        public GridHitInfo CalcHitInfo(Point point)
        {
            var info = new GridHitInfo(point);
            if (!IsAttached)
            {
                return info;
            }
            DataGridView g = Grid;
            DataGridView.HitTestInfo hit = g.HitTest(point.X - g.Left, point.Y - g.Top);
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell:
                    info.RowHandle = HandleAt(hit.RowIndex);
                    info.Column = ColumnAt(hit.ColumnIndex);
                    info.HitTest = IsGroupRow(info.RowHandle) ? GridHitTest.Row : GridHitTest.RowCell;
                    break;
                case DataGridViewHitTestType.RowHeader:
                    info.RowHandle = HandleAt(hit.RowIndex);
                    info.HitTest = GridHitTest.RowIndicator;
                    break;
                case DataGridViewHitTestType.ColumnHeader:
                    info.Column = ColumnAt(hit.ColumnIndex);
                    info.HitTest = GridHitTest.Column;
                    break;
                case DataGridViewHitTestType.TopLeftHeader:
                    info.HitTest = GridHitTest.ColumnPanel;
                    break;
                default:
                    info.HitTest = g.ClientRectangle.Contains(point.X - g.Left, point.Y - g.Top) ? GridHitTest.EmptyRow : GridHitTest.None;
                    break;
            }
            info.InGroupRowFlag = IsGroupRow(info.RowHandle);
            return info;
        }

        public GridHitInfo CalcHitInfo(int x, int y)
        {
            return CalcHitInfo(new Point(x, y));
        }

        public override BaseViewInfo GetViewInfo()
        {
            return new GridViewInfo(this as GridView ?? (BaseView)this, this);
        }

        internal Rectangle GetColumnHeaderBounds(GridColumn column)
        {
            int i = IsAttached ? GridColumnIndex(column) : -1;
            if (i < 0)
            {
                return Rectangle.Empty;
            }
            Rectangle r = Grid.GetCellDisplayRectangle(i, -1, false);
            r.Offset(Grid.Left, Grid.Top);
            return r;
        }

        internal Rectangle GetRowBounds(int rowHandle)
        {
            int vi = display.IndexOf(rowHandle);
            if (!IsAttached || vi < 0 || vi >= Grid.RowCount)
            {
                return Rectangle.Empty;
            }
            Rectangle r = Grid.GetRowDisplayRectangle(vi, false);
            r.Offset(Grid.Left, Grid.Top);
            return r;
        }

        public Rectangle ViewRect
        {
            get { return GridControl != null ? Grid.Bounds : Rectangle.Empty; }
        }

        // Preview and find panel ------------------------------------------------------------------------

        private int PreviewHeight
        {
            get { return Grid.Font.Height + 4; }
        }

        // The preview line: the PreviewFieldName text drawn under the row's cells.
        private void Grid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            string field = PreviewField;
            int h = HandleAt(e.RowIndex);
            if (string.IsNullOrEmpty(field) || !IsDataRow(h))
            {
                return;
            }
            string text = Convert.ToString(GetRowCellValue(h, field), CultureInfo.CurrentCulture);
            int left = e.RowBounds.Left + (Grid.RowHeadersVisible ? Grid.RowHeadersWidth : 0) + 8;
            var r = new Rectangle(left, e.RowBounds.Bottom - PreviewHeight - 1, Math.Max(0, e.RowBounds.Right - left), PreviewHeight);
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            TextRenderer.DrawText(e.Graphics, text, Grid.Font, r, selected ? SystemColors.HighlightText : Color.SteelBlue,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }

        private void FindBox_TextChanged(object sender, EventArgs e)
        {
            findText = GridControl.FindBox.Text.Trim();
            BuildRows();
            ColumnFilterChanged?.Invoke(this, EventArgs.Empty);
        }

        // Footer ---------------------------------------------------------------------------------------

        private void Footer_Paint(object sender, PaintEventArgs e)
        {
            if (!IsAttached)
            {
                return;
            }
            Panel footer = GridControl.Footer;
            using (var cache = new GraphicsCache(e.Graphics))
            {
                var args = new RowObjectCustomDrawEventArgs(cache, footer.ClientRectangle, GridControl.InvalidRowHandle, null);
                CustomDrawFooter?.Invoke(this, args);
                if (args.Handled)
                {
                    return;
                }
                AppearanceObject look = FooterAppearance;
                for (int i = 0; i < Grid.Columns.Count; i++)
                {
                    GridColumn c = ColumnAt(i);
                    if (c == null || c.Summary.Count == 0)
                    {
                        continue;
                    }
                    string text = string.Join("  ", c.Summary.Select(s => FormatSummary(s, Summarize(s, dataRows, c))));
                    Rectangle header = Grid.GetColumnDisplayRectangle(i, false);
                    if (header.Width <= 0)
                    {
                        continue;
                    }
                    var r = new Rectangle(header.X + Grid.Left + 2, 0, header.Width - 4, footer.Height);
                    DataGridViewContentAlignment a = look != null ? ToAlignment(look, DataGridViewContentAlignment.MiddleRight) : DataGridViewContentAlignment.MiddleRight;
                    TextRenderer.DrawText(e.Graphics, text, footer.Font, r, SystemColors.ControlText, TextFlags(a));
                }
            }
        }

        // Export ---------------------------------------------------------------------------------------

        internal void ExportToXlsx(string path)
        {
            var shown = OrderedVisible();
            var rows = new List<string[]>();
            rows.Add(shown.Select(c => c.GetCaption()).ToArray());
            for (int h = 0; h < dataRows.Count; h++)
            {
                rows.Add(shown.Select(c => GetRowCellDisplayText(h, c)).ToArray());
            }
            XlsxWriter.Write(path, rows);
        }
    }

    // A list editor's choice: the value stored in the row and the text shown.
    internal sealed class LookupEntry
    {
        public LookupEntry(object value, string text)
        {
            Value = value;
            Text = text ?? "";
        }

        public object Value { get; }
        public string Text { get; }

        public override string ToString()
        {
            return Text;
        }
    }

    // The list laid over a lookup cell: the text typed into it picks the entry it names in full, as a lookup's typed
    // text does (LookUpEditBase.ParseText), and no other entry (Mono's own list picks the next one that begins with
    // the key typed).
    internal sealed class TypedList : ComboBox
    {
        private string typed = "";

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar))
            {
                base.OnKeyPress(e);
                return;
            }
            typed += e.KeyChar;
            SelectedIndex = FindStringExact(typed);
        }
    }
}
