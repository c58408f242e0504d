// Stand-in for DevExpress.XtraTab (not served here): XtraTabControl on a WinForms TabControl, XtraTabPage on a
// TabPage, the page collection, the page-changed event, and the custom header buttons (plain buttons shown at
// the right end of the tab strip).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab.Buttons;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
    public enum TabOrientation
    {
        Default,
        Horizontal,
        Vertical
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    /// <summary>
    /// Derives from the WinForms TabPage, so it carries TabPage members and behaviour; the
    /// DevExpress XtraTabPage is not a WinForms TabPage.
    /// </summary>
    public class XtraTabPage : TabPage
    {
        public XtraTabPage()
        {
            UseVisualStyleBackColor = true;
        }

        internal XtraTabPage(string text)
            : this()
        {
            Text = text;
        }
    }

    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        private readonly XtraTabControl owner;

        internal XtraTabPageCollection(XtraTabControl owner)
        {
            this.owner = owner;
        }

        private TabControl.TabPageCollection Pages { get { return ((TabControl)owner).TabPages; } }

        public int Count { get { return Pages.Count; } }

        public XtraTabPage this[int index] { get { return (XtraTabPage)Pages[index]; } }

        public XtraTabPage Add(string text)
        {
            var page = new XtraTabPage(text);
            Add(page);
            return page;
        }

        public void Add(XtraTabPage page)
        {
            Pages.Add(page);
            owner.OnPageAdded(page);
        }

        public void AddRange(XtraTabPage[] pages)
        {
            foreach (var page in pages)
            {
                Add(page);
            }
        }

        public void Remove(XtraTabPage page)
        {
            Pages.Remove(page);
        }

        public void Clear()
        {
            Pages.Clear();
        }

        public int IndexOf(XtraTabPage page)
        {
            return Pages.IndexOf(page);
        }

        public bool Contains(XtraTabPage page)
        {
            return Pages.Contains(page);
        }

        public IEnumerator<XtraTabPage> GetEnumerator()
        {
            foreach (TabPage page in Pages)
            {
                yield return (XtraTabPage)page;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Built on the WinForms TabControl, so the tab strip is the system one; the DevExpress
    /// XtraTabControl is not a TabControl and draws its own header, including its custom header
    /// buttons.
    /// </summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage pendingSelection;
        private XtraTabPage previousPage;
        private DefaultBoolean showTabHeader = DefaultBoolean.Default;
        private readonly Size headerItemSize;
        private readonly List<Button> headerButtons = new List<Button>();

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
            CustomHeaderButtons = new CustomHeaderButtonCollection(this);
            headerItemSize = ItemSize;
        }

        public new XtraTabPageCollection TabPages { get; }

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set
            {
                if (value != null && !base.TabPages.Contains(value))
                {
                    pendingSelection = value;
                    return;
                }
                pendingSelection = null;
                SelectedTab = value;
                CheckSelectionChanged();
            }
        }

        public int SelectedTabPageIndex
        {
            get { return SelectedIndex; }
            set
            {
                SelectedIndex = value;
                CheckSelectionChanged();
            }
        }

        /// <summary>
        /// Only stored: it changes nothing on screen in this stub, unlike DevExpress, where it sets
        /// the border the control draws.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }

        public DefaultBoolean ShowTabHeader
        {
            get { return showTabHeader; }
            set
            {
                showTabHeader = value;
                // Emulates a hidden header by turning the system tab strip into fixed 0 by 1 flat
                // items, where DevExpress simply leaves the header out.
                if (value == DefaultBoolean.False)
                {
                    Appearance = TabAppearance.FlatButtons;
                    SizeMode = TabSizeMode.Fixed;
                    ItemSize = new Size(0, 1);
                }
                else
                {
                    Appearance = TabAppearance.Normal;
                    SizeMode = TabSizeMode.Normal;
                    ItemSize = headerItemSize;
                }
                PlaceHeaderButtons();
            }
        }

        public CustomHeaderButtonCollection CustomHeaderButtons { get; }

        public event TabPageChangedEventHandler SelectedPageChanged;
        public event CustomHeaderButtonEventHandler CustomHeaderButtonClick;

        internal void OnPageAdded(XtraTabPage page)
        {
            if (page == pendingSelection)
            {
                pendingSelection = null;
                SelectedTab = page;
            }
            CheckSelectionChanged();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            CheckSelectionChanged();
        }

        // Raises SelectedPageChanged once for each change of the selected page, however it was made.
        private void CheckSelectionChanged()
        {
            var page = SelectedTabPage;
            var previous = previousPage;
            previousPage = page;
            if (page != previous)
            {
                SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(previous, page));
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            if (pendingSelection != null && base.TabPages.Contains(pendingSelection))
            {
                SelectedTab = pendingSelection;
            }
            pendingSelection = null;
            CheckSelectionChanged();
        }

        // The header buttons are plain buttons on this control's parent, kept at the right end of the tab strip.
        internal void OnHeaderButtonsChanged()
        {
            foreach (var old in headerButtons)
            {
                old.Dispose();
            }
            headerButtons.Clear();
            foreach (var button in CustomHeaderButtons)
            {
                var headerButton = button;
                var control = new Button { Text = button.Caption.Trim(), Enabled = button.Enabled, Tag = button, FlatStyle = FlatStyle.System };
                control.Width = button.Width > 0 ? button.Width : TextRenderer.MeasureText(control.Text, Font).Width + 20;
                control.Click += (s, e) => CustomHeaderButtonClick?.Invoke(this, new CustomHeaderButtonEventArgs(headerButton));
                headerButtons.Add(control);
            }
            PlaceHeaderButtons();
        }

        private void PlaceHeaderButtons()
        {
            int right = Right - 2;
            int height = Math.Max(18, ItemSize.Height);
            foreach (var control in headerButtons)
            {
                if (control.Parent != Parent)
                {
                    Parent?.Controls.Add(control);
                }
                var button = (CustomHeaderButton)control.Tag;
                control.Bounds = new Rectangle(right - control.Width, Top, control.Width, height);
                control.Visible = Visible && button.Visible && showTabHeader != DefaultBoolean.False;
                control.BringToFront();
                right -= control.Width + 2;
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            PlaceHeaderButtons();
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            PlaceHeaderButtons();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            PlaceHeaderButtons();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            PlaceHeaderButtons();
        }
    }
}
