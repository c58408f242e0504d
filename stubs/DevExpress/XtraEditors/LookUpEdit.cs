// Stand-in for DevExpress.XtraEditors (not served here): LookUpEdit (a key value shown by its row's display
// field; the popup lists the data source's rows), ComboBoxEdit, CheckedComboBoxEdit and ColorPickEdit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class LookUpEditBase : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemLookUpEditBase();
        }

        public new RepositoryItemLookUpEditBase Properties
        {
            get { return (RepositoryItemLookUpEditBase)base.Properties; }
            set { AttachProperties(value); }
        }

        public object GetSelectedDataRow()
        {
            return Properties.GetDataSourceRowByKeyValue(EditValue);
        }

        protected override string GetEditText(object value)
        {
            return GetDisplayText(value);
        }

        // Typed text selects the row whose display text it matches; other text leaves the value as it was.
        protected override object ParseText(string text)
        {
            if (text.Trim().Length == 0)
            {
                return Properties.AllowNullInput == DevExpress.Utils.DefaultBoolean.False ? EditValue : null;
            }
            IList list = ListDataHelper.GetList(Properties.DataSource);
            if (list == null)
            {
                return EditValue;
            }
            foreach (object row in list)
            {
                object shown = ListDataHelper.GetFieldValue(Properties.DataSource, row, Properties.DisplayFieldName);
                if (string.Equals(Properties.DisplayFormat.GetDisplayText(shown), text.Trim(), StringComparison.CurrentCultureIgnoreCase))
                {
                    return ListDataHelper.GetFieldValue(Properties.DataSource, row, Properties.ValueMember);
                }
            }
            return EditValue;
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            UpdateDisplay();
        }

        // The fields shown as columns in the popup.
        protected virtual List<KeyValuePair<string, string>> GetPopupColumns()
        {
            var cols = new List<KeyValuePair<string, string>>();
            cols.Add(new KeyValuePair<string, string>(Properties.DisplayFieldName, Properties.DisplayFieldName));
            return cols;
        }

        protected virtual bool ShowPopupHeader
        {
            get { return false; }
        }

        protected override Control CreatePopupControl()
        {
            IList list = ListDataHelper.GetList(Properties.DataSource);
            var view = new ListView
            {
                View = View.Details,
                FullRowSelect = true,
                HideSelection = false,
                MultiSelect = false,
                HeaderStyle = ShowPopupHeader ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None,
                GridLines = false
            };
            var cols = GetPopupColumns();
            foreach (var c in cols)
            {
                view.Columns.Add(c.Value, 100);
            }
            int selected = -1;
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    object row = list[i];
                    var item = new ListViewItem();
                    for (int c = 0; c < cols.Count; c++)
                    {
                        string text = Convert.ToString(ListDataHelper.GetFieldValue(Properties.DataSource, row, cols[c].Key));
                        if (c == 0)
                        {
                            item.Text = text;
                        }
                        else
                        {
                            item.SubItems.Add(text);
                        }
                    }
                    item.Tag = ListDataHelper.GetFieldValue(Properties.DataSource, row, Properties.ValueMember);
                    view.Items.Add(item);
                    if (selected < 0 && EditValue != null && ListDataHelper.ValuesEqual(item.Tag, EditValue))
                    {
                        selected = i;
                    }
                }
            }
            foreach (ColumnHeader h in view.Columns)
            {
                h.Width = -2;
            }
            int width = Math.Max(Width, Properties.PopupWidth);
            int totalColumns = 0;
            foreach (ColumnHeader h in view.Columns)
            {
                totalColumns += h.Width;
            }
            width = Math.Max(width, totalColumns + SystemInformation.VerticalScrollBarWidth + 4);
            view.Font = Font;
            int rowHeight = Font.Height + 8;
            // Whatever the number of rows, this popup grows to at most 12 rows before it scrolls;
            // DevExpress sizes a lookup popup by the repository item's DropDownRows setting
            // instead.
            int rows = Math.Max(1, Math.Min(view.Items.Count, 12));
            view.Size = new Size(width, rows * rowHeight + (ShowPopupHeader ? rowHeight + 6 : 0) + 8);
            if (selected >= 0)
            {
                view.Items[selected].Selected = true;
                view.Items[selected].Focused = true;
                view.EnsureVisible(selected);
            }
            view.ItemActivate += (s, e) => AcceptSelection(view);
            view.MouseClick += (s, e) => AcceptSelection(view);
            view.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    AcceptSelection(view);
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    CancelPopup();
                    e.Handled = true;
                }
            };
            return view;
        }

        private void AcceptSelection(ListView view)
        {
            if (view.SelectedItems.Count > 0)
            {
                ClosePopup(view.SelectedItems[0].Tag, true, PopupCloseMode.Normal);
            }
        }
    }

    public class LookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemLookUpEdit();
        }

        public new RepositoryItemLookUpEdit Properties
        {
            get { return (RepositoryItemLookUpEdit)base.Properties; }
            set { AttachProperties(value); }
        }

        protected override bool ShowPopupHeader
        {
            get { return Properties.ShowHeader && Properties.Columns.Count > 1; }
        }

        protected override List<KeyValuePair<string, string>> GetPopupColumns()
        {
            var cols = new List<KeyValuePair<string, string>>();
            foreach (var c in Properties.Columns)
            {
                if (c.Visible)
                {
                    cols.Add(new KeyValuePair<string, string>(c.FieldName, string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption));
                }
            }
            return cols.Count > 0 ? cols : base.GetPopupColumns();
        }
    }

    public class ComboBoxEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemComboBox();
        }

        public new RepositoryItemComboBox Properties
        {
            get { return (RepositoryItemComboBox)base.Properties; }
            set { AttachProperties(value); }
        }

        public int SelectedIndex
        {
            get { return IndexOf(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null; }
        }

        public object SelectedItem
        {
            get { int i = SelectedIndex; return i >= 0 ? Properties.Items[i] : null; }
            set { EditValue = value; }
        }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        private int IndexOf(object value)
        {
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                if (ListDataHelper.ValuesEqual(Properties.Items[i], value) || value != null && Convert.ToString(Properties.Items[i]) == Convert.ToString(value))
                {
                    return i;
                }
            }
            return -1;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }

        // Typed text becomes the item it names, or stays text.
        protected override object ParseText(string text)
        {
            foreach (var item in Properties.Items)
            {
                if (Convert.ToString(item) == text)
                {
                    return item;
                }
            }
            return text.Length == 0 ? null : text;
        }

        protected override Control CreatePopupControl()
        {
            var box = new ListBox { IntegralHeight = false, BorderStyle = BorderStyle.None, Font = Font };
            foreach (var item in Properties.Items)
            {
                box.Items.Add(item ?? string.Empty);
            }
            box.SelectedIndex = Math.Min(SelectedIndex, box.Items.Count - 1);
            box.Size = new Size(Math.Max(Width, Properties.PopupWidth), Math.Max(1, Math.Min(box.Items.Count, Properties.DropDownRows)) * box.ItemHeight + 4);
            box.MouseClick += (s, e) => Accept(box);
            box.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    Accept(box);
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    CancelPopup();
                }
            };
            return box;
        }

        private void Accept(ListBox box)
        {
            if (box.SelectedIndex >= 0)
            {
                ClosePopup(Properties.Items[box.SelectedIndex], true, PopupCloseMode.Normal);
            }
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (Properties.TextEditStyle == TextEditStyles.DisableTextEditor)
            {
                MaskBox.ReadOnly = true;
            }
        }
    }

    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemCheckedComboBoxEdit();
        }

        public new RepositoryItemCheckedComboBoxEdit Properties
        {
            get { return (RepositoryItemCheckedComboBoxEdit)base.Properties; }
            set { AttachProperties(value); }
        }

        protected override string GetEditText(object value)
        {
            return GetDisplayText(value);
        }

        protected override object ParseText(string text)
        {
            return EditValue;
        }

        // The checked items' values, joined as the edit value stores them.
        public void RefreshEditValue()
        {
            var parts = new List<string>();
            foreach (var item in Properties.Items)
            {
                if (item.CheckState == CheckState.Checked)
                {
                    parts.Add(Convert.ToString(item.Value));
                }
            }
            EditValue = parts.Count == 0 ? null : string.Join(Properties.SeparatorChar + " ", parts);
        }

        public void SetEditValue(object value)
        {
            EditValue = value;
        }

        public void CheckAll()
        {
            foreach (var item in Properties.Items)
            {
                item.CheckState = CheckState.Checked;
            }
            RefreshEditValue();
        }

        protected override void UpdateDisplay()
        {
            var values = new HashSet<string>();
            if (EditValue != null)
            {
                foreach (var p in Convert.ToString(EditValue).Split(Properties.SeparatorChar))
                {
                    values.Add(p.Trim());
                }
            }
            foreach (var item in Properties.Items)
            {
                item.CheckState = values.Contains(Convert.ToString(item.Value)) ? CheckState.Checked : CheckState.Unchecked;
            }
            base.UpdateDisplay();
        }

        protected override Control CreatePopupControl()
        {
            var box = new CheckedListBox { CheckOnClick = true, IntegralHeight = false, BorderStyle = BorderStyle.None };
            foreach (var item in Properties.Items)
            {
                box.Items.Add(item, item.CheckState == CheckState.Checked);
            }
            box.Size = new Size(Math.Max(Width, Properties.PopupWidth), Math.Max(1, Math.Min(box.Items.Count, 10)) * (box.ItemHeight + 2) + 4);
            box.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    ClosePopup();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    CancelPopup();
                }
            };
            box.ItemCheck += (s, e) =>
            {
                ((CheckedListBoxItem)box.Items[e.Index]).CheckState = e.NewValue;
            };
            return box;
        }

        protected override object GetPopupValue()
        {
            var parts = new List<string>();
            foreach (var item in Properties.Items)
            {
                if (item.CheckState == CheckState.Checked)
                {
                    parts.Add(Convert.ToString(item.Value));
                }
            }
            return parts.Count == 0 ? null : string.Join(Properties.SeparatorChar + " ", parts);
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            MaskBox.ReadOnly = true;
        }
    }

    public class ColorPickEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemColorPickEdit();
        }

        public new RepositoryItemColorPickEdit Properties
        {
            get { return (RepositoryItemColorPickEdit)base.Properties; }
            set { AttachProperties(value); }
        }

        public Color Color
        {
            get
            {
                if (EditValue is Color)
                {
                    return (Color)EditValue;
                }
                return EditValue is int ? Color.FromArgb((int)EditValue) : Color.Empty;
            }
            set { EditValue = Properties.StoreColorAsInteger ? (object)value.ToArgb() : value; }
        }

        protected override string GetEditText(object value)
        {
            return GetDisplayText(value);
        }

        protected override object ParseText(string text)
        {
            return EditValue;
        }

        // The colour dialog stands for the colour popup.
        public override void ShowPopup()
        {
            if (ReadOnly || !Enabled)
            {
                return;
            }
            using (var dlg = new ColorDialog { Color = Color, FullOpen = true })
            {
                if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    Color = dlg.Color;
                }
            }
        }

        protected override void UpdateDisplay()
        {
            base.UpdateDisplay();
            Color c = Color;
            MaskBox.BackColor = c.IsEmpty ? SystemColors.Window : Color.FromArgb(255, c);
            MaskBox.ForeColor = c.IsEmpty || c.GetBrightness() > 0.5f ? Color.Black : Color.White;
        }
    }
}
