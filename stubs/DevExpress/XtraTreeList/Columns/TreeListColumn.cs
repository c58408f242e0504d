// Stand-in for DevExpress.XtraTreeList.Columns (not served here): the columns of a TreeList, their options,
// display format and summary footer settings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraTreeList.Columns
{
    public enum AutoFilterCondition { Default, Like, Equals, Contains, BeginsWith, EndsWith }

    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowSort { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool FixedWidth { get; set; }
    }

    public class TreeListColumn : Component
    {
        private bool _visible;
        private int _visibleIndex = -1;
        private int _width = 75;
        private string _caption;

        internal TreeList TreeList;

        public string Name { get; set; }
        public string FieldName { get; set; } = string.Empty;
        public int MinWidth { get; set; } = 20;
        public int MaxWidth { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public FormatInfo Format { get; } = new FormatInfo();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public SummaryItemType SummaryFooter { get; set; } = SummaryItemType.None;
        public string SummaryFooterStrFormat { get; set; }
        public bool AllNodesSummary { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public Type UnboundDataType { get; set; }
        public object Tag { get; set; }
        public int AbsoluteIndex { get { return TreeList == null ? -1 : TreeList.Columns.IndexOf(this); } }

        public string Caption
        {
            get { return string.IsNullOrEmpty(_caption) ? FieldName : _caption; }
            set { _caption = value; TreeList?.OnColumnsChanged(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                if (_visible == value)
                {
                    return;
                }
                _visible = value;
                if (value && _visibleIndex < 0 && TreeList != null)
                {
                    _visibleIndex = TreeList.Columns.Count(c => c._visible && c != this);
                }
                else if (!value)
                {
                    _visibleIndex = -1;
                }
                TreeList?.OnColumnsChanged();
            }
        }

        public int VisibleIndex
        {
            get { return _visibleIndex; }
            set
            {
                _visibleIndex = value;
                _visible = value >= 0;
                TreeList?.OnColumnsChanged();
            }
        }

        public int Width
        {
            get { return _width; }
            set { _width = Math.Max(value, 1); TreeList?.OnColumnsChanged(); }
        }

        public void BestFit() { TreeList?.BestFitColumn(this); }

        internal string FormatValue(object value)
        {
            if (value == null || value is DBNull)
            {
                return string.Empty;
            }
            var format = Format.FormatString;
            if (!string.IsNullOrEmpty(format) && value is IFormattable f)
            {
                // Only FormatString is read, so any IFormattable value is formatted as soon as the
                // string is set, whereas DevExpress applies a FormatString only when the
                // FormatInfo's FormatType is not None.
                return format.Contains("{") ? string.Format(format, value) : f.ToString(format, null);
            }
            return Convert.ToString(value);
        }
    }

    public class TreeListColumnCollection : IEnumerable<TreeListColumn>
    {
        private readonly List<TreeListColumn> _items = new List<TreeListColumn>();
        private readonly TreeList _treeList;

        internal TreeListColumnCollection(TreeList treeList) { _treeList = treeList; }

        public int Count { get { return _items.Count; } }
        public TreeListColumn this[int index] { get { return index >= 0 && index < _items.Count ? _items[index] : null; } }

        public TreeListColumn this[string fieldName]
        {
            get { return _items.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) ?? _items.FirstOrDefault(c => c.Name == fieldName); }
        }

        public TreeListColumn Add()
        {
            var column = new TreeListColumn();
            Add(column);
            return column;
        }

        public void Add(TreeListColumn column)
        {
            column.TreeList = _treeList;
            _items.Add(column);
            // A column added in code shows only where the tree shows none, as a tree's own columns stay its display.
            if (column.VisibleIndex < 0 && column.Name == null && !column.Visible && !_items.Any(c => c.Visible))
            {
                column.Visible = true;
            }
            _treeList?.OnColumnsChanged();
        }

        public TreeListColumn AddField(string fieldName)
        {
            var column = new TreeListColumn { FieldName = fieldName };
            Add(column);
            return column;
        }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (var column in columns)
            {
                column.TreeList = _treeList;
                _items.Add(column);
            }
            _treeList?.OnColumnsChanged();
        }

        public void Remove(TreeListColumn column)
        {
            _items.Remove(column);
            _treeList?.OnColumnsChanged();
        }

        public void Clear()
        {
            _items.Clear();
            _treeList?.OnColumnsChanged();
        }

        public int IndexOf(TreeListColumn column) { return _items.IndexOf(column); }

        internal TreeListColumn Resolve(object columnID)
        {
            switch (columnID)
            {
                case TreeListColumn c:
                    return c;
                case int i:
                    return this[i];
                case string s:
                    return this[s];
                default:
                    return null;
            }
        }

        internal List<TreeListColumn> Shown()
        {
            return _items.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ThenBy(c => _items.IndexOf(c)).ToList();
        }

        public IEnumerator<TreeListColumn> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
