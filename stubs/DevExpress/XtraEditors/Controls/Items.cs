// Stand-in for DevExpress.XtraEditors.Controls (not served here): the item collections of list, combo, radio and
// lookup editors.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    // A collection that tells its owner when it changes.
    public class NotifyingCollection<T> : Collection<T>
    {
        public event EventHandler CollectionChanged;

        public void AddRange(T[] items)
        {
            foreach (var item in items)
            {
                base.InsertItem(Count, item);
            }
            OnChanged();
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnChanged();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnChanged();
        }

        protected void OnChanged()
        {
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo()
        {
        }

        public LookUpColumnInfo(string fieldName)
            : this(fieldName, fieldName)
        {
        }

        public LookUpColumnInfo(string fieldName, string caption)
        {
            FieldName = fieldName;
            Caption = caption;
        }

        public LookUpColumnInfo(string fieldName, string caption, int width)
            : this(fieldName, caption)
        {
            Width = width;
        }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = 20;
        public bool Visible { get; set; } = true;
        public DevExpress.Utils.FormatType FormatType { get; set; }
        public string FormatString { get; set; }
    }

    public class LookUpColumnInfoCollection : NotifyingCollection<LookUpColumnInfo>
    {
        public LookUpColumnInfo this[string fieldName]
        {
            get
            {
                foreach (var c in this)
                {
                    if (c.FieldName == fieldName)
                    {
                        return c;
                    }
                }
                return null;
            }
        }
    }

    public class ComboBoxItemCollection : NotifyingCollection<object>
    {
        public void AddRange(IEnumerable<object> items)
        {
            base.AddRange(new List<object>(items).ToArray());
        }

        /// <summary>
        /// Empty here, so each item added in between raises CollectionChanged at once; DevExpress
        /// holds change notifications from BeginUpdate until EndUpdate.
        /// </summary>
        public void BeginUpdate()
        {
        }

        public void EndUpdate()
        {
        }
    }

    public class ListBoxItemCollection : NotifyingCollection<object>
    {
        /// <summary>
        /// Empty, as in ComboBoxItemCollection: changes made between BeginUpdate and EndUpdate
        /// still notify one by one, unlike DevExpress, which batches them.
        /// </summary>
        public void BeginUpdate()
        {
        }

        public void EndUpdate()
        {
        }
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem()
        {
        }

        public CheckedListBoxItem(object value)
            : this(value, null)
        {
        }

        public CheckedListBoxItem(object value, string description)
            : this(value, description, CheckState.Unchecked, true)
        {
        }

        public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled)
        {
            Value = value;
            Description = description;
            CheckState = checkState;
            Enabled = enabled;
        }

        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; } = true;

        public override string ToString()
        {
            return string.IsNullOrEmpty(Description) ? Convert.ToString(Value) : Description;
        }
    }

    public class CheckedListBoxItemCollection : NotifyingCollection<CheckedListBoxItem>
    {
        public CheckedListBoxItem Add(object value)
        {
            var item = value as CheckedListBoxItem ?? new CheckedListBoxItem(value);
            base.Add(item);
            return item;
        }

        public CheckedListBoxItem Add(object value, string description)
        {
            var item = new CheckedListBoxItem(value, description);
            base.Add(item);
            return item;
        }

        public CheckedListBoxItem Add(object value, bool isChecked)
        {
            var item = new CheckedListBoxItem(value, null, isChecked ? CheckState.Checked : CheckState.Unchecked, true);
            base.Add(item);
            return item;
        }

        public CheckedListBoxItem Add(object value, string description, CheckState checkState, bool enabled)
        {
            var item = new CheckedListBoxItem(value, description, checkState, enabled);
            base.Add(item);
            return item;
        }

        /// <summary>
        /// Empty here too, so no change is held back until EndUpdate as DevExpress does.
        /// </summary>
        public void BeginUpdate()
        {
        }

        public void EndUpdate()
        {
        }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem()
        {
        }

        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
    }

    public class RadioGroupItemCollection : NotifyingCollection<RadioGroupItem>
    {
        public int GetItemIndexByValue(object value)
        {
            for (int i = 0; i < Count; i++)
            {
                if (Equals(this[i].Value, value))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
