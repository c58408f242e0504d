// Stand-in for DevExpress.XtraEditors (not served here): ListBoxControl (a ListBox) and CheckedListBoxControl (an
// owner-drawn ListBox with check boxes, bound or unbound, whose CheckMember keeps each row's check in the row).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class ListBoxDrawItemEventArgs : EventArgs
    {
        public ListBoxDrawItemEventArgs(Graphics graphics, AppearanceObject appearance, Rectangle bounds, object item, int index, DrawItemState state)
        {
            Graphics = graphics;
            Appearance = appearance;
            Bounds = bounds;
            Item = item;
            Index = index;
            State = state;
        }

        public Graphics Graphics { get; }
        public AppearanceObject Appearance { get; }
        public Rectangle Bounds { get; }
        public object Item { get; }
        public int Index { get; }
        public DrawItemState State { get; }
        public bool Handled { get; set; }
    }

    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);

    /// <summary>
    /// Wraps a WinForms ListBox that fills this control, so drawing, scrolling and hit testing are
    /// that ListBox's; DevExpress draws its list boxes itself.
    /// </summary>
    public class BaseListBoxControl : Control, ISupportInitialize
    {
        private readonly ListBox box = new ListBox();

        public BaseListBoxControl()
        {
            box.Dock = DockStyle.Fill;
            box.IntegralHeight = false;
            box.SelectedIndexChanged += (s, e) => OnSelectedIndexChanged(e);
            box.Click += (s, e) => OnClick(e);
            box.DoubleClick += (s, e) => OnDoubleClick(e);
            box.MouseDown += (s, e) => OnMouseDown(e);
            box.MouseUp += (s, e) => OnMouseUp(e);
            box.KeyDown += (s, e) => OnKeyDown(e);
            Controls.Add(box);
            Size = new Size(120, 95);
        }

        protected ListBox ListBox
        {
            get { return box; }
        }

        public IStyleController StyleController { get; set; }
        /// <summary>
        /// Only CheckedListBoxControl reads this, when it draws items; ListBoxControl shows items
        /// in the inner ListBox's own look, unlike DevExpress, which applies it to every list box.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// Neither this nor AllowHtmlDraw is read in this stub: items get no hover highlight and
        /// their text is drawn without HTML formatting, unlike DevExpress.
        /// </summary>
        public HighlightStyle HighlightedItemStyle { get; set; }
        public DefaultBoolean AllowHtmlDraw { get; set; }

        public virtual object DataSource
        {
            get { return box.DataSource; }
            set
            {
                box.DataSource = value;
                if (value != null && box.Items.Count > 0 && box.SelectedIndex < 0 && box.SelectionMode != SelectionMode.None)
                {
                    box.SelectedIndex = 0;
                }
            }
        }

        // Changing the shown member keeps the selected item.
        public string DisplayMember
        {
            get { return box.DisplayMember; }
            set
            {
                int index = box.SelectedIndex;
                box.DisplayMember = value;
                if (box.SelectedIndex < 0 && index >= 0 && index < box.Items.Count)
                {
                    box.SelectedIndex = index;
                }
            }
        }

        public string ValueMember
        {
            get { return box.ValueMember; }
            set { box.ValueMember = value; }
        }

        public int ItemHeight
        {
            get { return box.ItemHeight; }
            set { box.ItemHeight = Math.Max(1, value); }
        }

        public bool MultiColumn
        {
            get { return box.MultiColumn; }
            set { box.MultiColumn = value; }
        }

        public SelectionMode SelectionMode
        {
            get { return box.SelectionMode; }
            set { box.SelectionMode = value; }
        }

        public int SelectedIndex
        {
            get { return box.SelectedIndex; }
            set { box.SelectedIndex = value < box.Items.Count ? value : -1; }
        }

        public object SelectedItem
        {
            get { return box.SelectedItem; }
            set { box.SelectedItem = value; }
        }

        public object SelectedValue
        {
            get { return box.SelectedValue; }
            set { box.SelectedValue = value; }
        }

        public int ItemCount
        {
            get { return box.Items.Count; }
        }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
            SelectedIndexChanged?.Invoke(this, e);
            SelectedValueChanged?.Invoke(this, e);
        }

        public object GetItem(int index)
        {
            return index >= 0 && index < box.Items.Count ? box.Items[index] : null;
        }

        public string GetItemText(int index)
        {
            return index >= 0 && index < box.Items.Count ? box.GetItemText(box.Items[index]) : null;
        }

        public int FindString(string s)
        {
            for (int i = 0; i < box.Items.Count; i++)
            {
                if (box.GetItemText(box.Items[i]).StartsWith(s ?? "", StringComparison.CurrentCultureIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        public override void Refresh()
        {
            box.Refresh();
            base.Refresh();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            box.Font = Font;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            box.Focus();
        }
    }

    /// <summary>
    /// No DrawItem event is offered here, while DevExpress raises DrawItem for ListBoxControl items
    /// too.
    /// </summary>
    public class ListBoxControl : BaseListBoxControl
    {
        public ListBoxControl()
        {
            Items.CollectionChanged += (s, e) => SyncItems();
        }

        public ListBoxItemCollection Items { get; } = new ListBoxItemCollection();

        private void SyncItems()
        {
            if (ListBox.DataSource != null)
            {
                return;
            }
            ListBox.BeginUpdate();
            ListBox.Items.Clear();
            foreach (var item in Items)
            {
                ListBox.Items.Add(item);
            }
            ListBox.EndUpdate();
        }
    }

    public class CheckedListBoxControl : BaseListBoxControl
    {
        private readonly List<CheckState> states = new List<CheckState>();
        private object dataSource;
        private string checkMember;
        private bool syncing;

        public CheckedListBoxControl()
        {
            ListBox.DrawMode = DrawMode.OwnerDrawFixed;
            ListBox.DrawItem += Box_DrawItem;
            ListBox.MouseDown += Box_MouseDown;
            ListBox.KeyPress += Box_KeyPress;
            Items.CollectionChanged += (s, e) =>
            {
                if (dataSource == null)
                {
                    Reload();
                }
            };
        }

        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();

        public bool CheckOnClick { get; set; }

        public string CheckMember
        {
            get { return checkMember; }
            set { checkMember = value; Reload(); }
        }

        public override object DataSource
        {
            get { return dataSource; }
            set
            {
                var old = dataSource as IBindingList;
                if (old != null)
                {
                    old.ListChanged -= DataSource_ListChanged;
                }
                dataSource = value;
                var bl = ListDataHelper.GetList(value) as IBindingList;
                if (bl != null)
                {
                    bl.ListChanged += DataSource_ListChanged;
                }
                Reload();
            }
        }

        private void DataSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (!syncing)
            {
                Reload();
            }
        }

        // Fills the list from the data source or the unbound items, with their check states.
        private void Reload()
        {
            ListBox.BeginUpdate();
            ListBox.DataSource = null;
            ListBox.Items.Clear();
            states.Clear();
            if (dataSource != null)
            {
                IList list = ListDataHelper.GetList(dataSource);
                if (list != null)
                {
                    foreach (object row in list)
                    {
                        ListBox.Items.Add(row);
                        states.Add(ReadCheck(row));
                    }
                }
            }
            else
            {
                foreach (var item in Items)
                {
                    ListBox.Items.Add(item);
                    states.Add(item.CheckState);
                }
            }
            ListBox.EndUpdate();
        }

        private CheckState ReadCheck(object row)
        {
            if (string.IsNullOrEmpty(checkMember))
            {
                return CheckState.Unchecked;
            }
            object v = ListDataHelper.GetFieldValue(dataSource, row, checkMember);
            return v is bool && (bool)v ? CheckState.Checked : v is CheckState ? (CheckState)v : CheckState.Unchecked;
        }

        private void WriteCheck(object row, bool value)
        {
            if (string.IsNullOrEmpty(checkMember) || row == null)
            {
                return;
            }
            PropertyDescriptor pd = TypeDescriptor.GetProperties(row).Find(checkMember, true);
            if (pd != null && !pd.IsReadOnly && (pd.PropertyType == typeof(bool) || pd.PropertyType == typeof(bool?)))
            {
                syncing = true;
                try
                {
                    pd.SetValue(row, value);
                }
                finally
                {
                    syncing = false;
                }
            }
        }

        private object DataItem(int index)
        {
            return ListBox.Items[index];
        }

        /// <summary>
        /// Raised after the state has changed; there is no cancelable ItemChecking before it, which
        /// DevExpress raises.
        /// </summary>
        public event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;
        public event ListBoxDrawItemEventHandler DrawItem;

        public CheckState GetItemCheckState(int index)
        {
            return index >= 0 && index < states.Count ? states[index] : CheckState.Unchecked;
        }

        public bool GetItemChecked(int index)
        {
            return GetItemCheckState(index) == CheckState.Checked;
        }

        public void SetItemChecked(int index, bool value)
        {
            SetItemCheckState(index, value ? CheckState.Checked : CheckState.Unchecked);
        }

        public void SetItemCheckState(int index, CheckState state)
        {
            if (index < 0 || index >= states.Count || states[index] == state)
            {
                return;
            }
            states[index] = state;
            object item = DataItem(index);
            var unbound = item as CheckedListBoxItem;
            if (unbound != null)
            {
                unbound.CheckState = state;
            }
            else
            {
                WriteCheck(item, state == CheckState.Checked);
            }
            ListBox.Invalidate(ListBox.GetItemRectangle(index));
            ItemCheck?.Invoke(this, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(index, state));
        }

        public void CheckAll()
        {
            for (int i = 0; i < states.Count; i++)
            {
                SetItemChecked(i, true);
            }
        }

        public void UnCheckAll()
        {
            for (int i = 0; i < states.Count; i++)
            {
                SetItemChecked(i, false);
            }
        }

        public int CheckedItemsCount
        {
            get { return CheckedIndices.Count; }
        }

        public List<int> CheckedIndices
        {
            get
            {
                var list = new List<int>();
                for (int i = 0; i < states.Count; i++)
                {
                    if (states[i] == CheckState.Checked)
                    {
                        list.Add(i);
                    }
                }
                return list;
            }
        }

        // The checked rows of the data source, or the checked unbound items' values.
        public List<object> CheckedItems
        {
            get
            {
                var list = new List<object>();
                foreach (int i in CheckedIndices)
                {
                    object item = DataItem(i);
                    var unbound = item as CheckedListBoxItem;
                    list.Add(unbound != null ? unbound.Value : item);
                }
                return list;
            }
        }

        private static readonly int GlyphSize = 13;

        private void Box_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= ListBox.Items.Count)
            {
                return;
            }
            object item = ListBox.Items[e.Index];
            var appearance = new AppearanceObject();
            appearance.Assign(Appearance);
            if (!appearance.Options.UseFont)
            {
                appearance.Font = Font;
            }
            var args = new ListBoxDrawItemEventArgs(e.Graphics, appearance, e.Bounds, item is CheckedListBoxItem ? ((CheckedListBoxItem)item).Value : item, e.Index, e.State);
            DrawItem?.Invoke(this, args);
            if (args.Handled)
            {
                return;
            }
            e.DrawBackground();
            var glyph = new Point(e.Bounds.X + 2, e.Bounds.Y + (e.Bounds.Height - GlyphSize) / 2);
            CheckBoxState cs = states[e.Index] == CheckState.Checked ? CheckBoxState.CheckedNormal
                : states[e.Index] == CheckState.Indeterminate ? CheckBoxState.MixedNormal : CheckBoxState.UncheckedNormal;
            CheckBoxRenderer.DrawCheckBox(e.Graphics, glyph, cs);
            var textBounds = new Rectangle(e.Bounds.X + GlyphSize + 6, e.Bounds.Y, e.Bounds.Width - GlyphSize - 6, e.Bounds.Height);
            Color fore = (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText
                : appearance.Options.UseForeColor ? appearance.ForeColor : ForeColor;
            TextRenderer.DrawText(e.Graphics, ListBox.GetItemText(item), appearance.Font, textBounds, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            e.DrawFocusRectangle();
        }

        private void Box_MouseDown(object sender, MouseEventArgs e)
        {
            int index = ListBox.IndexFromPoint(e.Location);
            if (index < 0 || e.Button != MouseButtons.Left)
            {
                return;
            }
            Rectangle r = ListBox.GetItemRectangle(index);
            bool onGlyph = e.X < r.X + GlyphSize + 6;
            if (onGlyph || CheckOnClick)
            {
                SetItemChecked(index, !GetItemChecked(index));
            }
        }

        private void Box_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ' && ListBox.SelectedIndex >= 0)
            {
                SetItemChecked(ListBox.SelectedIndex, !GetItemChecked(ListBox.SelectedIndex));
                e.Handled = true;
            }
        }

        public override void Refresh()
        {
            if (dataSource != null)
            {
                for (int i = 0; i < states.Count && i < ListBox.Items.Count; i++)
                {
                    states[i] = ReadCheck(ListBox.Items[i]);
                }
            }
            base.Refresh();
        }
    }
}
