// Stand-in for DevExpress.XtraLayout (not served here): the enums, option holders, tab-page event args and
// the item collections that the layout control's items use.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType
    {
        Default,
        SupportHorzAlignment,
        Custom
    }

    public enum TextAlignModeItem
    {
        UseParentOptions,
        AutoSize,
        CustomSize
    }

    public enum TextAlignModeGroup
    {
        UseParentOptions,
        AlignLocal,
        AutoSize,
        CustomSize
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class OptionsFocus
    {
        public bool AllowFocusTabbedGroups { get; set; } = true;
        public bool EnableAutoTabOrder { get; set; } = true;
    }

    public class OptionsView
    {
        public Color ItemBorderColor { get; set; }
        public bool UseDefaultDragAndDropRendering { get; set; }
    }

    public class OptionsItemText
    {
        internal event EventHandler Changed;
        private TextAlignModeGroup textAlignMode;
        private int textToControlDistance = -1;

        public TextAlignModeGroup TextAlignMode
        {
            get { return textAlignMode; }
            set { textAlignMode = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        // -1 until set: the items then use their parents' distance, or 5.
        public int TextToControlDistance
        {
            get { return textToControlDistance; }
            set { textToControlDistance = value; Changed?.Invoke(this, EventArgs.Empty); }
        }
    }

    public class OptionsPrintItem
    {
        public AppearanceObject AppearanceItem { get; } = new AppearanceObject();
        public AppearanceObject AppearanceItemControl { get; } = new AppearanceObject();
    }

    public class BaseLayoutItemOptionsToolTip
    {
        public string ToolTip { get; set; }
        public string ToolTipTitle { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
    }

    public class LayoutTabPageChangedEventArgs : EventArgs
    {
        public LayoutTabPageChangedEventArgs(LayoutGroup page, LayoutGroup prevPage)
        {
            Page = page;
            PrevPage = prevPage;
        }

        public LayoutGroup Page { get; }
        public LayoutGroup PrevPage { get; }
    }

    public class LayoutTabPageChangingEventArgs : LayoutTabPageChangedEventArgs
    {
        public LayoutTabPageChangingEventArgs(LayoutGroup page, LayoutGroup prevPage)
            : base(page, prevPage)
        {
        }

        public bool Cancel { get; set; }
    }

    public delegate void LayoutTabPageChangedEventHandler(object sender, LayoutTabPageChangedEventArgs e);

    public delegate void LayoutTabPageChangingEventHandler(object sender, LayoutTabPageChangingEventArgs e);

    // The items of a group, in the order they were added; adding an item makes the group its parent.
    public class LayoutGroupItemCollection : IEnumerable<BaseLayoutItem>
    {
        private readonly List<BaseLayoutItem> items = new List<BaseLayoutItem>();
        private readonly LayoutGroup owner;

        internal LayoutGroupItemCollection(LayoutGroup owner)
        {
            this.owner = owner;
        }

        public int Count { get { return items.Count; } }

        public BaseLayoutItem this[int index] { get { return items[index]; } }

        public void Add(BaseLayoutItem item)
        {
            if (item == null || items.Contains(item))
            {
                return;
            }
            item.Parent = null;
            items.Add(item);
            item.SetParent(owner);
            owner.OnItemsChanged();
        }

        public void AddRange(BaseLayoutItem[] newItems)
        {
            foreach (var item in newItems)
            {
                Add(item);
            }
        }

        public bool Remove(BaseLayoutItem item)
        {
            if (!items.Remove(item))
            {
                return false;
            }
            item.SetParent(null);
            owner.OnItemsChanged();
            return true;
        }

        public void Clear()
        {
            foreach (var item in items.ToArray())
            {
                Remove(item);
            }
        }

        public bool Contains(BaseLayoutItem item)
        {
            return items.Contains(item);
        }

        public int IndexOf(BaseLayoutItem item)
        {
            return items.IndexOf(item);
        }

        public IEnumerator<BaseLayoutItem> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    // The pages of a tabbed group.
    public class LayoutGroupCollection : IEnumerable<LayoutGroup>
    {
        private readonly List<LayoutGroup> pages = new List<LayoutGroup>();
        private readonly TabbedGroup owner;

        internal LayoutGroupCollection(TabbedGroup owner)
        {
            this.owner = owner;
        }

        public int Count { get { return pages.Count; } }

        public LayoutGroup this[int index] { get { return pages[index]; } }

        public void Add(LayoutGroup page)
        {
            if (page == null || pages.Contains(page))
            {
                return;
            }
            page.Parent = null;
            pages.Add(page);
            page.SetParent(owner);
            owner.OnPagesChanged();
        }

        public void AddRange(BaseLayoutItem[] newPages)
        {
            foreach (var page in newPages)
            {
                Add(page as LayoutGroup);
            }
        }

        public bool Remove(LayoutGroup page)
        {
            if (!pages.Remove(page))
            {
                return false;
            }
            page.SetParent(null);
            owner.OnPagesChanged();
            return true;
        }

        public int IndexOf(LayoutGroup page)
        {
            return pages.IndexOf(page);
        }

        public bool Contains(LayoutGroup page)
        {
            return pages.Contains(page);
        }

        public IEnumerator<LayoutGroup> GetEnumerator()
        {
            return pages.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    // Items the layout control keeps but does not show.
    public class HiddenItemsCollection : IEnumerable<BaseLayoutItem>
    {
        private readonly List<BaseLayoutItem> items = new List<BaseLayoutItem>();
        private readonly LayoutControl owner;

        internal HiddenItemsCollection(LayoutControl owner)
        {
            this.owner = owner;
        }

        public int Count { get { return items.Count; } }

        public void AddRange(BaseLayoutItem[] newItems)
        {
            foreach (var item in newItems)
            {
                if (item == null || items.Contains(item))
                {
                    continue;
                }
                item.Parent = null;
                items.Add(item);
                item.SetHiddenOwner(owner);
            }
            owner.RequestArrange();
        }

        public bool Contains(BaseLayoutItem item)
        {
            return items.Contains(item);
        }

        public IEnumerator<BaseLayoutItem> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
