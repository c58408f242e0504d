// Stand-in for DevExpress.XtraGrid.Columns (not served here): a grid column bound to a field of the rows by
// FieldName; the view that owns it turns it into a DataGridView column.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// Imitates a DevExpress grid column as a component that holds its settings. Once a
    /// GridColumnCollection attaches it to a ColumnView, it hands visibility, order, width,
    /// grouping and best fit to that view, and it reports caption, field, editor and edit-option
    /// changes through OnColumnsChanged. When detached, it keeps its own visible and group index,
    /// with int.MaxValue marking a column that is shown but has no place yet, and the view can read
    /// these through StoredVisibleIndex and StoredGroupIndex. The collections attach and detach
    /// columns on insert, replace, remove and clear. The sort collection tells the view of each
    /// change or sets its group count.
    /// </summary>
    public class GridColumn : Component
    {
        private string caption = "", fieldName = "";
        private int width = 75, visibleIndex = -1, groupIndex = -1;
        private bool visible;
        private RepositoryItem columnEdit;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn(this);
        }

        internal ColumnView OwnerView { get; set; }

        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public string CustomizationCaption { get; set; }
        public AppearanceObjectEx AppearanceCell { get; } = new AppearanceObjectEx();
        public AppearanceObjectEx AppearanceHeader { get; } = new AppearanceObjectEx();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo GroupFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; }
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public OptionsColumnEditForm OptionsEditForm { get; } = new OptionsColumnEditForm();
        public GridColumnSummaryItemCollection Summary { get; } = new GridColumnSummaryItemCollection();
        public int MinWidth { get; set; } = 20;
        public int MaxWidth { get; set; }
        public ColumnGroupInterval GroupInterval { get; set; }
        public ColumnSortMode SortMode { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public Type UnboundDataType { get; set; }
        public string UnboundExpression { get; set; }

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; Changed(); }
        }

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value ?? ""; Changed(); }
        }

        public RepositoryItem ColumnEdit
        {
            get { return columnEdit; }
            set
            {
                if (columnEdit != null) columnEdit.PropertiesChanged -= ColumnEdit_PropertiesChanged;
                columnEdit = value;
                // A cell shows its editor's text: a new list of the editor's repaints the grid.
                if (value != null) value.PropertiesChanged += ColumnEdit_PropertiesChanged;
                Changed();
            }
        }

        private void ColumnEdit_PropertiesChanged(object sender, EventArgs e)
        {
            OwnerView?.Invalidate();
        }

        public int Width
        {
            get { return width; }
            // Width is kept at 1 or more, and MinWidth is not applied here, whereas DevExpress
            // keeps a column no narrower than its MinWidth.
            set { width = Math.Max(value, 1); OwnerView?.OnColumnWidthChanged(this); }
        }

        public int VisibleWidth
        {
            get { return Visible ? width : 0; }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value)
                {
                    return;
                }
                visible = value;
                if (OwnerView != null)
                {
                    // Shown again, a column comes back to its place; one that never had one goes after those shown.
                    OwnerView.MoveColumn(this, value && visibleIndex < 0 ? int.MaxValue : -1);
                }
                else
                {
                    // Shown without a place yet: it goes after the columns already shown when it joins a view.
                    visibleIndex = value ? (visibleIndex >= 0 ? visibleIndex : int.MaxValue) : -1;
                }
            }
        }

        public int VisibleIndex
        {
            get { return OwnerView != null ? OwnerView.GetColumnVisibleIndex(this) : (visibleIndex == int.MaxValue ? 0 : visibleIndex); }
            set
            {
                if (OwnerView != null)
                {
                    visible = value >= 0;
                    OwnerView.MoveColumn(this, value);
                }
                else
                {
                    visibleIndex = value;
                    visible = value >= 0;
                }
            }
        }

        internal int StoredVisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; }
        }

        public int GroupIndex
        {
            get { return OwnerView != null ? OwnerView.GetGroupIndex(this) : groupIndex; }
            set
            {
                groupIndex = value;
                OwnerView?.SetGroupIndex(this, value);
            }
        }

        internal int StoredGroupIndex
        {
            get { return groupIndex; }
        }

        public void BestFit()
        {
            OwnerView?.BestFitColumn(this);
        }

        internal string GetCaption()
        {
            if (caption.Length > 0)
            {
                return caption;
            }
            // An empty caption shows the field name split at its capitals, as the user expects a heading.
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < fieldName.Length; i++)
            {
                char c = fieldName[i];
                if (i > 0 && char.IsUpper(c) && !char.IsUpper(fieldName[i - 1]))
                {
                    sb.Append(' ');
                }
                sb.Append(c == '_' ? ' ' : c);
            }
            return sb.ToString();
        }

        internal void Changed()
        {
            OwnerView?.OnColumnsChanged();
        }

        public override string ToString()
        {
            return GetCaption();
        }
    }

    public class LayoutViewColumn : GridColumn
    {
        public DevExpress.XtraGrid.Views.Layout.LayoutViewField LayoutViewField { get; set; }
    }

    public class OptionsColumn
    {
        private readonly GridColumn column;
        private bool allowEdit = true, readOnly;

        internal OptionsColumn(GridColumn column)
        {
            this.column = column;
        }

        public bool AllowEdit
        {
            get { return allowEdit; }
            set { allowEdit = value; column.Changed(); }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; column.Changed(); }
        }

        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; }
        public bool AllowIncrementalSearch { get; set; } = true;
        public DefaultBoolean AllowMerge { get; set; }
        public bool AllowMove { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; }
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; } = true;
    }

    public class OptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }

    public class OptionsColumnEditForm
    {
        public int VisibleIndex { get; set; }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly ColumnView view;

        public GridColumnCollection(ColumnView view)
        {
            this.view = view;
        }

        public GridColumn this[string fieldName]
        {
            get { return ColumnByFieldName(fieldName); }
        }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (GridColumn c in this)
            {
                if (string.Equals(c.FieldName, fieldName, StringComparison.Ordinal))
                {
                    return c;
                }
            }
            foreach (GridColumn c in this)
            {
                if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase))
                {
                    return c;
                }
            }
            return null;
        }

        public void AddRange(GridColumn[] columns)
        {
            view?.BeginUpdate();
            foreach (GridColumn c in columns)
            {
                Add(c);
            }
            view?.EndUpdate();
        }

        public GridColumn AddField(string fieldName)
        {
            var c = new GridColumn { FieldName = fieldName, Name = "col" + fieldName };
            Add(c);
            return c;
        }

        public GridColumn AddVisible(string fieldName)
        {
            return AddVisible(fieldName, "");
        }

        public GridColumn AddVisible(string fieldName, string caption)
        {
            var c = AddField(fieldName);
            c.Caption = caption;
            c.Visible = true;
            return c;
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            Attach(item);
        }

        protected override void SetItem(int index, GridColumn item)
        {
            Detach(this[index]);
            base.SetItem(index, item);
            Attach(item);
        }

        protected override void RemoveItem(int index)
        {
            GridColumn c = this[index];
            base.RemoveItem(index);
            Detach(c);
        }

        protected override void ClearItems()
        {
            var old = new List<GridColumn>(this);
            base.ClearItems();
            foreach (GridColumn c in old)
            {
                c.OwnerView = null;
            }
            view?.OnColumnsChanged();
        }

        private void Attach(GridColumn c)
        {
            if (view == null)
            {
                return;
            }
            c.OwnerView = view;
            view.OnColumnAdded(c);
        }

        private void Detach(GridColumn c)
        {
            if (c.OwnerView == view)
            {
                c.OwnerView = null;
            }
            view?.OnColumnsChanged();
        }
    }

    public class GridColumnReadOnlyCollection : ReadOnlyCollection<GridColumn>
    {
        public GridColumnReadOnlyCollection(IList<GridColumn> list) : base(list)
        {
        }

        // An index past either end gives null, not an exception.
        public new GridColumn this[int index] => index >= 0 && index < Count ? base[index] : null;
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; set; }
    }

    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        private readonly ColumnView view;

        public GridColumnSortInfoCollection(ColumnView view)
        {
            this.view = view;
        }

        public void AddRange(GridColumnSortInfo[] infos)
        {
            foreach (GridColumnSortInfo i in infos)
            {
                Items.Add(i);
            }
            view?.OnSortChanged();
        }

        public void ClearAndAddRange(GridColumnSortInfo[] infos)
        {
            ClearAndAddRange(infos, 0);
        }

        public void ClearAndAddRange(GridColumnSortInfo[] infos, int groupCount)
        {
            Items.Clear();
            foreach (GridColumnSortInfo i in infos)
            {
                Items.Add(i);
            }
            if (view != null)
            {
                view.SetGroupCount(groupCount);
            }
        }

        public void ClearSorting()
        {
            // The grouping columns stay: they sort the groups.
            int groups = view?.SortGroupCount ?? 0;
            while (Items.Count > groups)
            {
                Items.RemoveAt(Items.Count - 1);
            }
            view?.OnSortChanged();
        }

        internal GridColumnSortInfo Find(GridColumn column)
        {
            foreach (GridColumnSortInfo i in Items)
            {
                if (i.Column == column)
                {
                    return i;
                }
            }
            return null;
        }

        protected override void InsertItem(int index, GridColumnSortInfo item)
        {
            base.InsertItem(index, item);
            view?.OnSortChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            view?.OnSortChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            view?.SetGroupCount(0);
        }
    }
}
