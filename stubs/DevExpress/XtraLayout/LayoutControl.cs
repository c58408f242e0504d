// Stand-in for DevExpress.XtraLayout (not served here): LayoutControl, a Panel that places each item's control
// at the item's bounds (item locations are relative to their group), paints the captions, group frames and tab
// headers, shows only the selected tab page, closes the rows of hidden items, and fits the designed layout to
// the room it is given, stretching or shrinking its stretchable items.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
    public class LayoutControl : Panel, ISupportInitialize, DevExpress.XtraEditors.IStyleController
    {
        private const int DefaultDistance = 5;
        private const int GroupBorder = 3;
        private const int DefaultGroupPadding = 9;
        private const int DefaultRootPadding = 10;

        private LayoutControlGroup root;
        private int initCount;
        private int suspendCount;
        private bool arranging;
        private Font boldFont;
        private readonly HashSet<Control> hiddenByLayout = new HashSet<Control>();
        private readonly HashSet<Control> placedByLayout = new HashSet<Control>();
        private readonly HashSet<Control> disabledByLayout = new HashSet<Control>();
        private readonly List<CaptionInfo> captions = new List<CaptionInfo>();
        private readonly List<FrameInfo> frames = new List<FrameInfo>();
        private readonly List<TabInfo> tabs = new List<TabInfo>();
        private readonly List<KeyValuePair<SplitterItem, Rectangle>> splitters = new List<KeyValuePair<SplitterItem, Rectangle>>();
        private SplitterItem dragSplitter;
        private Point dragFrom;
        private readonly List<KeyValuePair<LayoutGroup, Rectangle>> groupAreas = new List<KeyValuePair<LayoutGroup, Rectangle>>();

        public LayoutControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            HiddenItems = new HiddenItemsCollection(this);
            AutoScroll = true;
            Root = new LayoutControlGroup { Name = "Root", TextVisible = false, GroupBordersVisible = false };
        }

        public LayoutControlGroup Root
        {
            get { return root; }
            set
            {
                if (root != null && root != value)
                {
                    root.RootOwner = null;
                }
                root = value;
                if (root != null)
                {
                    root.RootOwner = this;
                }
                RequestArrange();
            }
        }

        public HiddenItemsCollection HiddenItems { get; }
        /// <summary>
        /// This stub creates the options object but never reads it, so none of its settings change
        /// anything here; in DevExpress these options govern the customization form that lets users
        /// rearrange the layout at run time.
        /// </summary>
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public OptionsView OptionsView { get; } = new OptionsView();
        public OptionsFocus OptionsFocus { get; } = new OptionsFocus();

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0)
            {
                initCount--;
            }
            RequestArrange();
        }

        internal void SuspendArrange()
        {
            suspendCount++;
        }

        internal void ResumeArrange()
        {
            if (suspendCount > 0)
            {
                suspendCount--;
            }
            RequestArrange();
        }

        internal void RequestArrange()
        {
            if (initCount > 0 || suspendCount > 0 || arranging)
            {
                return;
            }
            Arrange();
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (initCount == 0 && suspendCount == 0 && !arranging)
            {
                Arrange();
                Invalidate();
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            RequestArrange();
        }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            if (factor.Width == 1f && factor.Height == 1f)
            {
                return;
            }
            root?.Scale(factor);
            foreach (var item in HiddenItems)
            {
                item.Scale(factor);
            }
        }

        #region Placement

        private void Arrange()
        {
            if (root == null)
            {
                return;
            }
            arranging = true;
            try
            {
                captions.Clear();
                splitters.Clear();
                frames.Clear();
                tabs.Clear();
                groupAreas.Clear();
                // As in DevExpress, the layout takes the client area, its stretchable items shrinking in a
                // smaller one; what they can't give is scrolled to.
                ArrangeItem(root, new Rectangle(Point.Empty, ClientSize), true, true);
                var scroll = AutoScrollPosition;
                var shown = placedByLayout.Where(c => c.Parent == this && !hiddenByLayout.Contains(c)).ToList();
                AutoScrollMinSize = shown.Count == 0 ? Size.Empty : new Size(shown.Max(c => c.Right - scroll.X) + GroupInsets(root).Right, shown.Max(c => c.Bottom - scroll.Y) + GroupInsets(root).Bottom);
                foreach (var item in HiddenItems.Where(i => i.LayoutContainer == null))
                {
                    ArrangeItem(item, new Rectangle(item.Location, item.Size), false, true);
                }
                if (OptionsFocus.EnableAutoTabOrder)
                {
                    int tabIndex = 0;
                    SetTabOrder(root, ref tabIndex);
                }
            }
            finally
            {
                arranging = false;
            }
        }

        // Automatic tab order, as in DevExpress: Tab goes across, then down, through each group's items, not by TabIndex.
        private void SetTabOrder(BaseLayoutItem item, ref int tabIndex)
        {
            if (item is LayoutGroup group)
            {
                foreach (var child in group.Items.OrderBy(i => i.ArrangedBounds.Y).ThenBy(i => i.ArrangedBounds.X))
                {
                    SetTabOrder(child, ref tabIndex);
                }
            }
            else if (item is TabbedGroup tabbed)
            {
                foreach (var page in tabbed.TabPages)
                {
                    SetTabOrder(page, ref tabIndex);
                }
            }
            else if (item is LayoutControlItem controlItem && controlItem.Control != null)
            {
                controlItem.Control.TabIndex = tabIndex++;
            }
        }

        private void ArrangeItem(BaseLayoutItem item, Rectangle r, bool visible, bool enabled)
        {
            item.ArrangedBounds = r;
            item.Arranged = true;
            visible &= item.Visible;
            enabled &= item.Enabled;
            if (item is LayoutGroup group)
            {
                ArrangeGroup(group, r, visible, enabled);
            }
            else if (item is TabbedGroup tabbed)
            {
                ArrangeTabbed(tabbed, r, visible, enabled);
            }
            else if (item is LayoutControlItem controlItem)
            {
                ArrangeControlItem(controlItem, r, visible, enabled);
            }
            else if (item is SplitterItem splitter && visible && enabled)
            {
                splitters.Add(new KeyValuePair<SplitterItem, Rectangle>(splitter, r));
            }
        }

        private Utils.Padding GroupInsets(LayoutGroup group)
        {
            if (group.LayoutContainer is TabbedGroup)
            {
                return new Utils.Padding(0);
            }
            if (!group.GroupBordersVisible)
            {
                return group.PaddingSet ? group.Padding : new Utils.Padding(group == root ? DefaultRootPadding : 0);
            }
            var pad = group.PaddingSet ? group.Padding : new Utils.Padding(DefaultGroupPadding);
            int header = group.TextVisible ? HeaderHeight(GroupFont(group)) : 0;
            return new Utils.Padding(pad.Left + GroupBorder, pad.Right + GroupBorder, pad.Top + GroupBorder + header, pad.Bottom + GroupBorder);
        }

        /// <summary>
        /// Group captions and tab headers get a fixed height here, the font height plus 14 pixels;
        /// DevExpress takes their height from the current skin.
        /// </summary>
        private static int HeaderHeight(Font font)
        {
            return font.Height + 14;
        }

        private Font GroupFont(LayoutGroup group)
        {
            return group.AppearanceGroup.Options.UseFont ? group.AppearanceGroup.Font : Font;
        }

        private void ArrangeGroup(LayoutGroup group, Rectangle r, bool visible, bool enabled)
        {
            bool isPage = group.LayoutContainer is TabbedGroup;
            var insets = GroupInsets(group);
            if (visible)
            {
                groupAreas.Add(new KeyValuePair<LayoutGroup, Rectangle>(group, r));
                if (group.GroupBordersVisible && !isPage)
                {
                    frames.Add(new FrameInfo { Group = group, Bounds = r, Header = group.TextVisible ? HeaderHeight(GroupFont(group)) : 0, Enabled = enabled });
                }
            }
            var content = new Rectangle(r.X + insets.Left, r.Y + insets.Top, Math.Max(0, r.Width - insets.Width), Math.Max(0, r.Height - insets.Height));
            bool showItems = visible && group.Expanded;
            var placed = group.Items.Where(IsPlaced).ToList();
            var flowing = group.Items.Where(i => !IsPlaced(i)).ToList();
            // As in DevExpress, the rows that only hidden items take up close: what is below moves up.
            var hiddenRows = HiddenRows(placed);
            Func<int, int> closeY = y => y - hiddenRows.Sum(s => Math.Max(0, Math.Min(y, s.Item2) - s.Item1));
            Func<BaseLayoutItem, int> top = i => closeY(i.Location.Y), bottom = i => closeY(i.Location.Y + i.Size.Height);
            int designedWidth = group.WidthSet ? group.Width - insets.Width : content.Width;
            int designedHeight = group.HeightSet ? group.Size.Height - insets.Height - hiddenRows.Sum(s => s.Item2 - s.Item1) : content.Height;
            if (placed.Count > 0)
            {
                designedWidth = Math.Max(designedWidth, placed.Max(i => i.Location.X + i.Width));
                designedHeight = Math.Max(designedHeight, placed.Max(bottom));
            }
            var stretchX = placed.Where(i => StretchesHorizontally(i, placed)).ToList();
            var stretchY = placed.Where(i => StretchesVertically(i, placed)).ToList();
            // Bands of rows that no item crosses: the extra height goes to the bands first, then within a band
            // to the stretchable items of each column, so the items of one band keep their top edge together; a band
            // that an item of fixed height fills keeps its height.
            var cuts = placed.Select(top).Concat(new[] { 0, designedHeight }).Where(y => !placed.Any(o => top(o) < y && y < bottom(o))).Distinct().OrderBy(y => y).ToList();
            var bands = cuts.Skip(1).Select((y, k) => Tuple.Create(cuts[k], y)).ToList();
            Func<BaseLayoutItem, Tuple<int, int>, bool> inBand = (o, b) => top(o) >= b.Item1 && bottom(o) <= b.Item2;
            // Items added at run time go below the designed ones, which give them the height they need.
            int flowHeight = flowing.Count > 0 ? ArrangeRows(flowing, new Rectangle(0, 0, content.Width, 0), false, enabled, false) : 0;
            var mapBands = new AxisMap(designedHeight, content.Height - flowHeight, bands.Where(b => stretchY.Any(o => inBand(o, b)) && !placed.Any(o => top(o) == b.Item1 && bottom(o) == b.Item2 && FixedHeight(o))));
            int flowTop = content.Y;
            foreach (var item in placed)
            {
                // Extra width goes to the stretchable items of the item's rows, extra height to those of its columns.
                var mapX = new AxisMap(designedWidth, content.Width, stretchX.Where(o => OverlapsRows(o, item)).Select(o => Tuple.Create(o.Location.X, o.Location.X + o.Width)));
                var band = bands.FirstOrDefault(b => inBand(item, b)) ?? Tuple.Create(0, designedHeight);
                int bandTop = mapBands.Map(band.Item1);
                var mapY = new AxisMap(band.Item2 - band.Item1, mapBands.Map(band.Item2) - bandTop, stretchY.Where(o => inBand(o, band) && OverlapsColumns(o, item))
                    .Select(o => Tuple.Create(top(o) - band.Item1, bottom(o) - band.Item1)));
                int left = mapX.Map(item.Location.X), right = mapX.Map(item.Location.X + item.Width);
                if (!stretchX.Contains(item))
                {
                    if (item.Location.X + item.Width >= designedWidth)
                    {
                        left = right - item.Width;
                    }
                    else
                    {
                        right = left + item.Width;
                    }
                }
                int itemTop = bandTop + mapY.Map(top(item) - band.Item1), itemBottom = bandTop + mapY.Map(bottom(item) - band.Item1);
                if (!stretchY.Contains(item))
                {
                    if (bottom(item) >= designedHeight)
                    {
                        itemTop = itemBottom - (bottom(item) - top(item));
                    }
                    else
                    {
                        itemBottom = itemTop + bottom(item) - top(item);
                    }
                }
                var rect = new Rectangle(content.X + left, content.Y + itemTop, right - left, itemBottom - itemTop);
                ArrangeItem(item, rect, showItems, enabled);
                flowTop = Math.Max(flowTop, rect.Bottom);
            }
            if (flowing.Count > 0)
            {
                ArrangeRows(flowing, new Rectangle(content.X, flowTop, content.Width, Math.Max(0, content.Bottom - flowTop)), showItems, enabled, true);
            }
        }

        private void ArrangeTabbed(TabbedGroup tabbed, Rectangle r, bool visible, bool enabled)
        {
            var pad = tabbed.PaddingSet ? tabbed.Padding : new Utils.Padding(DefaultGroupPadding);
            bool showHeader = tabbed.ShowTabHeader != DefaultBoolean.False;
            int header = showHeader ? HeaderHeight(Font) : 0;
            var frame = new Rectangle(r.X + pad.Left, r.Y + pad.Top + header, Math.Max(0, r.Width - pad.Width), Math.Max(0, r.Height - pad.Height - header));
            var pageRect = new Rectangle(frame.X + GroupBorder, frame.Y + GroupBorder, Math.Max(0, frame.Width - 2 * GroupBorder), Math.Max(0, frame.Height - 2 * GroupBorder));
            var selected = tabbed.SelectedTabPage;
            if (selected != null && !selected.Visible)
            {
                selected = tabbed.TabPages.FirstOrDefault(p => p.Visible) ?? selected;
            }
            if (visible)
            {
                frames.Add(new FrameInfo { Bounds = frame, Enabled = enabled });
                int x = r.X + pad.Left + 2;
                foreach (var page in tabbed.TabPages.Where(p => p.Visible))
                {
                    if (!showHeader)
                    {
                        break;
                    }
                    int width = TextRenderer.MeasureText(page.Text, Font).Width + 16;
                    bool isSelected = page == selected;
                    var tabRect = isSelected
                        ? new Rectangle(x, r.Y + pad.Top, width, header + 1)
                        : new Rectangle(x, r.Y + pad.Top + 3, width, header - 3);
                    tabs.Add(new TabInfo { Tabbed = tabbed, Page = page, Bounds = tabRect, Selected = isSelected, Enabled = enabled && page.Enabled });
                    x += width + 1;
                }
            }
            foreach (var page in tabbed.TabPages)
            {
                ArrangeItem(page, pageRect, visible && page == selected, enabled);
            }
        }

        private void ArrangeControlItem(LayoutControlItem item, Rectangle r, bool visible, bool enabled)
        {
            var pad = item.Padding;
            var content = new Rectangle(r.X + pad.Left, r.Y + pad.Top, Math.Max(0, r.Width - pad.Width), Math.Max(0, r.Height - pad.Height));
            var control = item is EmptySpaceItem ? null : item.Control;
            var location = TextLocationOf(item);
            Size text = item.TextVisible ? CaptionSize(item) : Size.Empty;
            int distance = text.Width > 0 || text.Height > 0 ? DistanceOf(item) : 0;
            if (control != null && item.TextVisible && (location == Locations.Left || location == Locations.Right))
            {
                // A caption wider here than the designer measured it takes some room from the control.
                int measured = MeasureCaption(item);
                if (measured > text.Width)
                {
                    text.Width = Math.Min(measured, text.Width + Math.Max(0, (content.Width - text.Width - distance) / 3));
                }
            }
            Rectangle label, area;
            if (control == null)
            {
                label = content;
                area = Rectangle.Empty;
            }
            else if (location == Locations.Top)
            {
                label = new Rectangle(content.X, content.Y, content.Width, text.Height);
                area = new Rectangle(content.X, content.Y + text.Height + distance, content.Width, Math.Max(0, content.Height - text.Height - distance));
            }
            else if (location == Locations.Bottom)
            {
                label = new Rectangle(content.X, content.Bottom - text.Height, content.Width, text.Height);
                area = new Rectangle(content.X, content.Y, content.Width, Math.Max(0, content.Height - text.Height - distance));
            }
            else if (location == Locations.Right)
            {
                label = new Rectangle(content.Right - text.Width, content.Y, text.Width, content.Height);
                area = new Rectangle(content.X, content.Y, Math.Max(0, content.Width - text.Width - distance), content.Height);
            }
            else
            {
                label = new Rectangle(content.X, content.Y, text.Width, content.Height);
                area = new Rectangle(content.X + text.Width + distance, content.Y, Math.Max(0, content.Width - text.Width - distance), content.Height);
            }
            if (visible && item.TextVisible && item.Text.Length > 0)
            {
                captions.Add(new CaptionInfo { Item = item, Bounds = label, Enabled = enabled, Top = location == Locations.Top && control != null });
            }
            if (control == null)
            {
                return;
            }
            if (control.Parent != this)
            {
                Controls.Add(control);
            }
            var scroll = AutoScrollPosition;
            area.Offset(scroll.X, scroll.Y);
            if (item.ControlAlignmentSet)
            {
                var size = new Size(Math.Min(control.Width, area.Width), Math.Min(control.Height, area.Height));
                control.Bounds = Align(area, size, item.ControlAlignment);
            }
            else
            {
                control.Bounds = area;
            }
            ShowControl(control, visible);
            EnableControl(control, enabled);
        }

        private static Rectangle Align(Rectangle area, Size size, ContentAlignment alignment)
        {
            int x = area.X, y = area.Y;
            if ((alignment & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
            {
                x += (area.Width - size.Width) / 2;
            }
            else if ((alignment & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
            {
                x += area.Width - size.Width;
            }
            if ((alignment & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0)
            {
                y += (area.Height - size.Height) / 2;
            }
            else if ((alignment & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
            {
                y += area.Height - size.Height;
            }
            return new Rectangle(new Point(x, y), size);
        }

        private static Locations TextLocationOf(BaseLayoutItem item)
        {
            return item.TextLocation == Locations.Default ? Locations.Left : item.TextLocation;
        }

        // The item's own distance, else the nearest group's OptionsItemText distance, else 5.
        private static int DistanceOf(BaseLayoutItem item)
        {
            if (item.OwnTextToControlDistance >= 0)
            {
                return item.OwnTextToControlDistance;
            }
            for (var container = item.LayoutContainer; container != null; container = container.LayoutContainer)
            {
                if (container is LayoutGroup group && group.OptionsItemText.TextToControlDistance >= 0)
                {
                    return group.OptionsItemText.TextToControlDistance;
                }
            }
            return DefaultDistance;
        }

        private Font CaptionFont(BaseLayoutItem item)
        {
            return item.AppearanceItemCaption.Options.UseFont ? item.AppearanceItemCaption.Font : Font;
        }

        // The designer's TextSize where it gave one; else the measured text, widened to the widest measured
        // caption beside a control in the same group so the controls line up.
        private Size CaptionSize(LayoutControlItem item)
        {
            var font = CaptionFont(item);
            int height = item.TextSize.Height > 0 ? item.TextSize.Height : font.Height;
            if (item.TextSize.Width > 0 || item.TextAlignMode == TextAlignModeItem.CustomSize)
            {
                return new Size(item.TextSize.Width, height);
            }
            int width = MeasureCaption(item);
            var location = TextLocationOf(item);
            if (item.TextAlignMode != TextAlignModeItem.AutoSize && (location == Locations.Left || location == Locations.Right) && item.Parent != null)
            {
                foreach (var other in item.Parent.Items.OfType<LayoutControlItem>())
                {
                    if (!(other is EmptySpaceItem) && other.TextVisible && other.TextSize.Width == 0 && other.TextAlignMode != TextAlignModeItem.AutoSize
                        && TextLocationOf(other) == location)
                    {
                        width = Math.Max(width, MeasureCaption(other));
                    }
                }
            }
            return new Size(width, height);
        }

        private int MeasureCaption(BaseLayoutItem item)
        {
            return item.Text.Length == 0 ? 0 : TextRenderer.MeasureText(item.CaptionText, CaptionFont(item), Size.Empty, TextFormatFlags.NoPadding | TextFormatFlags.SingleLine).Width + 2;
        }

        // Items with a place from the designer; the others are laid out in rows below them.
        private static bool IsPlaced(BaseLayoutItem item)
        {
            return item.MoveTarget == null && (item.LocationSet || (item.WidthSet && item.HeightSet));
        }

        private static bool OverlapsRows(BaseLayoutItem a, BaseLayoutItem b)
        {
            return a.Location.Y < b.Location.Y + b.Size.Height && b.Location.Y < a.Location.Y + a.Size.Height;
        }

        private static bool OverlapsColumns(BaseLayoutItem a, BaseLayoutItem b)
        {
            return a.Location.X < b.Location.X + b.Width && b.Location.X < a.Location.X + a.Width;
        }

        private static bool FixedWidth(BaseLayoutItem item)
        {
            return item.SizeConstraintsType == SizeConstraintsType.Custom && item.MaxSize.Width > 0 && item.MaxSize.Width <= item.Width;
        }

        private static bool FixedHeight(BaseLayoutItem item)
        {
            return item.SizeConstraintsType == SizeConstraintsType.Custom && item.MaxSize.Height > 0 && item.MaxSize.Height <= item.Size.Height;
        }

        // An item in one column with an item of fixed width keeps its width too: the column takes no more.
        private static bool StretchesHorizontally(BaseLayoutItem item, List<BaseLayoutItem> siblings)
        {
            return !FixedWidth(item) && !(item is SplitterItem)
                && !siblings.Any(o => o.Location.X == item.Location.X && o.Width == item.Width && FixedWidth(o));
        }

        // The stretches of a group's height that only hidden items take up.
        private static List<Tuple<int, int>> HiddenRows(List<BaseLayoutItem> placed)
        {
            var edges = placed.SelectMany(i => new[] { i.Location.Y, i.Location.Y + i.Size.Height }).Distinct().OrderBy(y => y).ToList();
            var rows = new List<Tuple<int, int>>();
            for (int k = 1; k < edges.Count; k++)
            {
                var over = placed.Where(i => i.Location.Y < edges[k] && edges[k - 1] < i.Location.Y + i.Size.Height).ToList();
                if (over.Count > 0 && over.All(i => !i.Visible))
                {
                    rows.Add(Tuple.Create(edges[k - 1], edges[k]));
                }
            }
            return rows;
        }

        // Grids, memos, lists, groups holding them and empty space beside nothing fixed take extra height;
        // single-line editors, buttons and labels keep theirs.
        private bool StretchesVertically(BaseLayoutItem item, List<BaseLayoutItem> siblings)
        {
            if (FixedHeight(item) || item is SplitterItem)
            {
                return false;
            }
            if (item is EmptySpaceItem)
            {
                return !siblings.Any(o => o != item && !(o is EmptySpaceItem) && o.Location.Y < item.Location.Y + item.Size.Height
                    && item.Location.Y < o.Location.Y + o.Size.Height && !StretchesVertically(o, siblings));
            }
            if (item is LayoutGroup group)
            {
                var children = group.Items.Where(IsPlaced).ToList();
                return children.Count == 0 || children.Any(c => !(c is EmptySpaceItem) && StretchesVertically(c, children));
            }
            if (item is TabbedGroup tabbed)
            {
                return tabbed.TabPages.Any(p => StretchesVertically(p, new List<BaseLayoutItem> { p }));
            }
            if (item is LayoutControlItem controlItem)
            {
                if (controlItem.Control == null)
                {
                    return false;
                }
                int height = item.Size.Height - item.Padding.Height;
                var location = TextLocationOf(item);
                if (item.TextVisible && (location == Locations.Top || location == Locations.Bottom))
                {
                    height -= CaptionSize(controlItem).Height + DistanceOf(item);
                }
                return height > 32;
            }
            return false;
        }

        // Lays out items that have no place of their own: one row each, or beside/below the item they were
        // moved next to; a row's empty space items take what its other items leave.
        private int ArrangeRows(List<BaseLayoutItem> items, Rectangle area, bool visible, bool enabled, bool place)
        {
            var rows = new List<List<BaseLayoutItem>>();
            foreach (var item in items)
            {
                var target = item.MoveTarget;
                int rowIndex = target == null ? -1 : rows.FindIndex(row => row.Contains(target));
                if (rowIndex < 0)
                {
                    rows.Add(new List<BaseLayoutItem> { item });
                    continue;
                }
                var row = rows[rowIndex];
                switch (item.MoveType)
                {
                    case InsertType.Right:
                        row.Insert(row.IndexOf(target) + 1, item);
                        break;
                    case InsertType.Left:
                        row.Insert(row.IndexOf(target), item);
                        break;
                    case InsertType.Top:
                        rows.Insert(rowIndex, new List<BaseLayoutItem> { item });
                        break;
                    default:
                        rows.Insert(rowIndex + 1, new List<BaseLayoutItem> { item });
                        break;
                }
            }
            int y = area.Y;
            for (int i = 0; i < rows.Count; i++)
            {
                var row = rows[i].Where(item => item.Visible).ToList();
                if (row.Count == 0)
                {
                    foreach (var hidden in rows[i])
                    {
                        if (place)
                        {
                            ArrangeItem(hidden, new Rectangle(area.X, y, area.Width, 0), false, enabled);
                        }
                    }
                    continue;
                }
                var widths = RowWidths(row, area.Width);
                int height = 0;
                for (int k = 0; k < row.Count; k++)
                {
                    height = Math.Max(height, PreferredHeight(row[k], widths[k]));
                }
                bool last = i == rows.Count - 1;
                if (last && row.All(item => item is EmptySpaceItem && !item.HeightSet))
                {
                    height = Math.Max(height, area.Bottom - y);
                }
                if (place)
                {
                    int x = area.X;
                    for (int k = 0; k < row.Count; k++)
                    {
                        ArrangeItem(row[k], new Rectangle(x, y, widths[k], height), visible, enabled);
                        x += widths[k];
                    }
                    foreach (var hidden in rows[i].Except(row))
                    {
                        ArrangeItem(hidden, new Rectangle(area.X, y, area.Width, 0), false, enabled);
                    }
                }
                y += height;
            }
            return y - area.Y;
        }

        private List<int> RowWidths(List<BaseLayoutItem> row, int width)
        {
            var widths = new List<int>();
            bool hasSpace = row.Any(item => item is EmptySpaceItem && !item.WidthSet);
            int used = 0, shared = 0;
            foreach (var item in row)
            {
                int w = -1;
                if (item.WidthSet)
                {
                    w = item.Width;
                }
                else if (hasSpace && !(item is EmptySpaceItem))
                {
                    w = PreferredWidth(item);
                }
                widths.Add(w);
                if (w >= 0)
                {
                    used += w;
                }
                else
                {
                    shared++;
                }
            }
            int rest = Math.Max(0, width - used);
            int each = shared > 0 ? rest / shared : 0;
            int lastShared = widths.LastIndexOf(-1);
            for (int k = 0; k < widths.Count; k++)
            {
                if (widths[k] < 0)
                {
                    widths[k] = k == lastShared ? rest - each * (shared - 1) : each;
                }
            }
            return widths;
        }

        private int PreferredWidth(BaseLayoutItem item)
        {
            if (item is LayoutControlItem controlItem && controlItem.Control != null)
            {
                var location = TextLocationOf(item);
                int text = item.TextVisible && (location == Locations.Left || location == Locations.Right) ? CaptionSize(controlItem).Width : 0;
                return item.Padding.Width + text + (text > 0 ? DistanceOf(item) : 0) + controlItem.Control.Width;
            }
            return item.Width > 0 ? item.Width : 20;
        }

        private int PreferredHeight(BaseLayoutItem item, int width)
        {
            if (item.HeightSet && !(item is LayoutGroup && !IsPlaced(item)))
            {
                return item.Size.Height;
            }
            if (item is LayoutGroup group)
            {
                var insets = GroupInsets(group);
                if (!group.Expanded)
                {
                    return insets.Top;
                }
                var flowing = group.Items.Where(i => !IsPlaced(i)).ToList();
                int placedHeight = group.Items.Where(IsPlaced).Select(i => i.Location.Y + i.Size.Height).DefaultIfEmpty(0).Max();
                return insets.Height + placedHeight + ArrangeRows(flowing, new Rectangle(0, 0, Math.Max(0, width - insets.Width), 0), false, true, false);
            }
            if (item is TabbedGroup tabbed)
            {
                int pages = tabbed.TabPages.Select(p => PreferredHeight(p, width)).DefaultIfEmpty(0).Max();
                return pages + HeaderHeight(Font) + 2 * GroupBorder + DefaultGroupPadding * 2;
            }
            if (item is LayoutControlItem controlItem && !(item is EmptySpaceItem) && controlItem.Control != null)
            {
                var location = TextLocationOf(item);
                int control = controlItem.Control.Height;
                int text = item.TextVisible ? CaptionSize(controlItem).Height : 0;
                int inner = location == Locations.Top || location == Locations.Bottom ? text + DistanceOf(item) + control : Math.Max(text, control);
                return item.Padding.Height + inner;
            }
            return 10;
        }

        // Maps a designed coordinate onto a longer or shorter axis: the difference is shared out over the
        // stretches that stretchable items cover (which shrink to half at most), so fixed items keep their
        // size and move along.
        private class AxisMap
        {
            private readonly int extra;
            private readonly List<Tuple<int, int>> spans = new List<Tuple<int, int>>();
            private readonly int total;

            public AxisMap(int designed, int actual, IEnumerable<Tuple<int, int>> stretchable)
            {
                foreach (var span in stretchable.Where(s => s.Item2 > s.Item1).OrderBy(s => s.Item1))
                {
                    if (spans.Count > 0 && span.Item1 <= spans[spans.Count - 1].Item2)
                    {
                        var lastSpan = spans[spans.Count - 1];
                        spans[spans.Count - 1] = Tuple.Create(lastSpan.Item1, Math.Max(lastSpan.Item2, span.Item2));
                    }
                    else
                    {
                        spans.Add(span);
                    }
                }
                total = spans.Sum(s => s.Item2 - s.Item1);
                extra = Math.Max(actual - designed, -total / 2);
            }

            public int Map(int value)
            {
                if (extra == 0 || total == 0)
                {
                    return value;
                }
                int covered = spans.Sum(s => Math.Max(0, Math.Min(value, s.Item2) - s.Item1));
                return value + (int)((long)extra * covered / total);
            }
        }

        #endregion

        #region Control state

        private static readonly FieldInfo MonoVisible = typeof(Control).GetField("is_visible", BindingFlags.Instance | BindingFlags.NonPublic);
        private static readonly FieldInfo MonoEnabled = typeof(Control).GetField("is_enabled", BindingFlags.Instance | BindingFlags.NonPublic);
        private static readonly MethodInfo GetState = typeof(Control).GetMethod("GetState", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(int) }, null);

        // The control's own Visible/Enabled setting, whatever its parents show.
        private static bool OwnState(Control control, FieldInfo monoField, int state, bool fallback)
        {
            if (monoField != null)
            {
                return (bool)monoField.GetValue(control);
            }
            if (GetState != null)
            {
                return (bool)GetState.Invoke(control, new object[] { state });
            }
            return fallback;
        }

        // Hides what the layout hides and shows again only what the layout hid. As in DevExpress, the
        // layout decides the visibility a control is placed with (a designer's Visible = false does not
        // hide it); a control hidden in code after that stays hidden.
        private void ShowControl(Control control, bool show)
        {
            bool first = placedByLayout.Add(control);
            if (show)
            {
                if (hiddenByLayout.Remove(control) || first)
                {
                    control.Visible = true;
                }
            }
            else if (first || OwnState(control, MonoVisible, 0x2, control.Visible))
            {
                hiddenByLayout.Add(control);
                control.Visible = false;
            }
        }

        private void EnableControl(Control control, bool enable)
        {
            if (enable)
            {
                if (disabledByLayout.Remove(control))
                {
                    control.Enabled = true;
                }
            }
            else if (OwnState(control, MonoEnabled, 0x4, control.Enabled))
            {
                disabledByLayout.Add(control);
                control.Enabled = false;
            }
        }

        #endregion

        #region Painting and mouse

        /// <summary>
        /// Frames, group headers and tabs are drawn here as flat lines and fills in system colors,
        /// unlike DevExpress, which paints them through its skins and look-and-feel settings.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            var scroll = AutoScrollPosition;
            g.TranslateTransform(scroll.X, scroll.Y);
            foreach (var frame in frames)
            {
                var color = OptionsView.ItemBorderColor.IsEmpty ? SystemColors.ControlDark : OptionsView.ItemBorderColor;
                if (frame.Group != null && frame.Group.AppearanceGroup.Options.UseBorderColor)
                {
                    color = frame.Group.AppearanceGroup.BorderColor;
                }
                var bounds = frame.Bounds;
                if (frame.Header > 0)
                {
                    var header = new Rectangle(bounds.X, bounds.Y, bounds.Width, frame.Header);
                    var back = frame.Group.AppearanceGroup.Options.UseBackColor ? frame.Group.AppearanceGroup.BackColor : SystemColors.ControlLight;
                    using (var brush = new SolidBrush(back))
                    {
                        g.FillRectangle(brush, header);
                    }
                    var fore = !frame.Enabled ? SystemColors.GrayText
                        : frame.Group.AppearanceGroup.Options.UseForeColor ? frame.Group.AppearanceGroup.ForeColor : ForeColor;
                    header.Inflate(-6, 0);
                    TextRenderer.DrawText(g, frame.Group.CaptionText, GroupFont(frame.Group), header, fore,
                        TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
                }
                using (var pen = new Pen(color))
                {
                    g.DrawRectangle(pen, bounds.X, bounds.Y, Math.Max(0, bounds.Width - 1), Math.Max(0, bounds.Height - 1));
                }
            }
            foreach (var tab in tabs)
            {
                using (var brush = new SolidBrush(tab.Selected ? BackColor : SystemColors.ControlLight))
                {
                    g.FillRectangle(brush, tab.Bounds);
                }
                var b = tab.Bounds;
                g.DrawLines(SystemPens.ControlDark, new[] { new Point(b.X, b.Bottom - 1), new Point(b.X, b.Y), new Point(b.Right - 1, b.Y), new Point(b.Right - 1, b.Bottom - 1) });
                TextRenderer.DrawText(g, tab.Page.Text, tab.Selected ? BoldFont : Font, b, tab.Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
            foreach (var caption in captions)
            {
                var item = caption.Item;
                var appearance = caption.Enabled ? item.AppearanceItemCaption : item.AppearanceItemCaptionDisabled;
                var color = appearance.Options.UseForeColor ? appearance.ForeColor : caption.Enabled ? ForeColor : SystemColors.GrayText;
                var flags = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPadding
                    | (caption.Top ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter);
                if (item.AppearanceItemCaption.Options.UseTextOptions && item.AppearanceItemCaption.TextOptions.HAlignment == HorzAlignment.Far)
                {
                    flags |= TextFormatFlags.Right;
                }
                else if (item.AppearanceItemCaption.Options.UseTextOptions && item.AppearanceItemCaption.TextOptions.HAlignment == HorzAlignment.Center)
                {
                    flags |= TextFormatFlags.HorizontalCenter;
                }
                TextRenderer.DrawText(g, item.CaptionText, CaptionFont(item), caption.Bounds, color, flags);
            }
            g.ResetTransform();
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            Invalidate();
        }

        /// <summary>
        /// A right click here only reaches the group's MouseDown; in DevExpress, a right click on
        /// the layout at run time opens its customization menu unless that menu is turned off.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            var p = ToLayout(e.Location);
            var splitterArea = splitters.FirstOrDefault(s => s.Value.Contains(p));
            if (splitterArea.Key != null && e.Button == MouseButtons.Left)
            {
                dragSplitter = splitterArea.Key;
                dragFrom = p;
                Capture = true;
                return;
            }
            var tab = tabs.FirstOrDefault(t => t.Bounds.Contains(p));
            if (tab != null)
            {
                if (tab.Enabled)
                {
                    tab.Tabbed.SelectedTabPage = tab.Page;
                }
                return;
            }
            // Here a click anywhere in the header of a group with ExpandButtonVisible toggles the
            // group, and no expand button is drawn; DevExpress draws an expand button in the
            // header and toggles the group from that button.
            var frame = frames.FirstOrDefault(f => f.Group != null && f.Group.ExpandButtonVisible && f.Header > 0
                && new Rectangle(f.Bounds.X, f.Bounds.Y, f.Bounds.Width, f.Header).Contains(p));
            if (frame != null)
            {
                frame.Group.Expanded = !frame.Group.Expanded;
            }
            GroupAt(p)?.RaiseMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var p = ToLayout(e.Location);
            if (dragSplitter != null)
            {
                bool vertical = dragSplitter.Size.Height >= dragSplitter.Size.Width;
                int moved = MoveSplitter(dragSplitter, vertical ? p.X - dragFrom.X : p.Y - dragFrom.Y, vertical);
                dragFrom = vertical ? new Point(dragFrom.X + moved, dragFrom.Y) : new Point(dragFrom.X, dragFrom.Y + moved);
                return;
            }
            var over = splitters.FirstOrDefault(s => s.Value.Contains(p)).Key;
            if (over != null)
            {
                Cursor = over.Size.Height >= over.Size.Width ? Cursors.VSplit : Cursors.HSplit;
            }
            else if (Cursor == Cursors.VSplit || Cursor == Cursors.HSplit)
            {
                Cursor = Cursors.Default;
            }
        }

        // Moves a splitter across its group: the items ending at it grow, those starting after it shrink.
        private int MoveSplitter(SplitterItem splitter, int delta, bool vertical)
        {
            var group = splitter.Parent;
            if (group == null || delta == 0)
            {
                return 0;
            }
            var s = new Rectangle(splitter.Location, splitter.Size);
            var before = group.Items.Where(i => i != splitter && (vertical
                ? i.Location.X + i.Size.Width == s.X && i.Location.Y < s.Bottom && s.Y < i.Location.Y + i.Size.Height
                : i.Location.Y + i.Size.Height == s.Y && i.Location.X < s.Right && s.X < i.Location.X + i.Size.Width)).ToList();
            var after = group.Items.Where(i => i != splitter && (vertical
                ? i.Location.X == s.Right && i.Location.Y < s.Bottom && s.Y < i.Location.Y + i.Size.Height
                : i.Location.Y == s.Bottom && i.Location.X < s.Right && s.X < i.Location.X + i.Size.Width)).ToList();
            // Dragging here stops only when a neighbouring item would fall below 20 pixels,
            // whatever its own size constraints; DevExpress stops the splitter at the neighbouring
            // items' size constraints.
            const int least = 20;
            foreach (var item in before)
            {
                delta = Math.Max(delta, least - (vertical ? item.Size.Width : item.Size.Height));
            }
            foreach (var item in after)
            {
                delta = Math.Min(delta, (vertical ? item.Size.Width : item.Size.Height) - least);
            }
            if (delta == 0)
            {
                return 0;
            }
            SuspendArrange();
            foreach (var item in before)
            {
                item.Adjust(0, 0, vertical ? delta : 0, vertical ? 0 : delta);
            }
            foreach (var item in after)
            {
                item.Adjust(vertical ? delta : 0, vertical ? 0 : delta, vertical ? -delta : 0, vertical ? 0 : -delta);
            }
            splitter.Adjust(vertical ? delta : 0, vertical ? 0 : delta, 0, 0);
            ResumeArrange();
            return delta;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (dragSplitter != null)
            {
                dragSplitter = null;
                Capture = false;
                return;
            }
            GroupAt(ToLayout(e.Location))?.RaiseMouseUp(e);
        }

        private Font BoldFont
        {
            get
            {
                if (boldFont == null || boldFont.Size != Font.Size || boldFont.FontFamily.Name != Font.FontFamily.Name)
                {
                    boldFont = new Font(Font, FontStyle.Bold);
                }
                return boldFont;
            }
        }

        private Point ToLayout(Point client)
        {
            var scroll = AutoScrollPosition;
            return new Point(client.X - scroll.X, client.Y - scroll.Y);
        }

        private LayoutGroup GroupAt(Point p)
        {
            for (int i = groupAreas.Count - 1; i >= 0; i--)
            {
                if (groupAreas[i].Value.Contains(p))
                {
                    return groupAreas[i].Key;
                }
            }
            return null;
        }

        private class CaptionInfo
        {
            public BaseLayoutItem Item;
            public Rectangle Bounds;
            public bool Enabled;
            public bool Top;
        }

        private class FrameInfo
        {
            public LayoutGroup Group;
            public Rectangle Bounds;
            public int Header;
            public bool Enabled;
        }

        private class TabInfo
        {
            public TabbedGroup Tabbed;
            public LayoutGroup Page;
            public Rectangle Bounds;
            public bool Selected;
            public bool Enabled;
        }

        #endregion
    }
}
