// Stand-in for DevExpress.XtraTreeList.Nodes (not served here): the nodes of a TreeList, holding either
// their own cell values (unbound) or a record of the bound data source.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        private readonly Dictionary<TreeListColumn, object> _values = new Dictionary<TreeListColumn, object>();
        private bool _checked;
        private bool _expanded;

        internal TreeListNode(TreeList treeList, TreeListNode parent, int id)
        {
            TreeList = treeList;
            ParentNode = parent;
            Id = id;
            Nodes = new TreeListNodes(treeList, this);
        }

        internal object Record;
        internal int RecordIndex = -1;

        public int Id { get; }
        public TreeList TreeList { get; }
        public TreeListNode ParentNode { get; internal set; }
        public TreeListNodes Nodes { get; }
        public object Tag { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int SelectImageIndex { get; set; } = -1;
        public bool HasChildren { get { return Nodes.Count > 0; } }
        public TreeListNode FirstNode { get { return Nodes.FirstNode; } }
        public int Level { get { return ParentNode == null ? 0 : ParentNode.Level + 1; } }
        public bool Focused { get { return TreeList != null && TreeList.FocusedNode == this; } }
        public bool Selected { get { return TreeList != null && TreeList.Selection.Contains(this); } }

        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                if (_expanded != value)
                {
                    _expanded = value;
                    TreeList?.OnNodesChanged();
                }
            }
        }

        public bool Checked
        {
            get
            {
                if (Record != null && TreeList != null && !string.IsNullOrEmpty(TreeList.CheckBoxFieldName))
                {
                    var v = TreeList.ReadField(Record, TreeList.CheckBoxFieldName);
                    return v is bool b && b;
                }
                return _checked;
            }
            set
            {
                _checked = value;
                if (Record != null && TreeList != null && !string.IsNullOrEmpty(TreeList.CheckBoxFieldName))
                {
                    TreeList.WriteField(Record, TreeList.CheckBoxFieldName, value);
                }
                TreeList?.Invalidate();
            }
        }

        public object this[object columnID]
        {
            get { return GetValue(columnID); }
            set { SetValue(columnID, value); }
        }

        public object GetValue(object columnID)
        {
            var column = TreeList?.Columns.Resolve(columnID);
            if (column == null)
            {
                return null;
            }
            if (Record != null && !string.IsNullOrEmpty(column.FieldName))
            {
                var v = TreeList.ReadField(Record, column.FieldName);
                if (v != null || !_values.ContainsKey(column))
                {
                    return v;
                }
            }
            object value;
            return _values.TryGetValue(column, out value) ? value : null;
        }

        public void SetValue(object columnID, object value)
        {
            var column = TreeList?.Columns.Resolve(columnID);
            if (column == null)
            {
                return;
            }
            if (Record != null && !string.IsNullOrEmpty(column.FieldName) && TreeList.WriteField(Record, column.FieldName, value))
            {
                TreeList.Invalidate();
                return;
            }
            _values[column] = value;
            TreeList?.Invalidate();
        }

        /// <summary>
        /// Display text comes only from the column's Format; ColumnEdit is never consulted, while
        /// DevExpress builds display text through the column's repository editor, so an editor's
        /// own display value is not produced here.
        /// </summary>
        public string GetDisplayText(object columnID)
        {
            var column = TreeList?.Columns.Resolve(columnID);
            return column == null ? string.Empty : column.FormatValue(GetValue(column));
        }

        public void Expand() { Expanded = true; }
        public void Collapse() { Expanded = false; }

        public void ExpandAll()
        {
            TreeList?.BeginUpdate();
            SetExpanded(this, true);
            TreeList?.EndUpdate();
        }

        public void CollapseAll()
        {
            TreeList?.BeginUpdate();
            SetExpanded(this, false);
            TreeList?.EndUpdate();
        }

        private static void SetExpanded(TreeListNode node, bool expanded)
        {
            node.Expanded = expanded;
            foreach (var child in node.Nodes)
            {
                SetExpanded(child, expanded);
            }
        }

        internal bool IsVisibleThroughParents()
        {
            for (var p = ParentNode; p != null; p = p.ParentNode)
            {
                if (!p.Expanded)
                {
                    return false;
                }
            }
            return true;
        }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> _items = new List<TreeListNode>();
        private readonly TreeList _treeList;

        internal TreeListNodes(TreeList treeList, TreeListNode owner)
        {
            _treeList = treeList;
            ParentNode = owner;
        }

        public TreeListNode ParentNode { get; }
        public int Count { get { return _items.Count; } }
        public TreeListNode this[int index] { get { return _items[index]; } }
        public TreeListNode FirstNode { get { return _items.Count > 0 ? _items[0] : null; } }
        public TreeListNode LastNode { get { return _items.Count > 0 ? _items[_items.Count - 1] : null; } }

        public int IndexOf(TreeListNode node) { return _items.IndexOf(node); }

        internal void AddInternal(TreeListNode node) { _items.Add(node); }
        internal void ClearInternal() { _items.Clear(); }

        public void Clear()
        {
            _items.Clear();
            _treeList?.OnNodesRemoved();
        }

        public void Remove(TreeListNode node)
        {
            if (node != null && _items.Remove(node))
            {
                node.ParentNode = null;
                _treeList?.OnNodesRemoved();
            }
            else if (node != null && node.ParentNode != null && node.ParentNode.Nodes != this)
            {
                node.ParentNode.Nodes.Remove(node);
            }
        }

        public IEnumerator<TreeListNode> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
