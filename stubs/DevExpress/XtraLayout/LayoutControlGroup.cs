// Stand-in for DevExpress.XtraLayout (not served here): LayoutGroup/LayoutControlGroup, a group of layout items
// drawn with an optional border and caption; a group on a tabbed group is one tab page.
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Controls;

namespace DevExpress.XtraLayout
{
    public abstract class LayoutGroup : BaseLayoutItem
    {
        private bool groupBordersVisible = true;
        private bool expanded = true;
        private int updateCount;
        private LayoutControl updateOwner;

        protected LayoutGroup()
        {
            Items = new LayoutGroupItemCollection(this);
            OptionsItemText.Changed += (s, e) => OnChanged();
            AppearanceGroup.Changed += (s, e) => OnChanged();
        }

        // The layout control whose Root this group is.
        internal LayoutControl RootOwner { get; set; }

        public LayoutGroupItemCollection Items { get; }

        public bool GroupBordersVisible
        {
            get { return groupBordersVisible; }
            set { groupBordersVisible = value; OnChanged(); }
        }

        public bool Expanded
        {
            get { return expanded; }
            set { expanded = value; OnChanged(); }
        }

        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool ExpandButtonVisible { get; set; }
        public bool ExpandOnDoubleClick { get; set; }
        public ExpandButtonMode ExpandButtonMode { get; set; }
        public GroupElementLocation HeaderButtonsLocation { get; set; }
        public GroupStyle GroupStyle { get; set; }
        public bool AllowDrawBackground { get; set; } = true;
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();

        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;

        internal void RaiseMouseDown(MouseEventArgs e)
        {
            MouseDown?.Invoke(this, e);
        }

        internal void RaiseMouseUp(MouseEventArgs e)
        {
            MouseUp?.Invoke(this, e);
        }

        internal void OnItemsChanged()
        {
            OnChanged();
        }

        public void BeginUpdate()
        {
            if (updateCount++ == 0)
            {
                updateOwner = Owner;
                updateOwner?.SuspendArrange();
            }
        }

        public void EndUpdate()
        {
            if (updateCount == 0)
            {
                return;
            }
            if (--updateCount == 0)
            {
                updateOwner?.ResumeArrange();
                updateOwner = null;
            }
        }

        internal override void Scale(System.Drawing.SizeF factor)
        {
            base.Scale(factor);
            foreach (var item in Items)
            {
                item.Scale(factor);
            }
        }
    }

    public class LayoutControlGroup : LayoutGroup
    {
    }
}
