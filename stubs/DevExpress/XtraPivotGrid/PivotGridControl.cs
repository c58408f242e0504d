// Stand-in for DevExpress.XtraPivotGrid (not served here): PivotGridControl in its plainest form, a read-only
// DataGridView of the row-area values by the column-area values, each cell the sum of the data-area fields
// over the rows of its data source, with grand totals; a right click lists the fields to move to the row area and back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraPivotGrid
{
    public enum PivotArea { RowArea, ColumnArea, FilterArea, DataArea }

    public class PivotGridField : Component
    {
        internal PivotGridControl Grid;

        public PivotGridField() { }
        public PivotGridField(string fieldName, PivotArea area) { FieldName = fieldName; Area = area; }

        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public PivotArea Area { get; set; } = PivotArea.FilterArea;
        public int AreaIndex { get; set; } = -1;
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }

        internal string DisplayCaption { get { return string.IsNullOrEmpty(Caption) ? FieldName : Caption; } }
    }

    public class PivotGridFieldCollection : IEnumerable<PivotGridField>
    {
        private readonly List<PivotGridField> _items = new List<PivotGridField>();
        private readonly PivotGridControl _grid;

        internal PivotGridFieldCollection(PivotGridControl grid) { _grid = grid; }

        public int Count { get { return _items.Count; } }
        public PivotGridField this[int index] { get { return _items[index]; } }
        public PivotGridField this[string fieldName] { get { return _items.FirstOrDefault(f => f.FieldName == fieldName); } }

        public void Add(PivotGridField field)
        {
            field.Grid = _grid;
            _items.Add(field);
            _grid.RefreshData();
        }

        public void AddRange(PivotGridField[] fields)
        {
            foreach (var field in fields)
            {
                field.Grid = _grid;
                _items.Add(field);
            }
            _grid.RefreshData();
        }

        public void Clear()
        {
            _items.Clear();
            _grid.RefreshData();
        }

        public IEnumerator<PivotGridField> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class PivotGridControl : UserControl, ISupportInitialize
    {
        private readonly DataGridView _view = new DataGridView();
        private object _dataSource;
        private IBindingList _boundList;
        private int _initCount;

        public PivotGridControl()
        {
            Fields = new PivotGridFieldCollection(this);
            _view.Dock = DockStyle.Fill;
            _view.ReadOnly = true;
            _view.AllowUserToAddRows = false;
            _view.AllowUserToDeleteRows = false;
            _view.RowHeadersVisible = false;
            _view.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            Controls.Add(_view);
            // The field list: a right click lists the fields, and one picked goes to the row area, or back to the filter area.
            _view.ContextMenuStrip = new ContextMenuStrip();
            _view.ContextMenuStrip.Opening += (s, e) =>
            {
                _view.ContextMenuStrip.Items.Clear();
                foreach (var f in Fields.Where(f => f.Visible && f.Area != PivotArea.DataArea))
                {
                    var item = (ToolStripMenuItem)_view.ContextMenuStrip.Items.Add(f.DisplayCaption, null, (o, a) => MoveField(f));
                    item.Checked = f.Area != PivotArea.FilterArea;
                }
                e.Cancel = false;
            };
        }

        private void MoveField(PivotGridField field)
        {
            field.AreaIndex = field.Area == PivotArea.FilterArea ? Ordered(PivotArea.RowArea).Count : field.AreaIndex;
            field.Area = field.Area == PivotArea.FilterArea ? PivotArea.RowArea : PivotArea.FilterArea;
            RefreshData();
        }

        public PivotGridFieldCollection Fields { get; }

        // Mono's DrawToBitmap draws the control alone, not its children, so the pivot draws its grid.
        public new void DrawToBitmap(Bitmap bitmap, Rectangle targetBounds)
        {
            _view.DrawToBitmap(bitmap, targetBounds);
        }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                if (_boundList != null)
                {
                    _boundList.ListChanged -= BoundList_ListChanged;
                }
                _dataSource = value;
                _boundList = value as IBindingList;
                if (_boundList != null)
                {
                    _boundList.ListChanged += BoundList_ListChanged;
                }
                RefreshData();
            }
        }

        public void BeginInit() { _initCount++; }

        public void EndInit()
        {
            _initCount = Math.Max(0, _initCount - 1);
            RefreshData();
        }

        public override void Refresh()
        {
            RefreshData();
            base.Refresh();
        }

        private void BoundList_ListChanged(object sender, ListChangedEventArgs e) { RefreshData(); }

        public void RefreshData()
        {
            if (_initCount > 0)
            {
                return;
            }
            var list = _dataSource == null ? null : ListBindingHelper.GetList(_dataSource) as IEnumerable;
            var records = list == null ? new List<object>() : list.Cast<object>().Where(r => r != null && !(r is Type)).ToList();
            var rowFields = Ordered(PivotArea.RowArea);
            var columnFields = Ordered(PivotArea.ColumnArea);
            var dataFields = Ordered(PivotArea.DataArea);

            Func<object, PivotGridField, object> read = (r, f) => TypeDescriptor.GetProperties(r).Find(f.FieldName ?? string.Empty, true)?.GetValue(r);
            Func<object, List<PivotGridField>, string> key = (r, fs) => string.Join(" | ", fs.Select(f => Convert.ToString(read(r, f))));
            Func<object, PivotGridField, decimal> number = (r, f) =>
            {
                var v = read(r, f);
                return v == null || v is DBNull || v is string ? 0m : Convert.ToDecimal(v);
            };

            // Row and column keys are ordered as joined strings, so numbers and dates sort by
            // their text ("10" before "9"). The real grid sorts each field by its value.
            var rowKeys = records.Select(r => key(r, rowFields)).Distinct().OrderBy(k => k).ToList();
            var columnKeys = columnFields.Count == 0 ? new List<string> { string.Empty } : records.Select(r => key(r, columnFields)).Distinct().OrderBy(k => k).ToList();

            _view.Columns.Clear();
            _view.Rows.Clear();
            foreach (var f in rowFields)
            {
                _view.Columns.Add("r" + _view.Columns.Count, f.DisplayCaption);
            }
            if (rowFields.Count == 0)
            {
                _view.Columns.Add("r0", string.Empty);
            }
            var showTotals = columnFields.Count > 0;
            foreach (var ck in columnKeys.Concat(showTotals ? new[] { "Grand Total" } : new string[0]))
            {
                foreach (var df in dataFields)
                {
                    // All of a cell's column-field values share one header caption, joined with "
                    // | ". The real grid shows one header row for each column field.
                    var caption = ck.Length == 0 ? df.DisplayCaption : dataFields.Count > 1 ? ck + " - " + df.DisplayCaption : ck;
                    var col = _view.Columns[_view.Columns.Add("c" + _view.Columns.Count, caption)];
                    col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
            if (dataFields.Count == 0)
            {
                return;
            }
            foreach (var rk in rowKeys.Concat(new[] { (string)null }))
            {
                var rowRecords = rk == null ? records : records.Where(r => key(r, rowFields) == rk).ToList();
                var cells = new List<object>();
                if (rk == null)
                {
                    cells.Add("Grand Total");
                    cells.AddRange(Enumerable.Repeat<object>(string.Empty, Math.Max(0, Math.Max(1, rowFields.Count) - 1)));
                }
                else
                {
                    cells.AddRange(rowFields.Count == 0 ? new object[] { string.Empty } : rk.Split(new[] { " | " }, StringSplitOptions.None));
                }
                foreach (var ck in columnKeys.Concat(showTotals ? new string[] { null } : new string[0]))
                {
                    var cellRecords = ck == null || columnFields.Count == 0 ? rowRecords : rowRecords.Where(r => key(r, columnFields) == ck).ToList();
                    foreach (var df in dataFields)
                    {
                        cells.Add(cellRecords.Count == 0 ? (object)string.Empty : cellRecords.Sum(r => number(r, df)));
                    }
                }
                _view.Rows.Add(cells.ToArray());
            }
        }

        private List<PivotGridField> Ordered(PivotArea area)
        {
            return Fields.Where(f => f.Visible && f.Area == area).OrderBy(f => f.AreaIndex).ToList();
        }
    }
}
