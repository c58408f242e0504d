// Stand-in for DevExpress.XtraVerticalGrid (not served here): VGridControl as painted caption|value rows over
// the current record of its DataSource, the focused row edited in place by an editor made from its RowEdit.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    public enum LayoutViewStyle { BandsView, SingleRecordView, MultiRecordView }
    public enum ScrollVisibility { Never, Auto, Horizontal, Vertical, Both }
    public enum CategoryLevelIndentStyle { Single, Full }

    public class VGridOptionsView
    {
        public int MinRowAutoHeight { get; set; }
        public int LevelIndent { get; set; } = 12;
        public bool ShowRootLevelIndent { get; set; } = true;
        public CategoryLevelIndentStyle CategoryLevelIndentStyle { get; set; }
    }

    public class VGridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }

    public class VGridControl : Control, ISupportInitialize
    {
        private readonly VScrollBar _scroll = new VScrollBar();
        private object _dataSource;
        private CurrencyManager _manager;
        private BaseRow _focusedRow;
        private BaseEdit _editor;
        private BaseRow _editorRow;
        private bool _writing;
        private List<Tuple<BaseRow, Rectangle>> _layout = new List<Tuple<BaseRow, Rectangle>>();

        public VGridControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            Rows = new VGridRows(this, null);
            _scroll.Dock = DockStyle.Right;
            _scroll.Visible = false;
            _scroll.ValueChanged += (s, e) => { CloseEditor(); Invalidate(); };
            Controls.Add(_scroll);
        }

        public VGridRows Rows { get; }
        public VGridOptionsView OptionsView { get; } = new VGridOptionsView();
        public VGridOptionsBehavior OptionsBehavior { get; } = new VGridOptionsBehavior();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        /// <summary>
        /// Stored but never read: rows are always painted as one column of caption|value cells for
        /// the current record, whereas DevExpress lays out bands or several records according to
        /// this style.
        /// </summary>
        public LayoutViewStyle LayoutStyle { get; set; }
        public int RecordWidth { get; set; } = 100;
        public int RowHeaderWidth { get; set; } = 100;
        /// <summary>
        /// Stored but never read, so no border is drawn for any style, unlike DevExpress, which
        /// paints the border this property names.
        /// </summary>
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public ScrollVisibility ScrollVisibility { get; set; } = ScrollVisibility.Auto;
        public BaseEdit ActiveEditor { get { return _editor; } }

        public BaseRow FocusedRow
        {
            get { return _focusedRow; }
            set
            {
                if (_focusedRow != value)
                {
                    CloseEditor();
                    _focusedRow = value;
                    Invalidate();
                }
            }
        }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                CloseEditor();
                if (_manager != null)
                {
                    _manager.CurrentChanged -= Manager_Changed;
                    _manager.ItemChanged -= Manager_Changed;
                    _manager.ListChanged -= Manager_Changed;
                }
                _dataSource = value;
                _manager = null;
                BindManager();
                Invalidate();
            }
        }

        public event CustomDrawRowValueCellEventHandler CustomDrawRowValueCell;
        public event CustomDrawRowHeaderCellEventHandler CustomDrawRowHeaderCell;
        public event KeyEventHandler EditorKeyUp;

        /// <summary>
        /// Empty in this stub, so changes made between BeginInit and EndInit take effect at once
        /// instead of being held until EndInit as in DevExpress; EndInit here only repaints.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        public void CloseEditor()
        {
            if (_editor == null)
            {
                return;
            }
            var editor = _editor;
            _editor = null;
            _editorRow = null;
            Controls.Remove(editor);
            editor.Dispose();
            Invalidate();
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            if (_manager == null)
            {
                BindManager();
            }
        }

        private void BindManager()
        {
            if (_dataSource == null || _manager != null || BindingContext == null)
            {
                return;
            }
            _manager = BindingContext[_dataSource] as CurrencyManager;
            if (_manager != null)
            {
                _manager.CurrentChanged += Manager_Changed;
                _manager.ItemChanged += Manager_Changed;
                _manager.ListChanged += Manager_Changed;
            }
        }

        private void Manager_Changed(object sender, EventArgs e)
        {
            if (_writing)
            {
                return;
            }
            if (_editor != null && _editorRow != null)
            {
                _writing = true;
                _editor.EditValue = GetRowValue(_editorRow);
                _writing = false;
            }
            Invalidate();
        }

        private object CurrentRecord
        {
            get
            {
                BindManager();
                if (_manager != null)
                {
                    return _manager.Position >= 0 && _manager.Count > 0 ? _manager.Current : null;
                }
                return _dataSource;
            }
        }

        internal object GetRowValue(BaseRow row)
        {
            var record = CurrentRecord;
            var field = row.Properties.FieldName;
            if (record == null || string.IsNullOrEmpty(field))
            {
                return row.Properties.UnboundValue;
            }
            var pd = TypeDescriptor.GetProperties(record).Find(field, true);
            return pd == null ? row.Properties.UnboundValue : pd.GetValue(record);
        }

        internal bool SetRowValue(BaseRow row, object value)
        {
            var record = CurrentRecord;
            var field = row.Properties.FieldName;
            var pd = record == null || string.IsNullOrEmpty(field) ? null : TypeDescriptor.GetProperties(record).Find(field, true);
            if (pd == null || pd.IsReadOnly)
            {
                return false;
            }
            var type = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
            if (value == null || (value is string s && s.Length == 0 && type != typeof(string)))
            {
                value = record is System.Data.DataRowView ? DBNull.Value : null;
            }
            else if (!type.IsInstanceOfType(value) && value is IConvertible && type != typeof(object))
            {
                value = Convert.ChangeType(value, type);
            }
            _writing = true;
            pd.SetValue(record, value);
            // A posted value is the record's own (a DataRowView's row is then Modified), as the grid posts it.
            (record as IEditableObject)?.EndEdit();
            _writing = false;
            return true;
        }

        internal void OnRowsChanged()
        {
            Invalidate();
        }

        private IEnumerable<Tuple<BaseRow, int>> VisibleRows(IEnumerable<BaseRow> rows, int level)
        {
            foreach (var row in rows)
            {
                if (!row.Visible)
                {
                    continue;
                }
                yield return Tuple.Create(row, level);
                if (row.Expanded)
                {
                    foreach (var child in VisibleRows(row.ChildRows, level + 1))
                    {
                        yield return child;
                    }
                }
            }
        }

        private int RowHeight { get { return Math.Max(OptionsView.MinRowAutoHeight, Font.Height + 8); } }

        private int HeaderWidth
        {
            get
            {
                var width = ClientSize.Width - (_scroll.Visible ? _scroll.Width : 0);
                var share = RowHeaderWidth + RecordWidth <= 0 ? 0.5 : (double)RowHeaderWidth / (RowHeaderWidth + RecordWidth);
                return Math.Max(20, (int)(width * share));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            g.Clear(BackColor);
            var rows = VisibleRows(Rows, 0).ToList();
            var height = RowHeight;
            var total = rows.Count * height;
            // Only Never is told apart here: Auto, Horizontal, Vertical and Both all show the
            // vertical bar once the rows overflow, and there is no horizontal bar, whereas
            // DevExpress honours each value.
            var needScroll = total > ClientSize.Height && ScrollVisibility != ScrollVisibility.Never;
            if (_scroll.Visible != needScroll)
            {
                _scroll.Visible = needScroll;
            }
            if (needScroll)
            {
                _scroll.Maximum = total;
                _scroll.LargeChange = Math.Max(1, ClientSize.Height);
                _scroll.SmallChange = height;
            }
            var offset = needScroll ? _scroll.Value : 0;
            var right = ClientSize.Width - (needScroll ? _scroll.Width : 0);
            var headerWidth = HeaderWidth;
            var layout = new List<Tuple<BaseRow, Rectangle>>();
            using (var cache = new GraphicsCache(g))
            {
                var y = -offset;
                foreach (var item in rows)
                {
                    var row = item.Item1;
                    var bounds = new Rectangle(0, y, right, height);
                    layout.Add(Tuple.Create(row, bounds));
                    var indent = (OptionsView.ShowRootLevelIndent ? 1 : 0) * 4 + item.Item2 * OptionsView.LevelIndent;
                    if (row is CategoryRow)
                    {
                        cache.FillRectangle(SystemColors.Control, bounds);
                        TextRenderer.DrawText(g, row.Properties.Caption ?? string.Empty, new Font(Font, FontStyle.Bold), Rectangle.Inflate(new Rectangle(indent, y, right - indent, height), -4, 0), SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                    }
                    else
                    {
                        PaintHeader(cache, row, new Rectangle(0, y, headerWidth, height), indent);
                        PaintValue(cache, row, new Rectangle(headerWidth, y, right - headerWidth, height));
                    }
                    g.DrawLine(SystemPens.ControlLight, 0, y + height - 1, right, y + height - 1);
                    y += height;
                }
                g.DrawLine(SystemPens.ControlLight, headerWidth - 1, 0, headerWidth - 1, Math.Min(y, ClientSize.Height));
            }
            _layout = layout;
            PlaceEditor();
            base.OnPaint(e);
        }

        private void PaintHeader(GraphicsCache cache, BaseRow row, Rectangle bounds, int indent)
        {
            var appearance = new AppearanceObject();
            appearance.BackColor = row == _focusedRow ? SystemColors.ControlLight : SystemColors.Control;
            appearance.ForeColor = row.Enabled ? SystemColors.ControlText : SystemColors.GrayText;
            appearance.Font = row.AppearanceHeader.Options.UseFont ? row.AppearanceHeader.Font : Font;
            Action<CustomDrawRowHeaderCellEventArgs> draw = a =>
            {
                cache.FillRectangle(a.Appearance.BackColor, a.Bounds);
                TextRenderer.DrawText(cache.Graphics, a.Caption ?? string.Empty, a.Appearance.Font, Rectangle.Inflate(new Rectangle(a.Bounds.Left + indent, a.Bounds.Top, a.Bounds.Width - indent, a.Bounds.Height), -4, 0), a.Appearance.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            };
            var args = new CustomDrawRowHeaderCellEventArgs(cache, bounds, appearance, row, row.Properties.Caption ?? row.Properties.FieldName, draw);
            CustomDrawRowHeaderCell?.Invoke(this, args);
            if (!args.Handled)
            {
                draw(args);
            }
        }

        private void PaintValue(GraphicsCache cache, BaseRow row, Rectangle bounds)
        {
            var cell = row.AppearanceCell;
            var appearance = new AppearanceObject();
            appearance.BackColor = cell.Options.UseBackColor && !cell.BackColor.IsEmpty ? cell.BackColor : BackColor;
            appearance.ForeColor = cell.Options.UseForeColor ? cell.ForeColor : row.Enabled ? ForeColor : SystemColors.GrayText;
            appearance.Font = cell.Options.UseFont ? cell.Font : Font;
            appearance.TextOptions.HAlignment = cell.TextOptions.HAlignment;
            var value = GetRowValue(row);
            var text = FormatValue(row, value);
            var args = new CustomDrawRowValueCellEventArgs(cache, bounds, appearance, row, value, text);
            CustomDrawRowValueCell?.Invoke(this, args);
            if (args.Handled)
            {
                return;
            }
            var back = appearance.BackColor.IsEmpty ? BackColor : appearance.BackColor;
            cache.FillRectangle(back, bounds);
            var h = appearance.TextOptions.HAlignment;
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix
                | (h == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : h == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left);
            TextRenderer.DrawText(cache.Graphics, args.CellText ?? string.Empty, appearance.Font, Rectangle.Inflate(bounds, -4, 0), appearance.ForeColor.IsEmpty ? ForeColor : appearance.ForeColor, flags);
        }

        private static string FormatValue(BaseRow row, object value)
        {
            if (value == null || value is DBNull)
            {
                return string.Empty;
            }
            if (row.Properties.RowEdit != null)
            {
                return row.Properties.RowEdit.GetDisplayText(row.Properties.Format, value);
            }
            var format = row.Properties.Format.FormatString;
            if (!string.IsNullOrEmpty(format) && value is IFormattable f)
            {
                return format.Contains("{") ? string.Format(format, value) : f.ToString(format, null);
            }
            return Convert.ToString(value);
        }

        private Rectangle ValueBounds(BaseRow row)
        {
            var item = _layout.FirstOrDefault(t => t.Item1 == row);
            if (item == null)
            {
                return Rectangle.Empty;
            }
            var headerWidth = HeaderWidth;
            return new Rectangle(headerWidth, item.Item2.Top, item.Item2.Right - headerWidth, item.Item2.Height);
        }

        private void PlaceEditor()
        {
            if (_editor == null || _editorRow == null)
            {
                return;
            }
            var bounds = ValueBounds(_editorRow);
            if (bounds.IsEmpty)
            {
                CloseEditor();
                return;
            }
            bounds.Inflate(-1, -1);
            if (_editor.Bounds != bounds)
            {
                _editor.Bounds = bounds;
            }
        }

        private bool CanEdit(BaseRow row)
        {
            return row is EditorRow && OptionsBehavior.Editable && row.Enabled && row.Properties.AllowEdit && !row.Properties.ReadOnly;
        }

        private void ShowEditor(BaseRow row)
        {
            CloseEditor();
            if (!CanEdit(row))
            {
                return;
            }
            var item = row.Properties.RowEdit;
            var editor = item != null ? item.CreateEditor() : new RepositoryItemTextEdit().CreateEditor();
            _writing = true;
            editor.EditValue = GetRowValue(row);
            _writing = false;
            editor.EditValueChanged += (s, e) =>
            {
                if (!_writing && _editorRow == row)
                {
                    // Every change of the editor's value is written to the record, with EndEdit,
                    // at once, while DevExpress posts the value when the editor closes or is told
                    // to post; CloseEditor here therefore drops the editor without posting
                    // anything.
                    SetRowValue(row, editor.EditValue);
                }
            };
            editor.KeyUp += (s, e) => EditorKeyUp?.Invoke(this, e);
            _editor = editor;
            _editorRow = row;
            Controls.Add(editor);
            PlaceEditor();
            var bounds = ValueBounds(row);
            if (!bounds.IsEmpty)
            {
                bounds.Inflate(-1, -1);
                editor.Bounds = bounds;
            }
            editor.Focus();
        }

        private BaseRow RowAt(Point pt)
        {
            return _layout.FirstOrDefault(t => t.Item2.Contains(pt))?.Item1;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            var row = RowAt(e.Location);
            if (row != null)
            {
                if (row is CategoryRow category)
                {
                    if (category.OptionsRow.AllowFocus)
                    {
                        FocusedRow = row;
                    }
                    if (e.Clicks > 1)
                    {
                        row.Expanded = !row.Expanded;
                        Invalidate();
                    }
                }
                else
                {
                    FocusedRow = row;
                    if (e.X >= HeaderWidth)
                    {
                        ShowEditor(row);
                    }
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (_scroll.Visible)
            {
                var v = _scroll.Value - Math.Sign(e.Delta) * 3 * _scroll.SmallChange;
                _scroll.Value = Math.Max(0, Math.Min(v, _scroll.Maximum - _scroll.LargeChange + 1));
            }
            base.OnMouseWheel(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            var key = keyData & Keys.KeyCode;
            return key == Keys.Up || key == Keys.Down || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            var rows = VisibleRows(Rows, 0).Select(t => t.Item1).Where(r => r is EditorRow).ToList();
            var index = rows.IndexOf(_focusedRow);
            if (e.KeyCode == Keys.Down && index + 1 < rows.Count)
            {
                FocusedRow = rows[index + 1];
            }
            else if (e.KeyCode == Keys.Up && index > 0)
            {
                FocusedRow = rows[index - 1];
            }
            else if (e.KeyCode == Keys.Enter && _focusedRow != null)
            {
                ShowEditor(_focusedRow);
            }
            base.OnKeyDown(e);
        }
    }
}
