// Stand-in for DevExpress.XtraLayout (not served here): TabbedGroup/TabbedControlGroup, a tab strip whose
// pages are layout groups; only the selected page's items are shown.
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraTab;

namespace DevExpress.XtraLayout
{
    public abstract class TabbedGroup : BaseLayoutItem
    {
        private LayoutGroup selectedTabPage;
        private DefaultBoolean showTabHeader = DefaultBoolean.Default;

        protected TabbedGroup()
        {
            TabPages = new LayoutGroupCollection(this);
        }

        public LayoutGroupCollection TabPages { get; }

        public event LayoutTabPageChangedEventHandler SelectedPageChanged;
        public event LayoutTabPageChangingEventHandler SelectedPageChanging;

        // The page shown; without one chosen, the first visible page.
        public LayoutGroup SelectedTabPage
        {
            get
            {
                if (selectedTabPage != null && (TabPages.Contains(selectedTabPage) || TabPages.Count == 0))
                {
                    return selectedTabPage;
                }
                foreach (var page in TabPages)
                {
                    if (page.Visible)
                    {
                        return page;
                    }
                }
                return TabPages.Count > 0 ? TabPages[0] : null;
            }
            set
            {
                var previous = SelectedTabPage;
                if (value == previous && value == selectedTabPage)
                {
                    return;
                }
                if (value != previous)
                {
                    var changing = new LayoutTabPageChangingEventArgs(value, previous);
                    SelectedPageChanging?.Invoke(this, changing);
                    if (changing.Cancel)
                    {
                        return;
                    }
                }
                selectedTabPage = value;
                OnChanged();
                if (value != previous)
                {
                    SelectedPageChanged?.Invoke(this, new LayoutTabPageChangedEventArgs(value, previous));
                }
            }
        }

        public int SelectedTabPageIndex
        {
            get { return TabPages.IndexOf(SelectedTabPage); }
            set
            {
                if (value >= 0 && value < TabPages.Count)
                {
                    SelectedTabPage = TabPages[value];
                }
            }
        }

        public DefaultBoolean ShowTabHeader
        {
            get { return showTabHeader; }
            set { showTabHeader = value; OnChanged(); }
        }

        public TabOrientation HeaderOrientation { get; set; }

        internal void OnPagesChanged()
        {
            OnChanged();
        }

        internal override void Scale(SizeF factor)
        {
            base.Scale(factor);
            foreach (var page in TabPages)
            {
                page.Scale(factor);
            }
        }
    }

    public class TabbedControlGroup : TabbedGroup
    {
    }
}
