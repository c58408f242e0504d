// Stand-in for DevExpress.XtraLayout (not served here): BaseLayoutItem, the common part of every layout item
// (a plain component holding its bounds within its group, its caption settings and its visibility).
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        private string name;
        private string text;
        private Point location;
        private Size size;
        private Utils.Padding padding = new Utils.Padding(2);
        private Utils.Padding spacing;
        private LayoutVisibility visibility = LayoutVisibility.Always;
        private bool enabled = true;
        private Size textSize;
        private bool textVisible = true;
        private Locations textLocation = Locations.Default;
        private int textToControlDistance = -1;
        private TextAlignModeItem textAlignMode;
        private BaseLayoutItem container;
        private LayoutControl hiddenOwner;

        protected BaseLayoutItem()
        {
            AppearanceItemCaption.Changed += (s, e) => OnChanged();
        }

        // Set once the designer or code gives the item a place or a size; items without them are placed in rows.
        internal bool LocationSet { get; private set; }
        internal bool WidthSet { get; private set; }
        internal bool HeightSet { get; private set; }
        internal bool PaddingSet { get; private set; }
        internal BaseLayoutItem MoveTarget { get; private set; }
        internal InsertType MoveType { get; private set; }
        internal Rectangle ArrangedBounds { get; set; }
        internal bool Arranged { get; set; }

        public string Name
        {
            get { return name ?? ""; }
            set { name = value; }
        }

        public virtual string Text
        {
            get { return text ?? ""; }
            set { text = value; OnChanged(); }
        }

        public string CustomizationFormText { get; set; }

        public Point Location
        {
            get { return location; }
            set { location = value; LocationSet = true; OnChanged(); }
        }

        public Size Size
        {
            get { return size; }
            set { size = value; WidthSet = true; HeightSet = true; OnChanged(); }
        }

        public int Width
        {
            get { return size.Width; }
            set { SetWidth(value); }
        }

        // Where the item was last placed, in the layout control's client coordinates.
        public Rectangle Bounds
        {
            get { return Arranged ? ArrangedBounds : new Rectangle(location, size); }
        }

        public Utils.Padding Padding
        {
            get { return padding; }
            set { padding = value; PaddingSet = true; OnChanged(); }
        }

        public Utils.Padding Spacing
        {
            get { return spacing; }
            set { spacing = value; OnChanged(); }
        }

        public LayoutVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; OnChanged(); }
        }

        public bool Visible
        {
            get { return visibility != LayoutVisibility.Never && visibility != LayoutVisibility.OnlyInCustomization && hiddenOwner == null; }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; OnChanged(); }
        }

        public Size TextSize
        {
            get { return textSize; }
            set { textSize = value; OnChanged(); }
        }

        public virtual bool TextVisible
        {
            get { return textVisible; }
            set { textVisible = value; OnChanged(); }
        }

        public Locations TextLocation
        {
            get { return textLocation; }
            set { textLocation = value; OnChanged(); }
        }

        public int TextToControlDistance
        {
            get { return textToControlDistance < 0 ? 5 : textToControlDistance; }
            set { textToControlDistance = value; OnChanged(); }
        }

        internal int OwnTextToControlDistance { get { return textToControlDistance; } }

        public TextAlignModeItem TextAlignMode
        {
            get { return textAlignMode; }
            set { textAlignMode = value; OnChanged(); }
        }

        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public bool AllowHotTrack { get; set; }
        public bool AllowHtmlStringInCaption { get; set; }

        // The caption as shown: without its markup when the caption allows HTML.
        internal string CaptionText
        {
            get { return AllowHtmlStringInCaption ? DevExpress.Utils.HtmlText.ToPlain(Text) : Text; }
        }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public AppearanceObject AppearanceItemCaptionDisabled { get; } = new AppearanceObject();
        public BaseLayoutItemOptionsToolTip OptionsToolTip { get; } = new BaseLayoutItemOptionsToolTip();
        public OptionsPrintItem OptionsPrint { get; } = new OptionsPrintItem();

        // The group holding the item; setting it moves the item to the end of that group.
        public LayoutGroup Parent
        {
            get { return container as LayoutGroup; }
            set
            {
                if (container == value && value != null)
                {
                    return;
                }
                if (container is LayoutGroup oldGroup)
                {
                    oldGroup.Items.Remove(this);
                }
                else if (container is TabbedGroup oldTabs && this is LayoutGroup page)
                {
                    oldTabs.TabPages.Remove(page);
                }
                if (value != null)
                {
                    value.Items.Add(this);
                }
            }
        }

        internal BaseLayoutItem LayoutContainer { get { return container; } }

        internal LayoutControl Owner
        {
            get
            {
                if (hiddenOwner != null)
                {
                    return hiddenOwner;
                }
                BaseLayoutItem item = this;
                while (item.container != null)
                {
                    item = item.container;
                }
                return (item as LayoutGroup)?.RootOwner;
            }
        }

        internal void SetParent(BaseLayoutItem newContainer)
        {
            container = newContainer;
            if (newContainer != null && hiddenOwner != null)
            {
                hiddenOwner = null;
            }
            OnChanged();
        }

        internal void SetHiddenOwner(LayoutControl owner)
        {
            hiddenOwner = owner;
        }

        // Puts this item beside (Left/Right) or above/below (Top/Bottom) another item of the same group.
        public void Move(BaseLayoutItem baseItem, InsertType insertType)
        {
            if (baseItem == null || baseItem == this)
            {
                return;
            }
            var group = baseItem.Parent;
            if (group != null && container != group)
            {
                Parent = group;
            }
            MoveTarget = baseItem;
            MoveType = insertType;
            LocationSet = false;
            OnChanged();
        }

        // A new width pushes the item that starts at this item's right edge (in the same group) along, so
        // the two keep sharing the row.
        private void SetWidth(int value)
        {
            int delta = value - size.Width;
            if (delta == 0)
            {
                return;
            }
            var group = container as LayoutGroup;
            if (group != null && LocationSet)
            {
                int right = location.X + size.Width;
                foreach (var other in group.Items)
                {
                    var bounds = new Rectangle(other.Location, other.Size);
                    bool overlapsRow = bounds.Y < location.Y + size.Height && location.Y < bounds.Bottom;
                    if (other != this && other.LocationSet && bounds.X == right && overlapsRow && bounds.Width - delta > 0)
                    {
                        other.ShiftRight(delta);
                    }
                }
            }
            size = new Size(value, size.Height);
            WidthSet = true;
            OnChanged();
        }

        private void ShiftRight(int delta)
        {
            location = new Point(location.X + delta, location.Y);
            size = new Size(size.Width - delta, size.Height);
        }

        // Moves and resizes the item within its group (a splitter being dragged).
        internal void Adjust(int dx, int dy, int dWidth, int dHeight)
        {
            location = new Point(location.X + dx, location.Y + dy);
            size = new Size(size.Width + dWidth, size.Height + dHeight);
            OnChanged();
        }

        // Scales what the designer wrote when the form scales its controls to a new font size: each edge is
        // rounded, so items that met still meet, and the minimum and maximum sizes scale from the item's own
        // edge, so an item as large as its maximum stays fixed.
        internal virtual void Scale(SizeF factor)
        {
            Func<int, float, int> edge = (value, f) => (int)Math.Round(value * f);
            Func<Size, Size> span = s => new Size(edge(location.X + s.Width, factor.Width) - edge(location.X, factor.Width), edge(location.Y + s.Height, factor.Height) - edge(location.Y, factor.Height));
            size = span(size);
            MinSize = span(MinSize);
            MaxSize = span(MaxSize);
            location = new Point(edge(location.X, factor.Width), edge(location.Y, factor.Height));
            textSize = new Size((int)Math.Round(textSize.Width * factor.Width), (int)Math.Round(textSize.Height * factor.Height));
        }

        protected void OnChanged()
        {
            Owner?.RequestArrange();
        }

        public virtual void BeginInit()
        {
        }

        public virtual void EndInit()
        {
        }
    }
}
