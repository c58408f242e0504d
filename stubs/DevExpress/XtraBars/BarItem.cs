// Stand-in for DevExpress.XtraBars (not served here): bar items and their links; a RibbonStatusBar shows each
// link as a ToolStripButton that raises the item's ItemClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility
    {
        Always,
        Never,
        OnlyInCustomizing,
        OnlyInRuntime
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItem : Component
    {
        private BarItemVisibility visibility;
        private string caption = "";

        internal event EventHandler Changed;

        public string Caption { get { return caption; } set { caption = value ?? ""; OnChanged(); } }
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public ImageOptions ImageOptions { get; } = new ImageOptions();

        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; OnChanged(); }
        }

        public event ItemClickEventHandler ItemClick;

        public void PerformClick()
        {
            OnClick(null);
        }

        protected internal virtual void OnClick(BarItemLink link)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem()
        {
        }

        /// <summary>
        /// The manager argument is ignored, so the item joins no bar manager, whereas the
        /// DevExpress constructor adds the item to that manager's items.
        /// </summary>
        public BarButtonItem(object manager, string caption)
        {
            Caption = caption;
        }
    }

    public class BarItemLink
    {
        private bool visible = true;

        internal BarItemLink(BarItem item)
        {
            Item = item;
        }

        internal event EventHandler Changed;

        public BarItem Item { get; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public RibbonItemStyles UserRibbonStyle { get; set; }
        public string Caption { get { return Item.Caption; } }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed?.Invoke(this, EventArgs.Empty); }
        }
    }

    public class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        private readonly List<BarItemLink> links = new List<BarItemLink>();

        internal event EventHandler CollectionChanged;

        public int Count { get { return links.Count; } }

        public BarItemLink this[int index] { get { return links[index]; } }

        public BarItemLink Add(BarItem item)
        {
            var link = new BarItemLink(item);
            links.Add(link);
            link.Changed += (s, e) => OnChanged();
            item.Changed += (s, e) => OnChanged();
            OnChanged();
            return link;
        }

        public void Remove(BarItemLink link)
        {
            if (links.Remove(link))
            {
                OnChanged();
            }
        }

        public void Clear()
        {
            links.Clear();
            OnChanged();
        }

        public IEnumerator<BarItemLink> GetEnumerator()
        {
            // A copy, so a caller may remove the link it is looking at.
            return new List<BarItemLink>(links).GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private void OnChanged()
        {
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
