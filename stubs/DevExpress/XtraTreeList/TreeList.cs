// Stand-in for DevExpress.XtraTreeList (not served here): TreeList as a painted tree of rows with columns,
// filled by AppendNode (unbound) or from a DataSource by KeyFieldName/ParentFieldName; focus, selection,
// check boxes, find panel, preview rows, summary footer, drag of nodes and the draw/style events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class TreeList : Control, ISupportInitialize
    {
        private const int ButtonSize = 9;
        private readonly TreeListNodes _nodes;
        private readonly VScrollBar _scroll = new VScrollBar();
        private readonly TextBox _findBox = new TextBox();
        private readonly Timer _findTimer = new Timer();
        private object _dataSource;
        private IBindingList _boundList;
        private TreeListNode _focusedNode;
        private int _nextId;
        private int _updateCount;
        private bool _loading;
        private List<Row> _rows;
        private string _findText;
        private Func<TreeListNode, bool> _columnFilter;
        private TreeListNode _dragNode;
        private Point _dragFrom;
        private DevExpress.XtraEditors.BaseEdit _editor;
        private TreeListNode _editorNode;
        private TreeListColumn _editorColumn;
        private bool _clickOnFocused;

        private sealed class Row
        {
            public TreeListNode Node;
            public int Top;
            public int Height;
            public int CellHeight;
            public string Preview;
        }

        public TreeList()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            _nodes = new TreeListNodes(this, null);
            Columns = new TreeListColumnCollection(this);
            Selection = new TreeListMultiSelection(this);
            OptionsView.Changed = LayoutChanged;
            _scroll.Dock = DockStyle.Right;
            _scroll.Visible = false;
            _scroll.ValueChanged += (s, e) => { CloseEditor(); Invalidate(); };
            Controls.Add(_scroll);
            _findBox.Dock = DockStyle.Top;
            _findBox.Visible = false;
            _findBox.TextChanged += (s, e) =>
            {
                _findTimer.Stop();
                _findTimer.Interval = Math.Max(1, OptionsFind.FindDelay);
                _findTimer.Start();
            };
            _findTimer.Tick += (s, e) =>
            {
                _findTimer.Stop();
                _findText = _findBox.Text.Trim();
                OnNodesChanged();
            };
            Controls.Add(_findBox);
        }

        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsFind OptionsFind { get; } = new TreeListOptionsFind();
        public TreeListOptionsNavigation OptionsNavigation { get; } = new TreeListOptionsNavigation();
        public TreeListOptionsDragAndDrop OptionsDragAndDrop { get; } = new TreeListOptionsDragAndDrop();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public TreeListColumnCollection Columns { get; }
        public TreeListMultiSelection Selection { get; }
        public TreeListNodes Nodes { get { return _nodes; } }
        public TreeListViewStyle ViewStyle { get; set; }
        public int TreeLevelWidth { get; set; } = 18;
        public int MinWidth { get; set; } = 20;
        public int RowHeight { get; set; }
        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        public string CheckBoxFieldName { get; set; }
        public string PreviewFieldName { get; set; }
        public string ImageIndexFieldName { get; set; }
        public object SelectImageList { get; set; }
        public TreeListColumn FocusedColumn { get; set; }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                if (_boundList != null)
                {
                    _boundList.ListChanged -= BoundList_ListChanged;
                }
                _dataSource = value;
                _boundList = value as IBindingList;
                if (_boundList == null && value is IListSource source)
                {
                    _boundList = source.GetList() as IBindingList;
                }
                if (_boundList != null)
                {
                    _boundList.ListChanged += BoundList_ListChanged;
                }
                LoadFromDataSource();
            }
        }

        public TreeListNode FocusedNode
        {
            get { return _focusedNode; }
            set { SetFocusedNode(value); }
        }

        public DevExpress.XtraEditors.BaseEdit ActiveEditor { get { return _editor; } }

        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
        public event CalcNodeHeightEventHandler CalcNodeHeight;
        public event GetPreviewTextEventHandler GetPreviewText;
        public event GetCustomSummaryValueEventHandler GetCustomSummaryValue;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event NodeEventHandler AfterCheckNode;
        public event BeforeDropNodeEventHandler BeforeDropNode;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event RowClickEventHandler RowClick;

        public void BeginInit() { _updateCount++; }

        public void EndInit()
        {
            _updateCount = Math.Max(0, _updateCount - 1);
            OnNodesChanged();
        }

        public void BeginUpdate() { _updateCount++; }

        public void EndUpdate()
        {
            _updateCount = Math.Max(0, _updateCount - 1);
            OnNodesChanged();
        }

        public void BeginUnboundLoad() { _loading = true; _updateCount++; }

        public void EndUnboundLoad()
        {
            _loading = false;
            EndUpdate();
            EnsureFocus();
        }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            var owner = parentNode == null ? _nodes : parentNode.Nodes;
            var node = new TreeListNode(this, parentNode, _nextId++);
            if (nodeData is object[] values)
            {
                for (int i = 0; i < values.Length && i < Columns.Count; i++)
                {
                    node.SetValue(i, values[i]);
                }
            }
            else if (nodeData != null && !(nodeData is string))
            {
                node.Record = nodeData;
            }
            owner.AddInternal(node);
            if (!_loading)
            {
                OnNodesChanged();
                EnsureFocus();
            }
            return node;
        }

        public TreeListNode AppendNode(object nodeData, int parentNodeId)
        {
            return AppendNode(nodeData, FindNodeByID(parentNodeId));
        }

        public TreeListNode FindNodeByID(int id) { return GetNodeList().FirstOrDefault(n => n.Id == id); }

        public void ClearNodes()
        {
            _nodes.ClearInternal();
            Selection.Clear();
            OnNodesChanged();
            SetFocusedNode(null);
        }

        public object GetDataRecordByNode(TreeListNode node) { return node?.Record; }

        public List<TreeListNode> GetNodeList()
        {
            var list = new List<TreeListNode>();
            Collect(_nodes, list);
            return list;
        }

        public List<TreeListNode> GetAllCheckedNodes() { return GetNodeList().Where(n => n.Checked).ToList(); }

        public void ExpandAll()
        {
            BeginUpdate();
            foreach (var node in GetNodeList())
            {
                node.Expanded = true;
            }
            EndUpdate();
        }

        public void CollapseAll()
        {
            BeginUpdate();
            foreach (var node in GetNodeList())
            {
                node.Expanded = false;
            }
            EndUpdate();
        }

        public void ExpandToLevel(int level)
        {
            BeginUpdate();
            foreach (var node in GetNodeList())
            {
                node.Expanded = node.Level <= level;
            }
            EndUpdate();
        }

        public void CloseEditor()
        {
            if (_editor == null)
            {
                return;
            }
            var editor = _editor;
            _editor = null;
            _editorNode = null;
            _editorColumn = null;
            Controls.Remove(editor);
            editor.Dispose();
            Invalidate();
        }

        private void ShowEditor(TreeListNode node, TreeListColumn column)
        {
            CloseEditor();
            if (!OptionsBehavior.Editable || column == null || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly)
            {
                return;
            }
            var layout = Layout();
            var row = Rows().FirstOrDefault(r => r.Node == node);
            if (row == null || !layout.ColumnBounds.ContainsKey(column))
            {
                return;
            }
            var cb = layout.ColumnBounds[column];
            var bounds = new Rectangle(cb.Left, layout.RowsTop + row.Top - layout.Offset, cb.Width, row.CellHeight);
            var editor = (column.ColumnEdit ?? new RepositoryItemTextEdit()).CreateEditor();
            editor.EditValue = node.GetValue(column);
            editor.EditValueChanged += (s, e) =>
            {
                if (_editor == editor)
                {
                    node.SetValue(column, editor.EditValue);
                }
            };
            // Enter keeps the typed value and closes the editor, the tree taking the keys again.
            editor.KeyDown += (s, e) =>
            {
                // Only Enter is handled here. Escape leaves the editor open, and since each change
                // is written to the node at once there is nothing to undo. In DevExpress, Escape
                // closes the editor and discards the edit.
                if (e.KeyCode == Keys.Enter && _editor == editor)
                {
                    Focus();
                    CloseEditor();
                }
            };
            editor.Bounds = bounds;
            _editor = editor;
            _editorNode = node;
            _editorColumn = column;
            Controls.Add(editor);
            editor.Focus();
        }

        public void SetFocusedNode(TreeListNode node)
        {
            if (node == _focusedNode)
            {
                return;
            }
            CloseEditor();
            var old = _focusedNode;
            _focusedNode = node;
            // Only Control extends the selection in this stub, and Shift does not select a range
            // of nodes. DevExpress supports Shift range selection when MultiSelect is on.
            if (!(OptionsSelection.MultiSelect && (ModifierKeys & Keys.Control) != 0))
            {
                Selection.Set(node);
            }
            else
            {
                Selection.Add(node);
            }
            if (node != null)
            {
                for (var p = node.ParentNode; p != null; p = p.ParentNode)
                {
                    p.Expanded = true;
                }
                SyncPosition(node);
                ScrollIntoView(node);
            }
            Invalidate();
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
        }

        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            var info = new TreeListHitInfo { HitInfoType = HitInfoType.Empty };
            var layout = Layout();
            if (pt.Y < layout.RowsTop)
            {
                info.HitInfoType = pt.Y >= layout.HeaderTop ? HitInfoType.Column : HitInfoType.None;
                info.Column = ColumnAt(layout, pt.X);
                return info;
            }
            if (layout.FooterHeight > 0 && pt.Y >= layout.FooterTop)
            {
                info.HitInfoType = HitInfoType.SummaryFooter;
                info.Column = ColumnAt(layout, pt.X);
                return info;
            }
            var row = RowAt(layout, pt.Y);
            if (row == null)
            {
                return info;
            }
            info.Node = row.Node;
            info.Column = ColumnAt(layout, pt.X);
            // Over a node's image this stub reports Cell and never returns SelectImage or
            // StateImage, which DevExpress reports for those areas.
            info.HitInfoType = pt.X < layout.Left ? HitInfoType.RowIndicator : HitInfoType.Cell;
            var first = layout.Shown.FirstOrDefault();
            var rowTop = layout.RowsTop + row.Top - layout.Offset;
            if (first != null && info.Column == first && pt.Y < rowTop + row.CellHeight)
            {
                var x = layout.ColumnBounds[first].Left + row.Node.Level * TreeLevelWidth;
                if (HasButtonArea(row.Node))
                {
                    if (pt.X >= x && pt.X < x + TreeLevelWidth && row.Node.HasChildren && OptionsView.ShowButtons)
                    {
                        info.HitInfoType = HitInfoType.Button;
                    }
                    x += TreeLevelWidth;
                }
                if (HasCheckBox(row.Node) && pt.X >= x && pt.X < x + 18)
                {
                    info.HitInfoType = HitInfoType.NodeCheckBox;
                }
            }
            else if (pt.Y >= rowTop + row.CellHeight)
            {
                info.HitInfoType = HitInfoType.Row;
            }
            return info;
        }

        public void ForceInitialize()
        {
            if (_dataSource != null && _nodes.Count == 0)
            {
                LoadFromDataSource();
            }
            _rows = null;
        }

        public void BestFitColumns()
        {
            foreach (var column in Columns.Shown())
            {
                BestFitColumn(column);
            }
        }

        internal void BestFitColumn(TreeListColumn column)
        {
            var first = Columns.Shown().FirstOrDefault() == column;
            var width = TextRenderer.MeasureText(column.Caption ?? "", Font).Width + 12;
            foreach (var node in GetNodeList())
            {
                var w = TextRenderer.MeasureText(node.GetDisplayText(column), Font).Width + 10;
                if (first)
                {
                    w += (node.Level + 1) * TreeLevelWidth + (HasCheckBox(node) ? 18 : 0);
                }
                width = Math.Max(width, w);
            }
            if (column.MaxWidth > 0)
            {
                width = Math.Min(width, column.MaxWidth);
            }
            column.Width = Math.Max(width, column.MinWidth);
        }

        public void LayoutChanged()
        {
            _rows = null;
            Invalidate();
        }

        public void SetAutoFilterValue(TreeListColumn column, object value, AutoFilterCondition condition)
        {
            var text = Convert.ToString(value) ?? string.Empty;
            if (column == null || text.Length == 0)
            {
                _columnFilter = null;
            }
            else
            {
                _columnFilter = n =>
                {
                    var cell = n.GetDisplayText(column);
                    switch (condition)
                    {
                        case AutoFilterCondition.Equals:
                            return string.Equals(cell, text, StringComparison.CurrentCultureIgnoreCase);
                        case AutoFilterCondition.BeginsWith:
                        case AutoFilterCondition.Like:
                            return cell.StartsWith(text, StringComparison.CurrentCultureIgnoreCase);
                        case AutoFilterCondition.EndsWith:
                            return cell.EndsWith(text, StringComparison.CurrentCultureIgnoreCase);
                        default:
                            return cell.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0;
                    }
                };
            }
            OnNodesChanged();
        }

        internal object ReadField(object record, string field)
        {
            if (record == null || string.IsNullOrEmpty(field))
            {
                return null;
            }
            var pd = TypeDescriptor.GetProperties(record).Find(field, true);
            return pd?.GetValue(record);
        }

        internal bool WriteField(object record, string field, object value)
        {
            var pd = record == null || string.IsNullOrEmpty(field) ? null : TypeDescriptor.GetProperties(record).Find(field, true);
            if (pd == null || pd.IsReadOnly)
            {
                return false;
            }
            var target = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
            if (value != null && !target.IsInstanceOfType(value) && value is IConvertible)
            {
                value = Convert.ChangeType(value, target);
            }
            pd.SetValue(record, value);
            return true;
        }

        internal void OnColumnsChanged()
        {
            _rows = null;
            Invalidate();
        }

        internal void OnNodesChanged()
        {
            _rows = null;
            if (_editor != null && (_editorNode == null || !_editorNode.IsVisibleThroughParents()))
            {
                CloseEditor();
            }
            if (_updateCount == 0)
            {
                Invalidate();
            }
        }

        internal void OnNodesRemoved()
        {
            var all = new HashSet<TreeListNode>(GetNodeList());
            Selection.Prune(all.Contains);
            OnNodesChanged();
            if (_focusedNode != null && !all.Contains(_focusedNode))
            {
                SetFocusedNode(null);
                EnsureFocus();
            }
        }

        private static void Collect(TreeListNodes nodes, List<TreeListNode> list)
        {
            foreach (var node in nodes)
            {
                list.Add(node);
                Collect(node.Nodes, list);
            }
        }

        private void EnsureFocus()
        {
            if (_focusedNode == null && _nodes.Count > 0 && _updateCount == 0)
            {
                SetFocusedNode(_nodes.FirstNode);
            }
        }

        private void BoundList_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && e.PropertyDescriptor != null)
            {
                Invalidate();
                return;
            }
            LoadFromDataSource();
        }

        private void LoadFromDataSource()
        {
            var oldRecord = _focusedNode?.Record;
            var hadFocus = _focusedNode != null;
            CloseEditor();
            _nodes.ClearInternal();
            Selection.Clear();
            _focusedNode = null;
            var list = _dataSource == null ? null : ListBindingHelper.GetList(_dataSource) as IEnumerable;
            if (list != null)
            {
                var records = list.Cast<object>().ToList();
                if (Columns.Count == 0 && records.Count > 0)
                {
                    foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(records[0]))
                    {
                        if (pd.Name != KeyFieldName && pd.Name != ParentFieldName && pd.Name != CheckBoxFieldName)
                        {
                            Columns.Add(new TreeListColumn { FieldName = pd.Name, Caption = pd.DisplayName, Visible = true });
                        }
                    }
                }
                var byKey = new Dictionary<object, TreeListNode>();
                var pending = new List<Tuple<TreeListNode, object>>();
                for (int i = 0; i < records.Count; i++)
                {
                    var node = new TreeListNode(this, null, _nextId++) { Record = records[i], RecordIndex = i };
                    var key = ReadField(records[i], KeyFieldName);
                    if (key != null && !byKey.ContainsKey(key))
                    {
                        byKey[key] = node;
                    }
                    pending.Add(Tuple.Create(node, ReadField(records[i], ParentFieldName)));
                }
                foreach (var p in pending)
                {
                    TreeListNode parent;
                    if (p.Item2 != null && byKey.TryGetValue(p.Item2, out parent) && parent != p.Item1 && !IsAncestor(p.Item1, parent, pending))
                    {
                        p.Item1.ParentNode = parent;
                        parent.Nodes.AddInternal(p.Item1);
                    }
                    else
                    {
                        _nodes.AddInternal(p.Item1);
                    }
                }
            }
            _rows = null;
            var keep = oldRecord == null ? null : GetNodeList().FirstOrDefault(n => Equals(n.Record, oldRecord));
            if (keep != null || _nodes.Count > 0)
            {
                SetFocusedNode(keep ?? _nodes.FirstNode);
            }
            else if (hadFocus)
            {
                FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(null, null));
            }
            Invalidate();
        }

        private bool IsAncestor(TreeListNode node, TreeListNode candidateParent, List<Tuple<TreeListNode, object>> pending)
        {
            for (var p = candidateParent.ParentNode; p != null; p = p.ParentNode)
            {
                if (p == node)
                {
                    return true;
                }
            }
            return false;
        }

        private void SyncPosition(TreeListNode node)
        {
            if (node.Record == null || node.RecordIndex < 0 || _dataSource == null || BindingContext == null)
            {
                return;
            }
            var cm = BindingContext[_dataSource] as CurrencyManager;
            if (cm != null && node.RecordIndex < cm.Count && cm.Position < cm.Count && cm.Position != node.RecordIndex)
            {
                cm.Position = node.RecordIndex;
            }
        }

        private bool HasButtonArea(TreeListNode node) { return OptionsView.ShowRoot || node.Level > 0; }

        private bool HasCheckBox(TreeListNode node)
        {
            if (node.Level == 0 && OptionsView.RootCheckBoxStyle != NodeCheckBoxStyle.Default)
            {
                return OptionsView.RootCheckBoxStyle == NodeCheckBoxStyle.Check || OptionsView.RootCheckBoxStyle == NodeCheckBoxStyle.Radio;
            }
            return OptionsView.CheckBoxStyle == DefaultNodeCheckBoxStyle.Check || OptionsView.CheckBoxStyle == DefaultNodeCheckBoxStyle.Radio;
        }

        private bool Matches(TreeListNode node)
        {
            if (_columnFilter != null && !_columnFilter(node))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(_findText))
            {
                return Columns.Shown().Any(c => node.GetDisplayText(c).IndexOf(_findText, StringComparison.CurrentCultureIgnoreCase) >= 0);
            }
            return true;
        }

        private bool Filtering { get { return _columnFilter != null || !string.IsNullOrEmpty(_findText); } }

        private bool ShowsAny(TreeListNode node)
        {
            return Matches(node) || node.Nodes.Any(ShowsAny);
        }

        private List<Row> Rows()
        {
            if (_rows != null)
            {
                return _rows;
            }
            var rows = new List<Row>();
            var filtering = Filtering;
            // This stub ignores AutoNodeHeight. Every row gets this font-based height unless
            // CalcNodeHeight changes it, so wrapped or multi-line cell text never makes a row
            // taller as it can in DevExpress.
            var baseHeight = RowHeight > 0 ? RowHeight : Font.Height + 7;
            var top = 0;
            Action<TreeListNodes> add = null;
            add = nodes =>
            {
                foreach (var node in nodes)
                {
                    if (filtering && !ShowsAny(node))
                    {
                        continue;
                    }
                    var height = baseHeight;
                    if (CalcNodeHeight != null)
                    {
                        var e = new CalcNodeHeightEventArgs(node, height);
                        CalcNodeHeight(this, e);
                        height = Math.Max(4, e.NodeHeight);
                    }
                    var row = new Row { Node = node, Top = top, CellHeight = height };
                    if (OptionsView.ShowPreview)
                    {
                        var text = Convert.ToString(ReadField(node.Record, PreviewFieldName));
                        if (GetPreviewText != null)
                        {
                            var e = new GetPreviewTextEventArgs(node, text);
                            GetPreviewText(this, e);
                            text = e.PreviewText;
                        }
                        row.Preview = text;
                        if (!string.IsNullOrEmpty(text))
                        {
                            var lines = OptionsView.AutoCalcPreviewLineCount ? text.Split('\n').Length : 1;
                            height += lines * Font.Height + 4;
                        }
                    }
                    row.Height = height;
                    top += height;
                    rows.Add(row);
                    if (node.Expanded || filtering)
                    {
                        add(node.Nodes);
                    }
                }
            };
            add(_nodes);
            _rows = rows;
            return rows;
        }

        private sealed class LayoutInfo
        {
            public int HeaderTop;
            public int RowsTop;
            public int RowsBottom;
            public int FooterTop;
            public int FooterHeight;
            public int Left;
            public int Right;
            public List<TreeListColumn> Shown;
            public Dictionary<TreeListColumn, Rectangle> ColumnBounds = new Dictionary<TreeListColumn, Rectangle>();
            public int Offset;
        }

        private LayoutInfo Layout()
        {
            var l = new LayoutInfo();
            // Here the find panel shows only while AlwaysVisible is set. Ctrl+F does not open it
            // as it does in DevExpress.
            if (_findBox.Visible != OptionsFind.AlwaysVisible)
            {
                _findBox.Visible = OptionsFind.AlwaysVisible;
            }
            var top = _findBox.Visible ? _findBox.Height : 0;
            l.HeaderTop = top;
            var showHeader = OptionsView.ShowColumns && ViewStyle != TreeListViewStyle.TreeView;
            l.RowsTop = top + (showHeader ? Font.Height + 8 : 0);
            l.FooterHeight = OptionsView.ShowSummaryFooter ? Font.Height + 8 : 0;
            l.FooterTop = ClientSize.Height - l.FooterHeight;
            l.RowsBottom = l.FooterTop;
            l.Left = OptionsView.ShowIndicator && ViewStyle != TreeListViewStyle.TreeView ? 14 : 0;
            var rows = Rows();
            var total = rows.Count == 0 ? 0 : rows[rows.Count - 1].Top + rows[rows.Count - 1].Height;
            var visible = l.RowsBottom - l.RowsTop;
            var needScroll = total > visible && visible > 0;
            if (_scroll.Visible != needScroll)
            {
                _scroll.Visible = needScroll;
            }
            if (needScroll)
            {
                _scroll.Maximum = total;
                _scroll.LargeChange = Math.Max(1, visible);
                _scroll.SmallChange = Math.Max(1, Font.Height + 7);
                if (_scroll.Value > total - visible)
                {
                    _scroll.Value = Math.Max(0, total - visible);
                }
            }
            l.Offset = needScroll ? _scroll.Value : 0;
            // This stub has no horizontal scroll bar. With AutoWidth off, columns wider than the
            // control are clipped, where DevExpress lets the user scroll sideways.
            l.Right = ClientSize.Width - (needScroll ? _scroll.Width : 0);
            l.Shown = Columns.Shown();
            var available = Math.Max(1, l.Right - l.Left);
            var sum = Math.Max(1, l.Shown.Sum(c => c.Width));
            var x = l.Left;
            for (int i = 0; i < l.Shown.Count; i++)
            {
                var c = l.Shown[i];
                var w = OptionsView.AutoWidth ? (i == l.Shown.Count - 1 ? l.Right - x : c.Width * available / sum) : c.Width;
                l.ColumnBounds[c] = new Rectangle(x, l.HeaderTop, Math.Max(1, w), l.RowsTop - l.HeaderTop);
                x += w;
            }
            return l;
        }

        private TreeListColumn ColumnAt(LayoutInfo layout, int x)
        {
            return layout.Shown.FirstOrDefault(c => x >= layout.ColumnBounds[c].Left && x < layout.ColumnBounds[c].Right);
        }

        private Row RowAt(LayoutInfo layout, int y)
        {
            if (y < layout.RowsTop || y >= layout.RowsBottom)
            {
                return null;
            }
            var pos = y - layout.RowsTop + layout.Offset;
            return Rows().FirstOrDefault(r => pos >= r.Top && pos < r.Top + r.Height);
        }

        private void ScrollIntoView(TreeListNode node)
        {
            if (!_scroll.Visible)
            {
                return;
            }
            var row = Rows().FirstOrDefault(r => r.Node == node);
            var layout = Layout();
            if (row == null)
            {
                return;
            }
            var visible = layout.RowsBottom - layout.RowsTop;
            if (row.Top < _scroll.Value)
            {
                _scroll.Value = row.Top;
            }
            else if (row.Top + row.Height > _scroll.Value + visible)
            {
                _scroll.Value = Math.Min(_scroll.Maximum, Math.Max(0, row.Top + row.Height - visible));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            var layout = Layout();
            g.Clear(BackColor);
            using (var cache = new GraphicsCache(g))
            {
                var gridLines = ViewStyle != TreeListViewStyle.TreeView;
                if (layout.RowsTop > layout.HeaderTop)
                {
                    foreach (var c in layout.Shown)
                    {
                        var r = layout.ColumnBounds[c];
                        var back = c.AppearanceHeader.Options.UseBackColor ? c.AppearanceHeader.BackColor : SystemColors.Control;
                        cache.FillRectangle(back, r);
                        ControlPaint.DrawBorder3D(g, r, Border3DStyle.Etched, Border3DSide.Right | Border3DSide.Bottom);
                        var fore = c.AppearanceHeader.Options.UseForeColor ? c.AppearanceHeader.ForeColor : SystemColors.ControlText;
                        DrawText(g, c.Caption, c.AppearanceHeader.Options.UseFont ? c.AppearanceHeader.Font : Font, fore, Rectangle.Inflate(r, -3, 0), c.AppearanceHeader.TextOptions.HAlignment);
                    }
                }
                g.SetClip(new Rectangle(0, layout.RowsTop, layout.Right, Math.Max(0, layout.RowsBottom - layout.RowsTop)));
                foreach (var row in Rows())
                {
                    var y = layout.RowsTop + row.Top - layout.Offset;
                    if (y + row.Height < layout.RowsTop || y > layout.RowsBottom)
                    {
                        continue;
                    }
                    PaintRow(cache, layout, row, y, gridLines);
                }
                g.ResetClip();
                if (layout.FooterHeight > 0)
                {
                    PaintFooter(cache, layout);
                }
            }
            base.OnPaint(e);
        }

        private void PaintRow(GraphicsCache cache, LayoutInfo layout, Row row, int y, bool gridLines)
        {
            var g = cache.Graphics;
            var node = row.Node;
            var focused = node == _focusedNode;
            var selected = Selection.Contains(node);
            if (layout.Left > 0)
            {
                var ind = new Rectangle(0, y, layout.Left, row.Height);
                cache.FillRectangle(SystemColors.Control, ind);
                if (focused)
                {
                    var cy = y + row.CellHeight / 2;
                    g.FillPolygon(Brushes.Black, new[] { new Point(4, cy - 4), new Point(9, cy), new Point(4, cy + 4) });
                }
            }
            for (int i = 0; i < layout.Shown.Count; i++)
            {
                var column = layout.Shown[i];
                var cb = layout.ColumnBounds[column];
                var cell = new Rectangle(cb.Left, y, cb.Width, row.CellHeight);
                var textBounds = cell;
                if (i == 0)
                {
                    var x = cell.Left + node.Level * TreeLevelWidth;
                    if (HasButtonArea(node))
                    {
                        x += TreeLevelWidth;
                    }
                    if (HasCheckBox(node))
                    {
                        x += 18;
                    }
                    var image = NodeImage(node);
                    if (image != null)
                    {
                        x += Math.Min(image.Width, 16) + 2;
                    }
                    textBounds = new Rectangle(x, cell.Top, Math.Max(1, cell.Right - x), cell.Height);
                }
                var appearance = CellAppearance(node, column, focused, selected);
                NodeCellStyle?.Invoke(this, new GetCustomNodeCellStyleEventArgs(node, column, appearance));
                var value = node.GetValue(column);
                var args = new CustomDrawNodeCellEventArgs(cache, textBounds, appearance, node, column, value, column.ColumnEdit != null && value != null && !(value is DBNull) ? column.ColumnEdit.GetDisplayText(column.Format, value) : column.FormatValue(value));
                CustomDrawNodeCell?.Invoke(this, args);
                if (!args.Handled)
                {
                    cache.FillRectangle(appearance.BackColor, cell);
                    DrawText(g, args.CellText, appearance.Font, appearance.ForeColor, Rectangle.Inflate(textBounds, -3, 0), appearance.TextOptions.HAlignment, appearance.TextOptions.VAlignment);
                }
                if (i == 0)
                {
                    PaintTreeGlyphs(g, node, cell, row.CellHeight);
                }
                if (gridLines && OptionsView.ShowVertLines)
                {
                    g.DrawLine(SystemPens.ControlLight, cell.Right - 1, cell.Top, cell.Right - 1, cell.Bottom - 1);
                }
            }
            if (!string.IsNullOrEmpty(row.Preview))
            {
                var first = layout.Shown.FirstOrDefault();
                var left = first == null ? layout.Left : layout.ColumnBounds[first].Left + (node.Level + 1) * TreeLevelWidth;
                var r = new Rectangle(left, y + row.CellHeight, layout.Right - left, row.Height - row.CellHeight);
                var pa = Appearance.Preview;
                cache.FillRectangle(pa.Options.UseBackColor ? pa.BackColor : BackColor, new Rectangle(layout.Left, r.Top, layout.Right - layout.Left, r.Height));
                TextRenderer.DrawText(g, row.Preview, pa.Options.UseFont ? pa.Font : Font, r, pa.Options.UseForeColor ? pa.ForeColor : Color.DimGray, TextFormatFlags.WordBreak | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
            if (gridLines && OptionsView.ShowHorzLines)
            {
                g.DrawLine(SystemPens.ControlLight, layout.Left, y + row.Height - 1, layout.Right, y + row.Height - 1);
            }
        }

        private AppearanceObject CellAppearance(TreeListNode node, TreeListColumn column, bool focused, bool selected)
        {
            var a = new AppearanceObject();
            var cellApp = column.AppearanceCell;
            a.Font = cellApp.Options.UseFont ? cellApp.Font : Font;
            a.BackColor = cellApp.Options.UseBackColor ? cellApp.BackColor : BackColor;
            a.ForeColor = cellApp.Options.UseForeColor ? cellApp.ForeColor : ForeColor;
            a.TextOptions.HAlignment = cellApp.TextOptions.HAlignment;
            a.TextOptions.VAlignment = cellApp.TextOptions.VAlignment;
            if (selected && !focused)
            {
                Apply(a, Appearance.SelectedRow, SystemColors.ControlLight, ForeColor);
            }
            if (focused && OptionsSelection.EnableAppearanceFocusedRow)
            {
                Apply(a, Appearance.FocusedRow, SystemColors.Highlight, SystemColors.HighlightText);
            }
            var focusedColumn = FocusedColumn ?? Columns.Shown().FirstOrDefault();
            if (focused && column == focusedColumn && OptionsSelection.EnableAppearanceFocusedCell)
            {
                // A focused cell given only its own back colour shows the cell's text colour, not the focused row's highlight text.
                if (Appearance.FocusedCell.Options.UseBackColor && !Appearance.FocusedRow.Options.UseForeColor) a.ForeColor = cellApp.Options.UseForeColor ? cellApp.ForeColor : ForeColor;
                Apply(a, Appearance.FocusedCell, OptionsSelection.EnableAppearanceFocusedRow ? a.BackColor : SystemColors.Highlight, OptionsSelection.EnableAppearanceFocusedRow ? a.ForeColor : SystemColors.HighlightText);
            }
            return a;
        }

        private static void Apply(AppearanceObject target, AppearanceObject source, Color back, Color fore)
        {
            target.BackColor = source.Options.UseBackColor ? source.BackColor : back;
            // An appearance that names only its own back colour keeps the cell's text colour.
            target.ForeColor = source.Options.UseForeColor ? source.ForeColor : source.Options.UseBackColor ? target.ForeColor : fore;
            if (source.Options.UseFont)
            {
                target.Font = source.Font;
            }
        }

        private Image NodeImage(TreeListNode node)
        {
            var index = node.ImageIndex;
            if (!string.IsNullOrEmpty(ImageIndexFieldName) && node.Record != null)
            {
                var v = ReadField(node.Record, ImageIndexFieldName);
                if (v != null && (v is int || v is Enum || v is short || v is byte))
                {
                    index = Convert.ToInt32(v);
                }
            }
            if (index < 0)
            {
                return null;
            }
            if (SelectImageList is ImageList list)
            {
                return index < list.Images.Count ? list.Images[index] : null;
            }
            if (SelectImageList is ImageCollection collection)
            {
                return index < collection.Images.Count ? collection.Images[index] : null;
            }
            return null;
        }

        private void PaintTreeGlyphs(Graphics g, TreeListNode node, Rectangle cell, int height)
        {
            var x = cell.Left + node.Level * TreeLevelWidth;
            var cy = cell.Top + height / 2;
            if (HasButtonArea(node))
            {
                if (node.HasChildren && OptionsView.ShowButtons)
                {
                    var b = new Rectangle(x + (TreeLevelWidth - ButtonSize) / 2, cy - ButtonSize / 2, ButtonSize, ButtonSize);
                    g.FillRectangle(Brushes.White, b);
                    g.DrawRectangle(Pens.Gray, b);
                    g.DrawLine(Pens.Black, b.Left + 2, cy, b.Right - 2, cy);
                    if (!node.Expanded)
                    {
                        g.DrawLine(Pens.Black, b.Left + ButtonSize / 2, b.Top + 2, b.Left + ButtonSize / 2, b.Bottom - 2);
                    }
                }
                x += TreeLevelWidth;
            }
            if (HasCheckBox(node))
            {
                ControlPaint.DrawCheckBox(g, new Rectangle(x + 2, cy - 7, 14, 14), node.Checked ? ButtonState.Checked | ButtonState.Flat : ButtonState.Normal | ButtonState.Flat);
                x += 18;
            }
            var image = NodeImage(node);
            if (image != null)
            {
                var size = Math.Min(image.Width, 16);
                g.DrawImage(image, new Rectangle(x, cy - size / 2, size, size));
            }
        }

        private void PaintFooter(GraphicsCache cache, LayoutInfo layout)
        {
            var g = cache.Graphics;
            var r = new Rectangle(0, layout.FooterTop, layout.Right, layout.FooterHeight);
            cache.FillRectangle(SystemColors.Control, r);
            g.DrawLine(SystemPens.ControlDark, 0, r.Top, layout.Right, r.Top);
            foreach (var column in layout.Shown)
            {
                if (column.SummaryFooter == SummaryItemType.None)
                {
                    continue;
                }
                var cb = layout.ColumnBounds[column];
                var text = SummaryText(column);
                DrawText(g, text, Font, SystemColors.ControlText, new Rectangle(cb.Left + 3, r.Top, cb.Width - 6, r.Height), column.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Default ? HorzAlignment.Far : column.AppearanceCell.TextOptions.HAlignment);
            }
        }

        internal string SummaryText(TreeListColumn column)
        {
            object value;
            var nodes = column.AllNodesSummary ? GetNodeList() : _nodes.ToList();
            if (column.SummaryFooter == SummaryItemType.Custom)
            {
                var e = new GetCustomSummaryValueEventArgs(column, true);
                GetCustomSummaryValue?.Invoke(this, e);
                value = e.CustomValue;
            }
            else if (column.SummaryFooter == SummaryItemType.Count)
            {
                value = nodes.Count;
            }
            else
            {
                var numbers = nodes.Select(n => n.GetValue(column)).Where(v => v != null && !(v is DBNull) && !(v is string s && s.Length == 0))
                    .Select(v => Convert.ToDecimal(v)).ToList();
                switch (column.SummaryFooter)
                {
                    case SummaryItemType.Min:
                        value = numbers.Count == 0 ? (object)null : numbers.Min();
                        break;
                    case SummaryItemType.Max:
                        value = numbers.Count == 0 ? (object)null : numbers.Max();
                        break;
                    case SummaryItemType.Average:
                        value = numbers.Count == 0 ? (object)null : numbers.Average();
                        break;
                    default:
                        value = numbers.Sum();
                        break;
                }
            }
            var format = string.IsNullOrEmpty(column.SummaryFooterStrFormat) ? "{0}" : column.SummaryFooterStrFormat;
            return value == null ? string.Empty : string.Format(format, value);
        }

        private static void DrawText(Graphics g, string text, Font font, Color color, Rectangle r, HorzAlignment h, VertAlignment v = VertAlignment.Default)
        {
            var flags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;
            flags |= h == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : h == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
            flags |= v == VertAlignment.Top ? TextFormatFlags.Top : v == VertAlignment.Bottom ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter;
            TextRenderer.DrawText(g, text ?? string.Empty, font, r, color, flags);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _findTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            _rows = null;
            base.OnFontChanged(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (_scroll.Visible)
            {
                var v = _scroll.Value - Math.Sign(e.Delta) * 3 * _scroll.SmallChange;
                _scroll.Value = Math.Max(0, Math.Min(v, _scroll.Maximum - _scroll.LargeChange + 1));
            }
            base.OnMouseWheel(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            var hit = CalcHitInfo(e.Location);
            _dragNode = null;
            // A click opens the cell's editor on a focused node, or on any node where the editor shows on mouse up.
            _clickOnFocused = hit.Node != null && (hit.Node == _focusedNode || OptionsBehavior.EditorShowMode == TreeListEditorShowMode.MouseUp) && hit.HitInfoType == HitInfoType.Cell && e.Button == MouseButtons.Left;
            if (_editor != null)
            {
                CloseEditor();
            }
            Focus();
            // A click on a column header only takes focus in this stub. It neither sorts by that
            // column nor starts resizing it, both of which DevExpress does.
            if (hit.Node != null)
            {
                if (hit.HitInfoType == HitInfoType.Button && e.Button == MouseButtons.Left)
                {
                    hit.Node.Expanded = !hit.Node.Expanded;
                }
                else if (hit.HitInfoType == HitInfoType.NodeCheckBox && e.Button == MouseButtons.Left)
                {
                    ToggleCheck(hit.Node);
                }
                if (hit.Column != null)
                {
                    FocusedColumn = hit.Column;
                }
                if (OptionsSelection.MultiSelect && (ModifierKeys & Keys.Control) != 0 && hit.Node == _focusedNode)
                {
                    if (Selection.Contains(hit.Node))
                    {
                        Selection.Remove(hit.Node);
                    }
                    else
                    {
                        Selection.Add(hit.Node);
                    }
                }
                else if (hit.Node == _focusedNode && !(OptionsSelection.MultiSelect && (ModifierKeys & Keys.Control) != 0))
                {
                    Selection.Set(hit.Node);
                }
                SetFocusedNode(hit.Node);
                Invalidate();
                if (e.Button == MouseButtons.Left && OptionsDragAndDrop.DragNodesMode != DragNodesMode.None)
                {
                    // Only the node under the pointer is dragged, even when DragNodesMode is
                    // Multiple. DevExpress drags all selected nodes in that mode.
                    _dragNode = hit.Node;
                    _dragFrom = e.Location;
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (_dragNode != null && e.Button == MouseButtons.Left
                && (Math.Abs(e.X - _dragFrom.X) > SystemInformation.DragSize.Width || Math.Abs(e.Y - _dragFrom.Y) > SystemInformation.DragSize.Height))
            {
                var node = _dragNode;
                _dragNode = null;
                DoDragDrop(new DataObject(typeof(TreeListNode).FullName, node), DragDropEffects.Move | DragDropEffects.Copy);
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _dragNode = null;
            var hit = CalcHitInfo(e.Location);
            if (hit.Node != null && RowClick != null)
            {
                RowClick(this, new RowClickEventArgs(e, hit.Node, hit));
            }
            if (_clickOnFocused && hit.Node == _focusedNode && hit.HitInfoType == HitInfoType.Cell && e.Button == MouseButtons.Left)
            {
                ShowEditor(hit.Node, hit.Column);
            }
            _clickOnFocused = false;
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right)
            {
                // This stub leaves the Column and Summary menus empty and gives the Node menu just
                // two items. The built-in DevExpress menus offer sorting, best fit and summary
                // choices.
                var type = hit.Node != null ? TreeListMenuType.Node : hit.HitInfoType == HitInfoType.SummaryFooter ? TreeListMenuType.Summary : TreeListMenuType.Column;
                var menu = new TreeListMenu(this, type);
                if (type == TreeListMenuType.Node)
                {
                    menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Full Expand", (s, a) => ExpandAll()));
                    menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Full Collapse", (s, a) => CollapseAll()));
                }
                var args = new PopupMenuShowingEventArgs(menu, hit, e.Location);
                PopupMenuShowing?.Invoke(this, args);
                if (args.Allow)
                {
                    menu.ShowPopup(this, e.Location);
                }
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            var hit = CalcHitInfo(PointToClient(MousePosition));
            if (OptionsBehavior.AllowExpandOnDblClick && hit.Node != null && hit.Node.HasChildren && hit.HitInfoType != HitInfoType.Button && hit.HitInfoType != HitInfoType.NodeCheckBox)
            {
                hit.Node.Expanded = !hit.Node.Expanded;
            }
            base.OnDoubleClick(e);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(TreeListNode)))
            {
                e.Effect = DragDropEffects.Move;
            }
            base.OnDragOver(e);
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            var source = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
            if (source != null && source.TreeList == this)
            {
                var target = CalcHitInfo(PointToClient(new Point(e.X, e.Y))).Node;
                var args = new BeforeDropNodeEventArgs(source, target);
                BeforeDropNode?.Invoke(this, args);
                if (!args.Cancel && target != source && !IsUnder(target, source))
                {
                    (source.ParentNode == null ? _nodes : source.ParentNode.Nodes).Remove(source);
                    source.ParentNode = target;
                    (target == null ? _nodes : target.Nodes).AddInternal(source);
                    OnNodesChanged();
                }
            }
            base.OnDragDrop(e);
        }

        private static bool IsUnder(TreeListNode node, TreeListNode ancestor)
        {
            for (var p = node; p != null; p = p.ParentNode)
            {
                if (p == ancestor)
                {
                    return true;
                }
            }
            return false;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                    return true;
                case Keys.Tab:
                    return OptionsNavigation.UseTabKey;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            var rows = Rows();
            var index = rows.FindIndex(r => r.Node == _focusedNode);
            // This stub handles no Tab, PageUp or PageDown keys. IsInputKey claims Tab, but focus
            // does not move to the next cell, unlike DevExpress with UseTabKey on, and the view
            // never pages up or down.
            switch (e.KeyCode)
            {
                case Keys.Up:
                    if (index > 0)
                    {
                        SetFocusedNode(rows[index - 1].Node);
                    }
                    break;
                case Keys.Down:
                    if (index + 1 < rows.Count)
                    {
                        SetFocusedNode(rows[index + 1].Node);
                    }
                    break;
                case Keys.Home:
                    if (rows.Count > 0)
                    {
                        SetFocusedNode(rows[0].Node);
                    }
                    break;
                case Keys.End:
                    if (rows.Count > 0)
                    {
                        SetFocusedNode(rows[rows.Count - 1].Node);
                    }
                    break;
                case Keys.Left:
                    if (_focusedNode != null && _focusedNode.Expanded && _focusedNode.HasChildren)
                    {
                        _focusedNode.Expanded = false;
                    }
                    else if (_focusedNode?.ParentNode != null)
                    {
                        SetFocusedNode(_focusedNode.ParentNode);
                    }
                    break;
                case Keys.Right:
                    if (_focusedNode != null && _focusedNode.HasChildren)
                    {
                        _focusedNode.Expanded = true;
                    }
                    break;
                case Keys.Space:
                    if (_focusedNode != null && HasCheckBox(_focusedNode))
                    {
                        ToggleCheck(_focusedNode);
                    }
                    break;
            }
            base.OnKeyDown(e);
        }

        // A character typed on the focused node opens its focused cell's editor with that character in it.
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (_editor == null && _focusedNode != null && !char.IsControl(e.KeyChar) && e.KeyChar != ' ')
            {
                ShowEditor(_focusedNode, FocusedColumn);
                if (_editor is DevExpress.XtraEditors.TextEdit edit)
                {
                    edit.Text = e.KeyChar.ToString();
                    edit.SelectionStart = edit.Text.Length;
                    e.Handled = true;
                }
            }
            base.OnKeyPress(e);
        }

        private void ToggleCheck(TreeListNode node)
        {
            var value = !node.Checked;
            node.Checked = value;
            // With recursive checking, this stub sets a parent to checked only when all of its
            // children are checked, and to unchecked otherwise. It never sets an indeterminate
            // state, which DevExpress shows for a parent with mixed children.
            if (OptionsBehavior.AllowRecursiveNodeChecking)
            {
                foreach (var child in Descendants(node))
                {
                    child.Checked = value;
                }
                for (var p = node.ParentNode; p != null; p = p.ParentNode)
                {
                    p.Checked = p.Nodes.All(n => n.Checked);
                }
            }
            AfterCheckNode?.Invoke(this, new NodeEventArgs(node));
            Invalidate();
        }

        private static IEnumerable<TreeListNode> Descendants(TreeListNode node)
        {
            foreach (var child in node.Nodes)
            {
                yield return child;
                foreach (var d in Descendants(child))
                {
                    yield return d;
                }
            }
        }
    }
}
