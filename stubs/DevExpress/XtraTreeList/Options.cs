// Stand-in for DevExpress.XtraTreeList (not served here): the TreeList's option objects, appearances,
// enums, hit info, selection, event arguments and delegates.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum TreeListViewStyle { Default, TreeList, TreeView }
    public enum DefaultNodeCheckBoxStyle { Default, Check, Radio }
    public enum NodeCheckBoxStyle { Default, Check, Radio, None }
    public enum DragNodesMode { None, Single, Multiple }
    public enum DropNodesMode { Default, Standard, Advanced }
    public enum TreeListEditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused, DoubleClick }
    public enum HitInfoType { None, Cell, Column, Button, NodeCheckBox, Row, RowIndicator, Empty, SummaryFooter, StateImage, SelectImage }

    public class TreeListOptionsView
    {
        public bool ShowIndicator { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        /// <summary>
        /// This stub stores ShowTreeLines but paints no tree lines for any value. DevExpress draws
        /// the lines joining parent and child nodes when they are turned on.
        /// </summary>
        public DefaultBoolean ShowTreeLines { get; set; }
        public bool ShowColumns { get; set; } = true;
        public bool ShowRoot { get; set; } = true;
        public bool ShowButtons { get; set; } = true;
        public bool ShowSummaryFooter { get; set; }
        /// <summary>Preview lines shown below the nodes; a change lays the tree out again.</summary>
        public bool ShowPreview { get { return _showPreview; } set { _showPreview = value; Changed?.Invoke(); } }
        private bool _showPreview;
        internal Action Changed;
        public bool AutoCalcPreviewLineCount { get; set; }
        public bool AutoWidth { get; set; } = true;
        /// <summary>
        /// This stub paints Radio as the same square check box it uses for Check, where DevExpress
        /// draws a radio button.
        /// </summary>
        public DefaultNodeCheckBoxStyle CheckBoxStyle { get; set; }
        public NodeCheckBoxStyle RootCheckBoxStyle { get; set; }
    }

    public class TreeListOptionsBehavior
    {
        public bool AllowExpandOnDblClick { get; set; } = true;
        public bool AllowRecursiveNodeChecking { get; set; }
        public bool AutoNodeHeight { get; set; } = true;
        public bool Editable { get; set; } = true;
        public TreeListEditorShowMode EditorShowMode { get; set; }
    }

    public class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        /// <summary>
        /// This stub does no hot tracking, so no row is ever highlighted under the pointer,
        /// whatever this value is.
        /// </summary>
        public DefaultBoolean EnableAppearanceHotTrackedRow { get; set; }
        public bool MultiSelect { get; set; }
    }

    public class TreeListOptionsFind
    {
        public bool AlwaysVisible { get; set; }
        public int FindDelay { get; set; } = 1000;
        /// <summary>
        /// This stub never reads FindNullPrompt, ShowFindButton or ShowCloseButton. Its find panel
        /// is a plain text box with no prompt or buttons, unlike the DevExpress find panel.
        /// </summary>
        public string FindNullPrompt { get; set; }
        public bool ShowFindButton { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
    }

    public class TreeListOptionsNavigation
    {
        public bool UseTabKey { get; set; } = true;
    }

    public class TreeListOptionsDragAndDrop
    {
        public DragNodesMode DragNodesMode { get; set; }
        /// <summary>
        /// This stub ignores DropNodesMode. A drop always makes the dragged node the last child of
        /// the node under the pointer, with no insert before or after as in the DevExpress advanced
        /// mode.
        /// </summary>
        public DropNodesMode DropNodesMode { get; set; }
    }

    public class TreeListAppearanceCollection
    {
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        /// <summary>
        /// This stub does not read Row, HeaderPanel or FooterPanel when it paints; only column
        /// appearances and system colours are used. DevExpress applies these appearances to rows,
        /// the header panel and the footer.
        /// </summary>
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
    }

    public class TreeListMultiSelection : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> _items = new List<TreeListNode>();
        private readonly TreeList _treeList;

        internal TreeListMultiSelection(TreeList treeList) { _treeList = treeList; }

        public int Count { get { return _items.Count; } }
        public TreeListNode this[int index] { get { return _items[index]; } }
        public bool Contains(TreeListNode node) { return _items.Contains(node); }

        public void Add(TreeListNode node)
        {
            if (node != null && !_items.Contains(node))
            {
                _items.Add(node);
                _treeList.Invalidate();
            }
        }

        public void Remove(TreeListNode node)
        {
            _items.Remove(node);
            _treeList.Invalidate();
        }

        public void Clear()
        {
            _items.Clear();
            _treeList.Invalidate();
        }

        internal void Set(TreeListNode node)
        {
            _items.Clear();
            if (node != null)
            {
                _items.Add(node);
            }
        }

        internal void Prune(Func<TreeListNode, bool> keep) { _items.RemoveAll(n => !keep(n)); }

        public IEnumerator<TreeListNode> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class TreeListHitInfo
    {
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public HitInfoType HitInfoType { get; internal set; }
        public bool InRow { get { return Node != null; } }
    }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
        public TreeListNode OldNode { get; }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, TreeListNode node, TreeListHitInfo hitInfo) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            Node = node;
            HitInfo = hitInfo;
        }

        public TreeListNode Node { get; }
        public TreeListHitInfo HitInfo { get; }
        public bool Handled { get; set; }
    }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class CustomDrawNodeCellEventArgs : EventArgs
    {
        public CustomDrawNodeCellEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node, TreeListColumn column, object cellValue, string cellText)
        {
            Cache = cache;
            Bounds = bounds;
            Appearance = appearance;
            Node = node;
            Column = column;
            CellValue = cellValue;
            CellText = cellText;
        }

        public GraphicsCache Cache { get; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public object CellValue { get; }
        public string CellText { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

    public class GetCustomNodeCellStyleEventArgs : EventArgs
    {
        public GetCustomNodeCellStyleEventArgs(TreeListNode node, TreeListColumn column, AppearanceObject appearance)
        {
            Node = node;
            Column = column;
            Appearance = appearance;
        }

        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public AppearanceObject Appearance { get; }
    }

    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);

    public class CalcNodeHeightEventArgs : EventArgs
    {
        public CalcNodeHeightEventArgs(TreeListNode node, int height) { Node = node; NodeHeight = height; }
        public TreeListNode Node { get; }
        public int NodeHeight { get; set; }
    }

    public delegate void CalcNodeHeightEventHandler(object sender, CalcNodeHeightEventArgs e);

    public class GetPreviewTextEventArgs : NodeEventArgs
    {
        public GetPreviewTextEventArgs(TreeListNode node, string text) : base(node) { PreviewText = text; }
        public string PreviewText { get; set; }
    }

    public delegate void GetPreviewTextEventHandler(object sender, GetPreviewTextEventArgs e);

    public class GetCustomSummaryValueEventArgs : EventArgs
    {
        public GetCustomSummaryValueEventArgs(TreeListColumn column, bool isFooter) { Column = column; IsSummaryFooter = isFooter; }
        public TreeListColumn Column { get; }
        public bool IsSummaryFooter { get; }
        public object CustomValue { get; set; }
    }

    public delegate void GetCustomSummaryValueEventHandler(object sender, GetCustomSummaryValueEventArgs e);

    public class BeforeDropNodeEventArgs : EventArgs
    {
        public BeforeDropNodeEventArgs(TreeListNode sourceNode, TreeListNode destinationNode) { SourceNode = sourceNode; DestinationNode = destinationNode; }
        public TreeListNode SourceNode { get; }
        public TreeListNode DestinationNode { get; }
        public bool Cancel { get; set; }
    }

    public delegate void BeforeDropNodeEventHandler(object sender, BeforeDropNodeEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(TreeListMenu menu, TreeListHitInfo hitInfo, Point point)
        {
            Menu = menu;
            HitInfo = hitInfo;
            Point = point;
        }

        public TreeListMenu Menu { get; }
        public TreeListMenuType MenuType { get { return Menu.MenuType; } }
        public TreeListHitInfo HitInfo { get; }
        public Point Point { get; }
        public bool Allow { get; set; } = true;
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
}
