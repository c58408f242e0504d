// Stand-in for DevExpress.XtraEditors (not served here): MemoEdit (multi-line TextBox), CheckEdit (CheckBox),
// ToggleSwitch, PictureEdit (PictureBox) and, in .Controls, CalendarControl (MonthCalendar).
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            MaskBox.Multiline = true;
            MaskBox.AcceptsReturn = true;
            MaskBox.ScrollBars = ScrollBars.Vertical;
            Size = new Size(100, 96);
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemMemoEdit();
        }

        public new RepositoryItemMemoEdit Properties
        {
            get { return (RepositoryItemMemoEdit)base.Properties; }
            set { AttachProperties(value); }
        }

        public string[] Lines
        {
            get { return MaskBox.Lines; }
            set { Text = string.Join(Environment.NewLine, value); }
        }

        // Mono puts a multi-line TextBox back to its own height when its handle is made: fill the editor again.
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            PerformLayout();
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            var p = Properties;
            MaskBox.WordWrap = p.WordWrap;
            MaskBox.ScrollBars = p.ScrollBars;
            MaskBox.AcceptsTab = p.AcceptsTab;
            MaskBox.AcceptsReturn = p.AcceptsReturn;
        }
    }

    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox box = new CheckBox();
        private bool updating;

        public CheckEdit()
        {
            box.Dock = DockStyle.Fill;
            box.CheckStateChanged += Box_CheckStateChanged;
            InnerControl = box;
            EditValue = Properties.ValueUnchecked;
            Size = new Size(75, 19);
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemCheckEdit();
        }

        public new RepositoryItemCheckEdit Properties
        {
            get { return (RepositoryItemCheckEdit)base.Properties; }
            set { AttachProperties(value); }
        }

        protected CheckBox CheckBox
        {
            get { return box; }
        }

        public bool Checked
        {
            get { return CheckState == CheckState.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        public CheckState CheckState
        {
            get { return Properties.GetCheckState(EditValue); }
            set { EditValue = Properties.GetValueByState(value); }
        }

        private EventHandler checkedChanged;

        // A binding of Checked listens here: an empty (DBNull) column shows the box unticked, as .NET shows it,
        // where Mono's Binding would fail to cast DBNull to bool.
        public event EventHandler CheckedChanged
        {
            add
            {
                var binding = value?.Target as Binding;
                if (binding != null)
                {
                    binding.Format += (s, e) => { if (e.Value is DBNull) e.Value = false; };
                }
                checkedChanged += value;
            }
            remove { checkedChanged -= value; }
        }

        public event EventHandler CheckStateChanged;

        public override string Text
        {
            get { return Properties.Caption; }
            set { Properties.Caption = value; }
        }

        protected override void UpdateDisplay()
        {
            updating = true;
            try
            {
                box.ThreeState = Properties.AllowGrayed;
                box.CheckState = CheckState;
            }
            finally
            {
                updating = false;
            }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            checkedChanged?.Invoke(this, EventArgs.Empty);
            CheckStateChanged?.Invoke(this, EventArgs.Empty);
        }

        private void Box_CheckStateChanged(object sender, EventArgs e)
        {
            if (updating)
            {
                return;
            }
            if (ReadOnly)
            {
                UpdateDisplay();
                return;
            }
            SetEditValue(Properties.GetValueByState(box.CheckState), false);
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            box.Text = Properties.Caption;
            box.AutoCheck = !Properties.ReadOnly;
            box.CheckAlign = Properties.GlyphAlignment == DevExpress.Utils.HorzAlignment.Far ? ContentAlignment.MiddleRight
                : Properties.GlyphAlignment == DevExpress.Utils.HorzAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            UpdateDisplay();
        }
    }

    public class ToggleSwitch : CheckEdit
    {
        public ToggleSwitch()
        {
            // A push-button-style CheckBox that shows OnText or OffText stands in for the sliding
            // switch that DevExpress draws.
            CheckBox.Appearance = Appearance.Button;
            CheckBox.TextAlign = ContentAlignment.MiddleCenter;
            OnPropertiesChanged();
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemToggleSwitch();
        }

        public new RepositoryItemToggleSwitch Properties
        {
            get { return (RepositoryItemToggleSwitch)base.Properties; }
            set { AttachProperties(value); }
        }

        public bool IsOn
        {
            get { return Checked; }
            set { Checked = value; }
        }

        public event EventHandler Toggled;

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckBox.Text = IsOn ? Properties.OnText : Properties.OffText;
            Toggled?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            CheckBox.Text = IsOn ? Properties.OnText : Properties.OffText;
        }
    }

    public class PictureEdit : BaseEdit
    {
        private readonly PictureBox box = new PictureBox();

        public PictureEdit()
        {
            box.Dock = DockStyle.Fill;
            box.BorderStyle = BorderStyle.FixedSingle;
            box.SizeMode = PictureBoxSizeMode.Zoom;
            InnerControl = box;
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemPictureEdit();
        }

        public new RepositoryItemPictureEdit Properties
        {
            get { return (RepositoryItemPictureEdit)base.Properties; }
            set { AttachProperties(value); }
        }

        public Image Image
        {
            get { return box.Image; }
            set { EditValue = value; }
        }

        protected override void UpdateDisplay()
        {
            object v = EditValue;
            var bytes = v as byte[];
            if (bytes != null && bytes.Length > 0)
            {
                try
                {
                    using (var ms = new MemoryStream(bytes))
                    {
                        box.Image = new Bitmap(ms);
                    }
                }
                catch (ArgumentException)
                {
                    box.Image = null;
                }
            }
            else
            {
                box.Image = v as Image;
            }
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            switch (Properties.SizeMode)
            {
                case PictureSizeMode.Clip: box.SizeMode = PictureBoxSizeMode.Normal; break;
                case PictureSizeMode.Stretch: box.SizeMode = PictureBoxSizeMode.StretchImage; break;
                case PictureSizeMode.Squeeze:
                    // The choice is made only when the properties change, so a later change of
                    // image or size keeps the old mode; DevExpress decides this again each time it
                    // paints.
                    box.SizeMode = box.Image != null && box.Image.Width <= box.Width && box.Image.Height <= box.Height ? PictureBoxSizeMode.CenterImage : PictureBoxSizeMode.Zoom;
                    break;
                // StretchHorizontal and StretchVertical also land here and zoom, whereas
                // DevExpress stretches the image along just one axis.
                default: box.SizeMode = PictureBoxSizeMode.Zoom; break;
            }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class CalendarControl : BaseEdit
    {
        private readonly MonthCalendar calendar = new MonthCalendar();
        private bool updating;

        public CalendarControl()
        {
            calendar.MaxSelectionCount = 1;
            calendar.DateChanged += (s, e) =>
            {
                if (!updating)
                {
                    TimeSpan t = EditValue is DateTime ? ((DateTime)EditValue).TimeOfDay : TimeSpan.Zero;
                    SetEditValue(e.Start.Date + t, false);
                }
            };
            DateEdit.FitCalendarFont(calendar, Font);
            InnerControl = calendar;
            Size = calendar.Size;
        }

        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();

        // BaseEdit puts the editor's font back on the calendar (after a dialog, for one), so it is fitted again.
        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            DateEdit.FitCalendarFont(calendar, calendar.Font);
        }

        public override bool AutoSize { get; set; }

        public DateTime DateTime
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        protected override void UpdateDisplay()
        {
            if (EditValue is DateTime)
            {
                updating = true;
                try
                {
                    calendar.SetDate((DateTime)EditValue);
                }
                catch (ArgumentException)
                {
                }
                finally
                {
                    updating = false;
                }
            }
        }
    }
}
