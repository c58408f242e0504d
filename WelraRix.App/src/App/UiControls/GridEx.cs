/*
 * Wraps a GridControl whose main GridView is configured by _Initialise from the designer flags.
 * HookView attaches the grid's handlers to that view once, and moves them if the view is replaced.
 * Mouse-down and cell clicks store the hit position that GetRowObjectClickedOn reads, and data-row
 * clicks are passed on through _RowColumnHit. The Delete key collects the selected rows, asks
 * _DeleteRows, then removes them from the underlying list. The column helpers register an editor
 * in RepositoryItems and give it to the column. Unbound hyperlink columns get their text from
 * _hyperlinkCaptions.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WelraRix.Base.Classes;
using WelraRix.Base.Extensions;

namespace WelraRix.App.UiControls
{
    /// <summary>
    /// A row clicked in a GridEx: the row's object and where in the row the click landed.
    /// </summary>
    public delegate void RowColumnHit(object rowObj, GridHitInfo hitInfo);

    /// <summary>
    /// Raised before the selected rows are deleted; returning false keeps them.
    /// </summary>
    public delegate bool DeleteRows(object sender, List<object> rows);

    /// <summary>
    /// The grid the screens use: a GridControl whose main GridView is set up from the designer
    /// flags (_Editable, _AllowDelete, _IbisLayout, ...) and which adds look-up, combo, currency and
    /// hyperlink columns in one call.
    /// </summary>
    public class GridEx : GridControl
    {
        /// <summary>
        /// The view the handlers are on, kept so they are never attached twice and can be detached
        /// when MainView changes.
        /// </summary>
        private GridView _hookedView;
        /// <summary>
        /// Null until the first click and again after a delete, since a stored row handle may then
        /// point at another row.
        /// </summary>
        private GridHitInfo _lastHitInfo;
        /// <summary>
        /// Maps each column added by _AddHyperlinkColumn to the text it shows in every row.
        /// </summary>
        private readonly Dictionary<GridColumn, string> _hyperlinkCaptions = new Dictionary<GridColumn, string>();

        public GridEx()
        {
            this._Editable = false;
            this._AllowDelete = false;
            this._IbisLayout = IbisLayouts.Select;
        }

        #region Designer flags

        /// <summary>
        /// Most flags take effect only when _Initialise runs; _AllowDelete is also checked on each
        /// Delete key.
        /// </summary>
        public bool _Editable { get; set; }
        public bool _EditableWhite { get; set; }
        public bool _AllowDelete { get; set; }
        public bool _AllowFillSelected { get; set; }
        public bool _AllowMerge { get; set; }
        public bool _AllowColorOverride { get; set; }
        public bool _HightlightEditableColumns { get; set; }
        public bool _ShowExpandButton { get; set; }
        public bool _SummariesInGroupingRow { get; set; }
        public bool _ViewExpanded { get; set; }
        /// <summary>
        /// Null and false both show the group panel; only true hides it.
        /// </summary>
        public bool? _HideGroupCaptionHeader { get; set; }
        public bool _IncludeGroupRowsInMultiSelect { get; set; }
        public string _CheckBoxSelectorFieldName { get; set; }
        public IbisLayouts _IbisLayout { get; set; }
        public bool HighlightIfFocused { get; set; }

        #endregion

        #region Events

        public event RowColumnHit _RowColumnHit;
        public event DeleteRows _DeleteRows;
        public event RowCaption _RowGroupCaption;

        #endregion

        /// <summary>
        /// Null when MainView is some other kind of view, and the methods then do nothing.
        /// </summary>
        private GridView MainGridView
        {
            get { return this.MainView as GridView; }
        }

        /// <summary>
        /// Applies the designer flags to the main view and hooks the grid's own handlers.
        /// </summary>
        public void _Initialise()
        {
            GridView view = this.MainGridView;
            if (view == null)
                return;

            view.OptionsBehavior.Editable = this._Editable;
            view.OptionsBehavior.AllowDeleteRows = this._AllowDelete ? DefaultBoolean.True : DefaultBoolean.False;
            view.OptionsView.AllowCellMerge = this._AllowMerge;
            view.OptionsView.ShowGroupPanel = this._HideGroupCaptionHeader != true;
            // These flags can only turn the option on; false keeps whatever the view already had.
            view.OptionsView.ShowGroupExpandCollapseButtons = this._ShowExpandButton || view.OptionsView.ShowGroupExpandCollapseButtons;
            view.OptionsBehavior.AutoExpandAllGroups = this._ViewExpanded || view.OptionsBehavior.AutoExpandAllGroups;

            // CheckBoxSelect adds a checkbox column for multi-select, bound to the named field
            // when one is given; the other layouts only show a focused cell when the grid is
            // editable.
            switch (this._IbisLayout)
            {
                case IbisLayouts.CheckBoxSelect:
                    view.OptionsSelection.MultiSelect = true;
                    view.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
                    if (!string.IsNullOrEmpty(this._CheckBoxSelectorFieldName))
                        view.OptionsSelection.CheckBoxSelectorField = this._CheckBoxSelectorFieldName;
                    break;
                default:
                    view.OptionsSelection.EnableAppearanceFocusedCell = this._Editable;
                    break;
            }

            if (this._Editable && this._HightlightEditableColumns && !this._EditableWhite)
            {
                foreach (GridColumn col in view.Columns)
                {
                    // Only columns present now are coloured, so columns added after _Initialise
                    // stay plain; hyperlink columns and read-only columns are left out.
                    if (col.OptionsColumn.AllowEdit && !col.OptionsColumn.ReadOnly && !this._hyperlinkCaptions.ContainsKey(col))
                    {
                        col.AppearanceCell.BackColor = Constants.EditableColor;
                        col.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }

            this.HookView();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Hooks the handlers even when _Initialise is never called.
            this.HookView();
        }

        private void HookView()
        {
            GridView view = this.MainGridView;
            if (view == null || view == this._hookedView)
                return;

            // When MainView has been replaced, the old view's handlers are removed first so it
            // raises nothing into this grid.
            if (this._hookedView != null)
            {
                this._hookedView.RowCellClick -= this.View_RowCellClick;
                this._hookedView.MouseDown -= this.View_MouseDown;
                this._hookedView.KeyDown -= this.View_KeyDown;
                this._hookedView.CustomDrawGroupRow -= this.View_CustomDrawGroupRow;
                this._hookedView.CustomUnboundColumnData -= this.View_CustomUnboundColumnData;
            }
            this._hookedView = view;
            view.RowCellClick += this.View_RowCellClick;
            view.MouseDown += this.View_MouseDown;
            view.KeyDown += this.View_KeyDown;
            view.CustomDrawGroupRow += this.View_CustomDrawGroupRow;
            view.CustomUnboundColumnData += this.View_CustomUnboundColumnData;
        }

        private void View_MouseDown(object sender, MouseEventArgs e)
        {
            // Fires for any press, even off a cell, so GetRowObjectClickedOn reflects the latest
            // click.
            GridView view = sender as GridView;
            if (view != null)
                this._lastHitInfo = view.CalcHitInfo(e.Location);
        }

        private void View_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            GridView view = sender as GridView;
            // With no subscriber the click is ignored here, and the hit from mouse-down stays
            // stored.
            if (view == null || this._RowColumnHit == null)
                return;

            GridHitInfo hitInfo = view.CalcHitInfo(e.Location);
            // A click on a group row or where no row is found takes the event's own row and
            // column, so the stored hit still names them.
            if (hitInfo.RowHandle == GridControl.InvalidRowHandle || view.IsGroupRow(hitInfo.RowHandle))
            {
                hitInfo.RowHandle = e.RowHandle;
                hitInfo.Column = e.Column;
            }
            this._lastHitInfo = hitInfo;
            // Group rows are recorded but not reported, since they hold no row object.
            if (view.IsGroupRow(e.RowHandle))
                return;

            this._RowColumnHit(view.GetRow(e.RowHandle), hitInfo);
        }

        private void View_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete || !this._AllowDelete)
                return;

            GridView view = sender as GridView;
            // While a cell editor is open, Delete edits its text instead of deleting rows.
            if (view == null || view.IsEditing)
                return;

            List<object> rows = view.GetSelectedRows()
                .Where(h => !view.IsGroupRow(h))
                .Select(h => view.GetRow(h))
                .Where(r => r != null)
                .ToList();
            // With no selection, the focused row alone is deleted.
            if (rows.Count == 0 && view.GetFocusedRow() != null)
                rows.Add(view.GetFocusedRow());
            if (rows.Count == 0)
                return;

            // With no handler the rows are deleted; a handler returning false keeps them.
            if (this._DeleteRows != null && !this._DeleteRows(this, rows))
                return;

            // Rows leave the view only through the underlying list; when the source is neither a
            // BindingSource nor an IList, no row is removed.
            IList list = ListOf(this.DataSource);
            if (list != null)
            {
                foreach (object row in rows)
                    list.Remove(row);
            }
            this._lastHitInfo = null;
            view.RefreshData();
            e.Handled = true;
        }

        private void View_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            if (this._RowGroupCaption == null)
                return;

            var info = e.Info as GridGroupRowInfo;
            string caption = info != null ? info.GroupText : string.Empty;
            // The handler gets the group text by ref and may replace it; with no group info it
            // gets an empty string and the result is dropped.
            this._RowGroupCaption(e.RowHandle, ref caption, e);
            if (info != null)
                info.GroupText = caption;
        }

        private void View_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            string caption;
            // Only reads are answered, giving the column's fixed caption for each row.
            if (e.IsGetData && this._hyperlinkCaptions.TryGetValue(e.Column, out caption))
                e.Value = caption;
        }

        private static IList ListOf(object dataSource)
        {
            BindingSource bs = dataSource as BindingSource;
            if (bs != null)
                return bs.List;
            return dataSource as IList;
        }

        #region Columns

        /// <summary>
        /// Shows the column's key through a look-up of dataSource (valueMember to displayMember).
        /// </summary>
        public RepositoryItemLookUpEdit _SetDropList(GridColumn col, object dataSource, string valueMember, string displayMember)
        {
            // Each call makes and registers a new editor, so calling it twice for a column leaves
            // the earlier one in RepositoryItems.
            var ri = new RepositoryItemLookUpEdit();
            ri.DataSource = dataSource;
            ri.ValueMember = valueMember;
            ri.DisplayMember = displayMember;
            ri.Columns.Add(new LookUpColumnInfo(displayMember));
            ri.ShowHeader = false;
            ri.ShowFooter = false;
            ri.NullText = string.Empty;
            this.RepositoryItems.Add(ri);
            col.ColumnEdit = ri;
            return ri;
        }

        /// <summary>
        /// Shows an int column holding an enum value by the enum's descriptions; include limits the
        /// list to those values.
        /// </summary>
        public RepositoryItemLookUpEdit _SetDropList<T>(GridColumn col, List<T> include = null)
        {
            // A null include lists every value of the enum.
            List<EnumNameValuePair> items = include == null ? EnumEx.ToNameValuePair<T>() : EnumEx.ToNameValuePair<T>(include);
            return this._SetDropList(col, items, nameof(EnumNameValuePair.Value), nameof(EnumNameValuePair.Name));
        }

        public RepositoryItemLookUpEdit _SetDropListPrimaryKey(GridColumn col, object dataSource, string displayMember)
        {
            return this._SetDropList(col, dataSource, "PrimaryKey", displayMember);
        }

        public RepositoryItemComboBox _SetCombo(GridColumn col, IEnumerable items)
        {
            var ri = new RepositoryItemComboBox();
            if (items != null)
            {
                foreach (object item in items)
                    ri.Items.Add(item);
            }
            this.RepositoryItems.Add(ri);
            col.ColumnEdit = ri;
            return ri;
        }

        public void _SetColCurrency(GridColumn col)
        {
            col.DisplayFormat.FormatType = FormatType.Numeric;
            // Currency with two decimals in the current culture, e.g. 1234.5 becomes $1,234.50
            // under en-US.
            col.DisplayFormat.FormatString = "c2";
        }

        public void _SetColCheckBox(GridColumn col)
        {
            var ri = new RepositoryItemCheckEdit();
            this.RepositoryItems.Add(ri);
            col.ColumnEdit = ri;
        }

        /// <summary>
        /// Shows the column as a link; clicking it raises _RowColumnHit with the column.
        /// </summary>
        public void _SetColTextHyperlink(GridColumn col)
        {
            var ri = new RepositoryItemHyperLinkEdit();
            // The link reacts to one click, with no need to activate the editor first.
            ri.SingleClick = true;
            this.RepositoryItems.Add(ri);
            col.ColumnEdit = ri;
            col.AppearanceCell.ForeColor = Color.Blue;
            col.AppearanceCell.Options.UseForeColor = true;
        }

        public void _SetColKeyHyperlink(GridColumn col)
        {
            this._SetColTextHyperlink(col);
            col.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
        }

        /// <summary>
        /// Adds an unbound column that shows caption in every row as a link.
        /// </summary>
        public GridColumn _AddHyperlinkColumn(string caption, int width = 60)
        {
            GridView view = this.MainGridView;
            var col = new GridColumn();
            col.Caption = caption;
            // The current column count keeps two links with the same caption apart: with 3
            // columns, "Open" becomes "_link_3_Open".
            col.FieldName = "_link_" + (view != null ? view.Columns.Count : 0) + "_" + caption;
            col.Name = "col" + col.FieldName;
            // No data field backs this column; View_CustomUnboundColumnData supplies its values.
            col.UnboundType = UnboundColumnType.String;
            col.Width = width;
            col.OptionsColumn.AllowEdit = false;
            col.OptionsColumn.AllowSort = DefaultBoolean.False;
            this._hyperlinkCaptions[col] = caption;
            this._SetColTextHyperlink(col);
            if (view != null)
            {
                view.Columns.Add(col);
                // A VisibleIndex of the column count places the link after the other visible
                // columns.
                col.VisibleIndex = view.Columns.Count;
            }
            // Hooking here makes the captions appear even when _Initialise has not run yet.
            this.HookView();
            return col;
        }

        public void ShowHideColumn(string columnName, bool show)
        {
            GridView view = this.MainGridView;
            if (view == null)
                return;
            // Matches on Name or FieldName and takes the first hit; an unknown name changes
            // nothing.
            GridColumn col = view.Columns.Cast<GridColumn>().FirstOrDefault(p => p.Name == columnName || p.FieldName == columnName);
            if (col != null)
                col.Visible = show;
        }

        #endregion

        #region Rows

        /// <summary>
        /// Colours the focused row, so it stays visible after the grid loses focus.
        /// </summary>
        public void MakeFocusedRowHighlighted(GridView view, bool keepWhenUnfocused = false)
        {
            view.OptionsSelection.EnableAppearanceFocusedRow = true;
            view.OptionsSelection.EnableAppearanceFocusedCell = false;
            view.Appearance.FocusedRow.BackColor = SystemColors.Highlight;
            view.Appearance.FocusedRow.ForeColor = SystemColors.HighlightText;
            view.Appearance.FocusedRow.Options.UseBackColor = true;
            view.Appearance.FocusedRow.Options.UseForeColor = true;
            // keepWhenUnfocused stops the focused row from fading when focus leaves, and gives the
            // hidden-selection look the same colours.
            view.OptionsSelection.EnableAppearanceHideSelection = !keepWhenUnfocused;
            if (keepWhenUnfocused)
            {
                view.Appearance.HideSelectionRow.BackColor = SystemColors.Highlight;
                view.Appearance.HideSelectionRow.ForeColor = SystemColors.HighlightText;
                view.Appearance.HideSelectionRow.Options.UseBackColor = true;
                view.Appearance.HideSelectionRow.Options.UseForeColor = true;
            }
        }

        /// <summary>
        /// The row under the last mouse click in the main view, or default when it was no T.
        /// </summary>
        public T GetRowObjectClickedOn<T>() where T : class
        {
            GridView view = this.MainGridView;
            if (view == null || this._lastHitInfo == null)
                return null;
            // A handle with no row, or a row of another type, gives null.
            return view.GetRow(this._lastHitInfo.RowHandle) as T;
        }

        /// <summary>
        /// Focuses and scrolls to the first row whose field holds value.
        /// </summary>
        public bool ScrollToRowValue(GridView view, string fieldName, object value)
        {
            // The first row in view order whose field equals value; when no row matches, false is
            // returned and focus stays put.
            int handle = view.LocateByValue(fieldName, value);
            if (handle == GridControl.InvalidRowHandle)
                return false;
            view.FocusedRowHandle = handle;
            view.MakeRowVisible(handle);
            return true;
        }

        #endregion
    }
}
