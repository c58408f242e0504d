// Stand-in for DevExpress.XtraVerticalGrid.Rows (not served here): the caption|value rows of a VGridControl.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        internal BaseRow Row;

        public string FieldName { get; set; } = string.Empty;
        public string Caption { get; set; }
        public RepositoryItem RowEdit { get; set; }
        public FormatInfo Format { get; } = new FormatInfo();
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }

        public object Value
        {
            get { return Row?.Grid == null ? UnboundValue : Row.Grid.GetRowValue(Row); }
            set
            {
                if (Row?.Grid == null || !Row.Grid.SetRowValue(Row, value))
                {
                    UnboundValue = value;
                }
                Row?.Grid?.Invalidate();
            }
        }

        internal object UnboundValue;
    }

    public class CategoryRowOptions
    {
        public bool AllowFocus { get; set; } = true;
    }

    public abstract class BaseRow : Component
    {
        private bool _visible = true;

        protected BaseRow()
        {
            Properties = new RowProperties { Row = this };
            ChildRows = new VGridRows(null, this);
        }

        public RowProperties Properties { get; }
        public VGridRows ChildRows { get; }
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public BaseRow ParentRow { get; internal set; }
        public bool Expanded { get; set; } = true;

        public VGridControl Grid
        {
            get { return ParentRow != null ? ParentRow.Grid : OwnerGrid; }
        }

        internal VGridControl OwnerGrid;

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Grid?.OnRowsChanged(); }
        }
    }

    public class EditorRow : BaseRow
    {
        public EditorRow() { }
        public EditorRow(string fieldName) { Properties.FieldName = fieldName; }
    }

    public class CategoryRow : BaseRow
    {
        public CategoryRow() { }
        public CategoryRow(string caption) { Properties.Caption = caption; }

        public CategoryRowOptions OptionsRow { get; } = new CategoryRowOptions();
    }

    public class VGridRows : IEnumerable<BaseRow>
    {
        private readonly List<BaseRow> _items = new List<BaseRow>();
        private readonly VGridControl _grid;
        private readonly BaseRow _parent;

        internal VGridRows(VGridControl grid, BaseRow parent)
        {
            _grid = grid;
            _parent = parent;
        }

        public int Count { get { return _items.Count; } }
        public BaseRow this[int index] { get { return _items[index]; } }

        public BaseRow this[string name]
        {
            get { return _items.Find(r => r.Name == name); }
        }

        public void Add(BaseRow row)
        {
            row.ParentRow = _parent;
            row.OwnerGrid = _grid;
            _items.Add(row);
            (_grid ?? _parent?.Grid)?.OnRowsChanged();
        }

        public void AddRange(BaseRow[] rows)
        {
            foreach (var row in rows)
            {
                Add(row);
            }
        }

        public void Remove(BaseRow row)
        {
            _items.Remove(row);
            (_grid ?? _parent?.Grid)?.OnRowsChanged();
        }

        public void Clear()
        {
            _items.Clear();
            (_grid ?? _parent?.Grid)?.OnRowsChanged();
        }

        public IEnumerator<BaseRow> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
