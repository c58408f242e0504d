// Stand-in for DevExpress.XtraGrid.Views.Base (not served here): ColumnView, the rows and columns of a view:
// it reads the rows from the GridControl's DataSource, filters, sorts and groups them, and hands out row
// handles (data rows 0..n-1 in shown order, group rows -1, -2, ...). ColumnView.Grid.cs shows them in the
// GridControl's DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract partial class ColumnView : BaseView
    {
        private readonly List<int> dataRows = new List<int>();
        private readonly List<GroupRow> groups = new List<GroupRow>();
        private readonly List<int> rootChildren = new List<int>();
        private readonly List<int> display = new List<int>();
        private readonly Dictionary<string, bool> expandedKeys = new Dictionary<string, bool>();
        private readonly Dictionary<object, Dictionary<GridColumn, object>> unboundValues = new Dictionary<object, Dictionary<GridColumn, object>>();
        private int[] parentOf = new int[0];
        private List<GridColumn> findColumns;
        private int groupCount;
        private IList list;
        private PropertyDescriptorCollection listProps;
        private IBindingList boundList;
        private CurrencyManager manager;

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
        }

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();
        public bool ActiveFilterEnabled { get; set; } = true;

        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event RowFilterEventHandler CustomRowFilter;
        public event RowObjectEventHandler RowUpdated;
        public event EventHandler ColumnFilterChanged;

        // Rows ------------------------------------------------------------------------------------------

        public int DataRowCount
        {
            get { return dataRows.Count; }
        }

        public int RowCount
        {
            get { return display.Count; }
        }

        public int GroupCount
        {
            get { return Math.Min(groupCount, SortInfo.Count); }
            set { SetGroupCount(value); }
        }

        internal int SortGroupCount
        {
            get { return GroupCount; }
        }

        public GridColumnReadOnlyCollection GroupedColumns
        {
            get { return new GridColumnReadOnlyCollection(SortInfo.Take(GroupCount).Select(s => s.Column).ToList()); }
        }

        public GridColumnReadOnlyCollection VisibleColumns
        {
            get { return new GridColumnReadOnlyCollection(OrderedVisible()); }
        }

        public bool IsValidRowHandle(int rowHandle)
        {
            return IsDataRow(rowHandle) || IsGroupRow(rowHandle);
        }

        public bool IsGroupRow(int rowHandle)
        {
            return rowHandle < 0 && rowHandle > GridControl.NewItemRowHandle && -rowHandle - 1 < groups.Count;
        }

        public bool IsNewItemRow(int rowHandle)
        {
            return rowHandle == GridControl.NewItemRowHandle;
        }

        internal bool IsDataRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < dataRows.Count;
        }

        public object GetRow(int rowHandle)
        {
            return IsDataRow(rowHandle) ? ListRow(dataRows[rowHandle]) : null;
        }

        public object GetFocusedRow()
        {
            return GetRow(FocusedRowHandle);
        }

        public int GetDataSourceRowIndex(int rowHandle)
        {
            return IsDataRow(rowHandle) ? dataRows[rowHandle] : GridControl.InvalidRowHandle;
        }

        public int GetVisibleIndex(int rowHandle)
        {
            return display.IndexOf(rowHandle);
        }

        internal int GetRowHandleByVisibleIndex(int visibleIndex)
        {
            if (visibleIndex == display.Count && ShowsNewItemRow)
            {
                return GridControl.NewItemRowHandle;
            }
            return visibleIndex >= 0 && visibleIndex < display.Count ? display[visibleIndex] : GridControl.InvalidRowHandle;
        }

        public int GetRowLevel(int rowHandle)
        {
            if (IsGroupRow(rowHandle))
            {
                return groups[-rowHandle - 1].Level;
            }
            return GroupCount;
        }

        public int GetParentRowHandle(int rowHandle)
        {
            if (IsGroupRow(rowHandle))
            {
                return groups[-rowHandle - 1].Parent;
            }
            return IsDataRow(rowHandle) && rowHandle < parentOf.Length ? parentOf[rowHandle] : GridControl.InvalidRowHandle;
        }

        public int GetChildRowCount(int rowHandle)
        {
            return IsGroupRow(rowHandle) ? groups[-rowHandle - 1].Children.Count : 0;
        }

        public int GetChildRowHandle(int rowHandle, int childIndex)
        {
            if (!IsGroupRow(rowHandle))
            {
                return GridControl.InvalidRowHandle;
            }
            List<int> children = groups[-rowHandle - 1].Children;
            return childIndex >= 0 && childIndex < children.Count ? children[childIndex] : GridControl.InvalidRowHandle;
        }

        public int GetDataRowHandleByGroupRowHandle(int rowHandle)
        {
            while (IsGroupRow(rowHandle))
            {
                rowHandle = GetChildRowHandle(rowHandle, 0);
            }
            return rowHandle;
        }

        public bool GetRowExpanded(int rowHandle)
        {
            return IsGroupRow(rowHandle) && groups[-rowHandle - 1].Expanded;
        }

        public void SetRowExpanded(int rowHandle, bool expanded)
        {
            SetRowExpanded(rowHandle, expanded, false);
        }

        public void SetRowExpanded(int rowHandle, bool expanded, bool recursive)
        {
            if (!IsGroupRow(rowHandle))
            {
                return;
            }
            SetExpanded(groups[-rowHandle - 1], expanded, recursive);
            RebuildDisplay();
        }

        public void ExpandGroupRow(int rowHandle)
        {
            SetRowExpanded(rowHandle, true, false);
        }

        public void ExpandGroupRow(int rowHandle, bool recursive)
        {
            SetRowExpanded(rowHandle, true, recursive);
        }

        public void CollapseGroupRow(int rowHandle)
        {
            SetRowExpanded(rowHandle, false, false);
        }

        public void ExpandAllGroups()
        {
            SetAllExpanded(true);
        }

        public void CollapseAllGroups()
        {
            SetAllExpanded(false);
        }

        private void SetAllExpanded(bool expanded)
        {
            foreach (GroupRow g in groups)
            {
                SetExpanded(g, expanded, false);
            }
            RebuildDisplay();
        }

        private void SetExpanded(GroupRow g, bool expanded, bool recursive)
        {
            g.Expanded = expanded;
            expandedKeys[g.Key] = expanded;
            if (recursive)
            {
                foreach (int child in g.Children.Where(IsGroupRow))
                {
                    SetExpanded(groups[-child - 1], expanded, true);
                }
            }
        }

        // Values ----------------------------------------------------------------------------------------

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (column == null)
            {
                return null;
            }
            if (IsGroupRow(rowHandle))
            {
                GroupRow g = groups[-rowHandle - 1];
                return g.Column == column ? g.Value : null;
            }
            return IsDataRow(rowHandle) ? GetListSourceRowCellValue(dataRows[rowHandle], column) : null;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            GridColumn c = Columns[fieldName];
            if (c != null)
            {
                return GetRowCellValue(rowHandle, c);
            }
            return IsDataRow(rowHandle) ? GetFieldValue(ListRow(dataRows[rowHandle]), fieldName) : null;
        }

        public object GetFocusedRowCellValue(GridColumn column)
        {
            return GetRowCellValue(FocusedRowHandle, column);
        }

        public object GetFocusedRowCellValue(string fieldName)
        {
            return GetRowCellValue(FocusedRowHandle, fieldName);
        }

        public object GetListSourceRowCellValue(int listSourceRowIndex, GridColumn column)
        {
            if (column == null || list == null || listSourceRowIndex < 0 || listSourceRowIndex >= list.Count)
            {
                return null;
            }
            object row = ListRow(listSourceRowIndex);
            if (!IsUnbound(column))
            {
                return GetFieldValue(row, column.FieldName);
            }
            object stored = null;
            Dictionary<GridColumn, object> values;
            if (row != null && unboundValues.TryGetValue(row, out values))
            {
                values.TryGetValue(column, out stored);
            }
            if (!string.IsNullOrEmpty(column.UnboundExpression))
            {
                stored = UnboundExpressionEvaluator.Evaluate(column.UnboundExpression, f => GetListSourceRowCellValue(listSourceRowIndex, f));
            }
            if (CustomUnboundColumnData == null)
            {
                return stored;
            }
            var e = new CustomColumnDataEventArgs(column, listSourceRowIndex, stored, true, row);
            CustomUnboundColumnData(this, e);
            return e.Value;
        }

        public object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName)
        {
            GridColumn c = Columns[fieldName];
            if (c != null)
            {
                return GetListSourceRowCellValue(listSourceRowIndex, c);
            }
            return list != null && listSourceRowIndex >= 0 && listSourceRowIndex < list.Count ? GetFieldValue(ListRow(listSourceRowIndex), fieldName) : null;
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column == null || !IsDataRow(rowHandle))
            {
                return;
            }
            int listIndex = dataRows[rowHandle];
            object row = ListRow(listIndex);
            if (IsUnbound(column))
            {
                if (row != null)
                {
                    Dictionary<GridColumn, object> values;
                    if (!unboundValues.TryGetValue(row, out values))
                    {
                        values = new Dictionary<GridColumn, object>();
                        unboundValues[row] = values;
                    }
                    // Values written to an unbound column are kept here for each row object and
                    // read back by GetListSourceRowCellValue. In DevExpress, the grid stores no
                    // unbound data itself: a CustomUnboundColumnData handler must save the value
                    // when data is set and return it when data is read.
                    values[column] = value;
                }
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, listIndex, value, false, row));
            }
            else
            {
                PropertyDescriptor pd = FindProperty(row, column.FieldName);
                if (pd == null || pd.IsReadOnly)
                {
                    return;
                }
                settingValue++;
                try
                {
                    pd.SetValue(GetOwner(row, column.FieldName), ConvertValue(value, pd.PropertyType, row is DataRowView));
                    (row as DataRowView)?.EndEdit();
                }
                finally
                {
                    settingValue--;
                }
            }
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            OnRowChanged(rowHandle);
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            SetRowCellValue(rowHandle, Columns[fieldName], value);
        }

        public void SetFocusedRowCellValue(GridColumn column, object value)
        {
            SetRowCellValue(FocusedRowHandle, column, value);
        }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            if (column == null)
            {
                return "";
            }
            if (IsGroupRow(rowHandle))
            {
                GroupRow g = groups[-rowHandle - 1];
                return g.Column == column ? FormatValue(column, null, g.Value, GridControl.InvalidRowHandle) : "";
            }
            return IsDataRow(rowHandle) ? FormatValue(column, GetCellEditor(rowHandle, column), GetRowCellValue(rowHandle, column), dataRows[rowHandle]) : "";
        }

        public string GetRowCellDisplayText(int rowHandle, string fieldName)
        {
            return GetRowCellDisplayText(rowHandle, Columns[fieldName]);
        }

        public int LocateByValue(string fieldName, object value)
        {
            return LocateByValue(0, Columns[fieldName] ?? new GridColumn { FieldName = fieldName }, value);
        }

        public int LocateByValue(string fieldName, object value, OperationCompleted completed)
        {
            int handle = LocateByValue(fieldName, value);
            completed?.Invoke(handle);
            return handle;
        }

        public int LocateByValue(int startRowHandle, GridColumn column, object value)
        {
            if (column == null)
            {
                return GridControl.InvalidRowHandle;
            }
            for (int h = Math.Max(startRowHandle, 0); h < dataRows.Count; h++)
            {
                object v = column.OwnerView == this ? GetRowCellValue(h, column) : GetFieldValue(GetRow(h), column.FieldName);
                if (ValuesEqual(v, value))
                {
                    return h;
                }
            }
            return GridControl.InvalidRowHandle;
        }

        public virtual void PopulateColumns()
        {
            BeginUpdate();
            Columns.Clear();
            PropertyDescriptorCollection props = listProps ?? (list != null && list.Count > 0 && list[0] != null ? TypeDescriptor.GetProperties(list[0]) : null);
            // A table's column is headed by its Caption.
            DataTable table = (list as DataView ?? (list as BindingSource)?.List as DataView)?.Table;
            if (props != null)
            {
                foreach (PropertyDescriptor pd in props)
                {
                    if (pd.IsBrowsable && !typeof(IList).IsAssignableFrom(pd.PropertyType) || pd.PropertyType == typeof(string))
                    {
                        GridColumn c = Columns.AddField(pd.Name);
                        string caption = table != null && table.Columns.Contains(pd.Name) ? table.Columns[pd.Name].Caption : pd.DisplayName;
                        c.Caption = caption == pd.Name ? "" : caption;
                        c.Visible = true;
                    }
                }
            }
            EndUpdate();
        }

        public void ClearColumnsFilter()
        {
            // This stub keeps no filter conditions on its columns, so clearing them only raises
            // ColumnFilterChanged and rebuilds the rows. In DevExpress, the call removes the
            // filter conditions set on the columns.
            ColumnFilterChanged?.Invoke(this, EventArgs.Empty);
            RefreshData();
        }

        // Columns and sorting -------------------------------------------------------------------------

        internal List<GridColumn> OrderedVisible()
        {
            return Placed().Where(c => c.Visible).ToList();
        }

        // The columns that have a place, hidden ones too: a hidden column keeps its place among the others.
        private List<GridColumn> Placed()
        {
            var all = Columns.ToList();
            return all.Where(c => c.StoredVisibleIndex >= 0).OrderBy(c => c.StoredVisibleIndex).ThenBy(c => all.IndexOf(c)).ToList();
        }

        internal int GetColumnVisibleIndex(GridColumn column)
        {
            return column.Visible ? OrderedVisible().IndexOf(column) : -1;
        }

        // Shows a column at a visible index (before the column shown there now), or hides it (index -1) in its place.
        internal void MoveColumn(GridColumn column, int index)
        {
            List<GridColumn> placed = Placed();
            if (index >= 0)
            {
                placed.Remove(column);
                List<GridColumn> shown = placed.Where(c => c.Visible).ToList();
                placed.Insert(index < shown.Count ? placed.IndexOf(shown[index]) : placed.Count, column);
            }
            for (int i = 0; i < placed.Count; i++)
            {
                placed[i].StoredVisibleIndex = i;
            }
            OnColumnsChanged();
        }

        internal void OnColumnAdded(GridColumn column)
        {
            if (column.Visible)
            {
                int wanted = column.StoredVisibleIndex;
                column.StoredVisibleIndex = -1;
                MoveColumn(column, wanted);
            }
            if (column.StoredGroupIndex >= 0)
            {
                SetGroupIndex(column, column.StoredGroupIndex);
            }
            OnColumnsChanged();
        }

        internal int GetGroupIndex(GridColumn column)
        {
            for (int i = 0; i < GroupCount; i++)
            {
                if (SortInfo[i].Column == column)
                {
                    return i;
                }
            }
            return -1;
        }

        internal void SetGroupIndex(GridColumn column, int index)
        {
            int old = GetGroupIndex(column);
            GridColumnSortInfo info = SortInfo.Find(column);
            var items = SortInfo.ToList();
            if (info != null)
            {
                items.Remove(info);
            }
            int count = GroupCount - (old >= 0 ? 1 : 0);
            if (index >= 0)
            {
                items.Insert(Math.Min(index, count), info ?? new GridColumnSortInfo(column, ColumnSortOrder.Ascending));
                count++;
            }
            else if (info != null && old < 0)
            {
                items.Add(info);
            }
            SortInfo.ClearAndAddRange(items.ToArray(), count);
        }

        internal void SetGroupCount(int count)
        {
            groupCount = Math.Max(0, count);
            OnSortChanged();
        }

        internal void OnSortChanged()
        {
            if (IsAttached && !IsLocked)
            {
                OnColumnsChanged();
                BuildRows();
            }
        }

        // Data ----------------------------------------------------------------------------------------

        internal void OnDataSourceChanged()
        {
            unboundValues.Clear();
            if (IsAttached)
            {
                Bind();
            }
        }

        private void Bind()
        {
            UnbindList();
            ClearFieldCache();
            object ds = GridControl?.DataSource;
            if (ds != null)
            {
                var provider = ds as ICurrencyManagerProvider;
                manager = provider != null ? provider.CurrencyManager : FindManager(ds);
                list = manager != null ? manager.List : ListBindingHelper.GetList(ds) as IList;
                if (list == null && !(ListBindingHelper.GetList(ds) is IList))
                {
                    // A sequence (e.g. an ordered query) is shown as its items; any other object as one row.
                    var sequence = ListBindingHelper.GetList(ds) as IEnumerable;
                    list = sequence != null && !(sequence is string) ? new ArrayList(sequence.Cast<object>().ToList()) : new object[] { ListBindingHelper.GetList(ds) };
                }
                try
                {
                    listProps = ListBindingHelper.GetListItemProperties(list);
                }
                catch (Exception)
                {
                    listProps = null;
                }
                if (listProps != null && listProps.Count == 0)
                {
                    listProps = null;
                }
                boundList = list as IBindingList;
                if (boundList != null)
                {
                    boundList.ListChanged += List_ListChanged;
                }
                if (manager != null)
                {
                    manager.PositionChanged += Manager_PositionChanged;
                }
            }
            if (Columns.Count == 0 && list != null)
            {
                PopulateColumns();
            }
            OnColumnsChanged();
            BuildRows();
        }

        private CurrencyManager FindManager(object ds)
        {
            try
            {
                return GridControl.BindingContext?[ds] as CurrencyManager;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        private void UnbindList()
        {
            if (boundList != null)
            {
                boundList.ListChanged -= List_ListChanged;
            }
            if (manager != null)
            {
                manager.PositionChanged -= Manager_PositionChanged;
            }
            boundList = null;
            manager = null;
            list = null;
            listProps = null;
        }

        private void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                int handle = dataRows.IndexOf(e.NewIndex);
                if (handle >= 0)
                {
                    OnRowChanged(handle);
                }
                if (SortInfo.Count > 0 || CustomRowFilter != null)
                {
                    ScheduleRebuild();
                }
                return;
            }
            if (e.ListChangedType == ListChangedType.Reset || e.ListChangedType == ListChangedType.PropertyDescriptorAdded
                || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
            {
                // The list may now hold another item type (a BindingSource given its DataSource): the columns' cells follow it.
                ClearFieldCache();
                listProps = ListBindingHelper.GetListItemProperties(list);
                if (listProps != null && listProps.Count == 0)
                {
                    listProps = null;
                }
                if (Columns.Count == 0 && list.Count > 0)
                {
                    PopulateColumns();
                }
                OnColumnsChanged();
            }
            if (settingValue > 0 || IsEditing)
            {
                ScheduleRebuild();
                return;
            }
            BuildRows();
        }

        private bool rebuildPending;
        private int settingValue;

        // A change made while a cell is being written is shown once the grid is done with that cell.
        private void ScheduleRebuild()
        {
            if (rebuildPending)
            {
                return;
            }
            if (!IsAttached || !GridControl.Grid.IsHandleCreated)
            {
                if (settingValue == 0)
                {
                    BuildRows();
                }
                return;
            }
            rebuildPending = true;
            GridControl.Grid.BeginInvoke(new Action(() =>
            {
                rebuildPending = false;
                BuildRows();
            }));
        }

        private void Manager_PositionChanged(object sender, EventArgs e)
        {
            if (syncingPosition || manager == null || manager.Position < 0)
            {
                return;
            }
            int handle = dataRows.IndexOf(manager.Position);
            if (handle >= 0 && handle != FocusedRowHandle)
            {
                FocusedRowHandle = handle;
            }
        }

        public override void RefreshData()
        {
            if (IsAttached)
            {
                if (list == null && GridControl?.DataSource != null)
                {
                    Bind();
                    return;
                }
                BuildRows();
            }
        }

        private object ListRow(int listIndex)
        {
            return list != null && listIndex >= 0 && listIndex < list.Count ? list[listIndex] : null;
        }

        // Rebuilds the shown rows from the list: filter, sort (group columns first), groups.
        internal void BuildRows()
        {
            object focusedRow = GetFocusedRow();
            int focusedBefore = lastFocusedHandle;
            dataRows.Clear();
            findColumns = findText.Length > 0 ? OrderedVisible() : null;
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (RowPassesFilter(i))
                    {
                        dataRows.Add(i);
                    }
                }
            }
            SortRows();
            BuildGroups();
            BuildDisplay();
            ShowRows(focusedRow, focusedBefore);
        }

        private bool RowPassesFilter(int listIndex)
        {
            // The whole find text is matched as one case-insensitive substring of the display text
            // of any visible column. DevExpress's find panel also splits the text into words and
            // reads column-name prefixes; this stub does neither.
            if (findColumns != null && !findColumns.Any(c => FormatValue(c, c.ColumnEdit, GetListSourceRowCellValue(listIndex, c), listIndex)
                .IndexOf(findText, StringComparison.CurrentCultureIgnoreCase) >= 0))
            {
                return false;
            }
            if (CustomRowFilter == null)
            {
                return true;
            }
            var e = new RowFilterEventArgs(listIndex);
            CustomRowFilter(this, e);
            return !e.Handled || e.Visible;
        }

        private void SortRows()
        {
            var infos = SortInfo.Where(s => s.Column != null).ToList();
            if (infos.Count == 0 || dataRows.Count < 2)
            {
                return;
            }
            var keys = new Dictionary<int, object[]>();
            foreach (int li in dataRows)
            {
                keys[li] = infos.Select((s, k) => k < GroupCount ? GroupValue(s.Column, li) : GetListSourceRowCellValue(li, s.Column)).ToArray();
            }
            var sorted = dataRows.Select((li, pos) => new { li, pos }).ToList();
            sorted.Sort((a, b) =>
            {
                for (int k = 0; k < infos.Count; k++)
                {
                    int r = CompareForSort(infos[k].Column, a.li, b.li, keys[a.li][k], keys[b.li][k]);
                    if (r != 0)
                    {
                        return infos[k].SortOrder == ColumnSortOrder.Descending ? -r : r;
                    }
                }
                return a.pos.CompareTo(b.pos);
            });
            dataRows.Clear();
            dataRows.AddRange(sorted.Select(s => s.li));
        }

        private int CompareForSort(GridColumn column, int li1, int li2, object v1, object v2)
        {
            // Only the Custom sort mode changes the comparison here, so a column set to sort by
            // display text is still ordered by its values. In DevExpress, such a column is sorted
            // by the text its cells show.
            if (column.SortMode == ColumnSortMode.Custom && CustomColumnSort != null)
            {
                var e = new CustomColumnSortEventArgs(column, li1, li2, v1, v2);
                CustomColumnSort(this, e);
                if (e.Handled)
                {
                    return e.Result;
                }
            }
            return CompareValues(v1, v2);
        }

        private object GroupValue(GridColumn column, int listIndex)
        {
            object v = GetListSourceRowCellValue(listIndex, column);
            // Only the Date, DateMonth and DateYear intervals change the group value here. Every
            // other interval groups by the raw value. In DevExpress, Alphabetical groups by the
            // first letter, DisplayText groups by the shown text, and Default groups date columns
            // by day.
            if (v is DateTime)
            {
                var d = (DateTime)v;
                if (column.GroupInterval == ColumnGroupInterval.Date)
                {
                    return d.Date;
                }
                if (column.GroupInterval == ColumnGroupInterval.DateMonth)
                {
                    return new DateTime(d.Year, d.Month, 1);
                }
                if (column.GroupInterval == ColumnGroupInterval.DateYear)
                {
                    return new DateTime(d.Year, 1, 1);
                }
            }
            return v;
        }

        private void BuildGroups()
        {
            groups.Clear();
            rootChildren.Clear();
            parentOf = Enumerable.Repeat(GridControl.InvalidRowHandle, dataRows.Count).ToArray();
            if (GroupCount == 0)
            {
                rootChildren.AddRange(Enumerable.Range(0, dataRows.Count));
                return;
            }
            BuildGroupLevel(0, 0, dataRows.Count, GridControl.InvalidRowHandle, "", rootChildren);
        }

        private void BuildGroupLevel(int level, int start, int end, int parent, string parentKey, List<int> into)
        {
            GridColumn column = SortInfo[level].Column;
            int i = start;
            while (i < end)
            {
                object value = GroupValue(column, dataRows[i]);
                int j = i + 1;
                while (j < end && CompareValues(GroupValue(column, dataRows[j]), value) == 0)
                {
                    j++;
                }
                var g = new GroupRow
                {
                    Handle = -(groups.Count + 1),
                    Level = level,
                    Column = column,
                    Value = value,
                    Parent = parent,
                    FirstData = i,
                    DataCount = j - i,
                    Key = parentKey + "\u0001" + Convert.ToString(value, CultureInfo.InvariantCulture)
                };
                bool expanded;
                g.Expanded = expandedKeys.TryGetValue(g.Key, out expanded) ? expanded : AutoExpandGroups;
                groups.Add(g);
                into.Add(g.Handle);
                if (level + 1 < GroupCount)
                {
                    BuildGroupLevel(level + 1, i, j, g.Handle, g.Key, g.Children);
                }
                else
                {
                    for (int k = i; k < j; k++)
                    {
                        g.Children.Add(k);
                        parentOf[k] = g.Handle;
                    }
                }
                i = j;
            }
        }

        private void BuildDisplay()
        {
            display.Clear();
            AddShown(rootChildren);
        }

        private void AddShown(List<int> handles)
        {
            foreach (int h in handles)
            {
                display.Add(h);
                if (h < 0 && groups[-h - 1].Expanded)
                {
                    AddShown(groups[-h - 1].Children);
                }
            }
        }

        private void RebuildDisplay()
        {
            int focused = FocusedRowHandle;
            BuildDisplay();
            ShowRows(null, focused);
        }

        internal GroupRow GetGroup(int rowHandle)
        {
            return IsGroupRow(rowHandle) ? groups[-rowHandle - 1] : null;
        }

        internal void ExpandParents(int rowHandle)
        {
            int parent = GetParentRowHandle(rowHandle);
            bool changed = false;
            while (IsGroupRow(parent))
            {
                GroupRow g = groups[-parent - 1];
                if (!g.Expanded)
                {
                    SetExpanded(g, true, false);
                    changed = true;
                }
                parent = g.Parent;
            }
            if (changed)
            {
                BuildDisplay();
                ShowRows(null, GridControl.InvalidRowHandle);
            }
        }

        internal string GetGroupText(GroupRow g, GridGroupSummaryItemCollection summaries, string groupFormat)
        {
            string valueText = FormatValue(g.Column, g.Column.ColumnEdit, g.Value, GridControl.InvalidRowHandle);
            if (!g.Column.GroupFormat.IsEmpty)
            {
                valueText = g.Column.GroupFormat.GetDisplayText(g.Value);
            }
            var parts = new List<string>();
            if (summaries != null)
            {
                var rows = dataRows.Skip(g.FirstData).Take(g.DataCount).ToList();
                foreach (GridSummaryItem s in summaries)
                {
                    object total = Summarize(s, rows);
                    parts.Add(FormatSummary(s, total));
                }
            }
            string summary = parts.Count > 0 ? "(" + string.Join(", ", parts) + ")" : "";
            // The [#image] tag is removed because this stub draws no image in a group row. In
            // DevExpress, the tag marks where that image appears in the group text.
            string format = string.IsNullOrEmpty(groupFormat) ? "{0}: [#image]{1} {2}" : groupFormat;
            try
            {
                return string.Format(format.Replace("[#image]", ""), g.Column.GetCaption(), valueText, summary).Trim();
            }
            catch (FormatException)
            {
                return g.Column.GetCaption() + ": " + valueText + " " + summary;
            }
        }

        internal object Summarize(GridSummaryItem item, IEnumerable<int> listRows, GridColumn column = null)
        {
            string field = !string.IsNullOrEmpty(item.FieldName) ? item.FieldName : column?.FieldName;
            var rows = listRows.ToList();
            if (item.SummaryType == SummaryItemType.Count)
            {
                return rows.Count;
            }
            var values = new List<decimal>();
            var raw = new List<object>();
            foreach (int li in rows)
            {
                object v = GetListSourceRowCellValue(li, field);
                if (v == null || v is DBNull)
                {
                    continue;
                }
                raw.Add(v);
                try
                {
                    values.Add(Convert.ToDecimal(v, CultureInfo.CurrentCulture));
                }
                catch (Exception)
                {
                }
            }
            switch (item.SummaryType)
            {
                case SummaryItemType.Sum:
                    return values.Sum();
                case SummaryItemType.Average:
                    return values.Count > 0 ? values.Average() : 0m;
                case SummaryItemType.Min:
                    return raw.Count > 0 ? raw.OrderBy(v => v, Comparer<object>.Create(CompareValues)).First() : null;
                case SummaryItemType.Max:
                    return raw.Count > 0 ? raw.OrderBy(v => v, Comparer<object>.Create(CompareValues)).Last() : null;
                default:
                    return null;
            }
        }

        internal static string FormatSummary(GridSummaryItem item, object value)
        {
            string format = item.DisplayFormat;
            if (string.IsNullOrEmpty(format))
            {
                format = item.SummaryType == SummaryItemType.Count ? "{0}" : item.SummaryType.ToString().ToUpperInvariant() + "={0}";
            }
            try
            {
                return string.Format(CultureInfo.CurrentCulture, format, value);
            }
            catch (FormatException)
            {
                return Convert.ToString(value);
            }
        }

        // Field access and conversion -----------------------------------------------------------------

        private bool IsUnbound(GridColumn column)
        {
            // An expression alone leaves a column that names a field of the row bound to that field.
            if (column.UnboundType != UnboundColumnType.Bound)
            {
                return true;
            }
            if (string.IsNullOrEmpty(column.FieldName))
            {
                return true;
            }
            bool unbound;
            if (!unboundCache.TryGetValue(column, out unbound))
            {
                object row = list != null && list.Count > 0 ? list[0] : null;
                unbound = row != null && FindProperty(row, column.FieldName) == null;
                if (row != null)
                {
                    unboundCache[column] = unbound;
                }
            }
            return unbound;
        }

        // Whether each column's field is missing from the rows, kept until the list or the columns change.
        private readonly Dictionary<GridColumn, bool> unboundCache = new Dictionary<GridColumn, bool>();

        private readonly Dictionary<GridColumn, Type> typeCache = new Dictionary<GridColumn, Type>();

        internal void ClearFieldCache()
        {
            unboundCache.Clear();
            typeCache.Clear();
        }

        internal PropertyDescriptor FindProperty(object row, string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName))
            {
                return null;
            }
            int dot = fieldName.LastIndexOf('.');
            if (dot > 0)
            {
                object owner = GetOwner(row, fieldName);
                return owner == null ? null : TypeDescriptor.GetProperties(owner).Find(fieldName.Substring(dot + 1), true);
            }
            PropertyDescriptor pd = listProps?.Find(fieldName, true);
            if (pd == null && row != null)
            {
                pd = TypeDescriptor.GetProperties(row).Find(fieldName, true);
            }
            return pd;
        }

        private object GetOwner(object row, string fieldName)
        {
            string[] parts = fieldName.Split('.');
            object owner = row;
            for (int i = 0; i < parts.Length - 1 && owner != null; i++)
            {
                PropertyDescriptor pd = TypeDescriptor.GetProperties(owner).Find(parts[i], true);
                owner = pd?.GetValue(owner);
            }
            return owner;
        }

        internal object GetFieldValue(object row, string fieldName)
        {
            if (row == null)
            {
                return null;
            }
            PropertyDescriptor pd = FindProperty(row, fieldName);
            if (pd == null)
            {
                return null;
            }
            object owner = GetOwner(row, fieldName);
            if (owner == null)
            {
                return null;
            }
            try
            {
                object v = pd.GetValue(owner);
                return v is DBNull ? null : v;
            }
            catch (Exception)
            {
                return null;
            }
        }

        internal Type GetColumnType(GridColumn column)
        {
            if (IsUnbound(column))
            {
                if (column.UnboundDataType != null)
                {
                    return column.UnboundDataType;
                }
                switch (column.UnboundType)
                {
                    case UnboundColumnType.Boolean: return typeof(bool);
                    case UnboundColumnType.DateTime: return typeof(DateTime);
                    case UnboundColumnType.Decimal: return typeof(decimal);
                    case UnboundColumnType.Integer: return typeof(int);
                    case UnboundColumnType.String: return typeof(string);
                    default: return typeof(object);
                }
            }
            Type type;
            if (!typeCache.TryGetValue(column, out type))
            {
                object row = list != null && list.Count > 0 ? list[0] : null;
                PropertyDescriptor pd = row != null ? FindProperty(row, column.FieldName) : listProps?.Find(column.FieldName, true);
                type = pd?.PropertyType ?? typeof(object);
                if (pd != null)
                {
                    typeCache[column] = type;
                }
            }
            return type;
        }

        internal bool IsFieldReadOnly(GridColumn column)
        {
            if (IsUnbound(column))
            {
                return false;
            }
            object row = list != null && list.Count > 0 ? list[0] : null;
            PropertyDescriptor pd = row != null ? FindProperty(row, column.FieldName) : listProps?.Find(column.FieldName, true);
            return pd != null && pd.IsReadOnly;
        }

        internal static object ConvertValue(object value, Type type, bool dbNull)
        {
            if (value == null || value is DBNull || (value is string && ((string)value).Length == 0 && type != typeof(string)))
            {
                if (dbNull)
                {
                    return DBNull.Value;
                }
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            }
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value) || target == typeof(object))
            {
                return value;
            }
            if (target.IsEnum)
            {
                return value is string ? Enum.Parse(target, (string)value, true) : Enum.ToObject(target, value);
            }
            if (value is string)
            {
                TypeConverter tc = TypeDescriptor.GetConverter(target);
                if (tc.CanConvertFrom(typeof(string)))
                {
                    string s = (string)value;
                    if (target == typeof(decimal) || target == typeof(double) || target == typeof(float))
                    {
                        s = s.Replace(CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol, "").Trim();
                    }
                    return tc.ConvertFromString(null, CultureInfo.CurrentCulture, s);
                }
            }
            return Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
        }

        internal static int CompareValues(object a, object b)
        {
            if (a is DBNull)
            {
                a = null;
            }
            if (b is DBNull)
            {
                b = null;
            }
            if (a == null || b == null)
            {
                return a == null ? (b == null ? 0 : -1) : 1;
            }
            if (a.GetType() == b.GetType() && a is IComparable)
            {
                return ((IComparable)a).CompareTo(b);
            }
            if (IsNumber(a) && IsNumber(b))
            {
                return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
            }
            return string.Compare(Convert.ToString(a, CultureInfo.CurrentCulture), Convert.ToString(b, CultureInfo.CurrentCulture), StringComparison.CurrentCulture);
        }

        private static bool IsNumber(object v)
        {
            return v is int || v is long || v is short || v is byte || v is decimal || v is double || v is float || v is uint || v is ulong || v is ushort || v is sbyte;
        }

        private static bool ValuesEqual(object a, object b)
        {
            if (Equals(a, b))
            {
                return true;
            }
            if (a == null || b == null || a is DBNull || b is DBNull)
            {
                return false;
            }
            if (IsNumber(a) && IsNumber(b))
            {
                return Convert.ToDecimal(a) == Convert.ToDecimal(b);
            }
            return a.GetType() != b.GetType() && string.Equals(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture));
        }

        // The text a cell shows: the column's format, the editor's own text (a lookup shows its display member),
        // then CustomColumnDisplayText.
        internal string FormatValue(GridColumn column, RepositoryItem editor, object value, int listIndex)
        {
            string text;
            if (value == null || value is DBNull)
            {
                text = "";
            }
            else if (editor != null && IsListEditor(editor))
            {
                text = editor.GetDisplayText(value);
            }
            else if (!column.DisplayFormat.IsEmpty)
            {
                text = column.DisplayFormat.GetDisplayText(value);
            }
            else if (editor != null && (editor.GetType() != typeof(RepositoryItemTextEdit) || !editor.DisplayFormat.IsEmpty))
            {
                text = editor.GetDisplayText(value);
            }
            else if (value is DateTime)
            {
                text = ((DateTime)value).ToString("d", CultureInfo.CurrentCulture);
            }
            else
            {
                text = Convert.ToString(value, CultureInfo.CurrentCulture);
            }
            if (CustomColumnDisplayText != null)
            {
                var e = new CustomColumnDisplayTextEventArgs(column, value, text, listIndex);
                CustomColumnDisplayText(this, e);
                text = e.DisplayText ?? "";
            }
            return text;
        }

        private static readonly Dictionary<Type, bool> listEditorTypes = new Dictionary<Type, bool>();

        // A lookup or combo box: its cells show the text of the matching choice.
        internal static bool IsListEditor(RepositoryItem editor)
        {
            Type t = editor.GetType();
            bool list;
            if (!listEditorTypes.TryGetValue(t, out list))
            {
                System.Reflection.PropertyInfo items = t.GetProperty("Items");
                list = t.GetProperty("DataSource") != null || (items != null && typeof(IEnumerable).IsAssignableFrom(items.PropertyType));
                listEditorTypes[t] = list;
            }
            return list;
        }

        internal sealed class GroupRow
        {
            public int Handle;
            public int Level;
            public GridColumn Column;
            public object Value;
            public int Parent;
            public int FirstData;
            public int DataCount;
            public bool Expanded;
            public string Key;
            public readonly List<int> Children = new List<int>();
        }
    }

    public class ColumnViewOptionsFind
    {
        public bool AllowFindPanel { get; set; } = true;
        public bool AlwaysVisible { get; set; }
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowFindButton { get; set; } = true;
        public int FindDelay { get; set; } = 1000;
        public string FindNullPrompt { get; set; } = "";
    }
}
