// Stand-in for DevExpress.XtraEditors (not served here): PopupBaseEdit, a ButtonEdit whose drop-down button (or
// F4, Alt+Down) opens a ToolStripDropDown holding the editor's popup control; DateEdit (a MonthCalendar popup),
// TimeEdit and SpinEdit.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class PopupBaseEdit : ButtonEdit
    {
        private readonly EditorButton builtInDropButton = new EditorButton(ButtonPredefines.Combo);
        private ToolStripDropDown dropDown;
        private Control popupContent;
        private object pendingValue;
        private bool acceptPending;
        private PopupCloseMode closeMode;
        private bool keepClosed;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemPopupBase();
        }

        public new RepositoryItemPopupBase Properties
        {
            get { return (RepositoryItemPopupBase)base.Properties; }
            set { AttachProperties(value); }
        }

        public event EventHandler BeforePopup;
        public event EventHandler Popup;
        public event CloseUpEventHandler CloseUp;
        public event ClosedEventHandler Closed;

        public bool IsPopupOpen
        {
            get { return dropDown != null && dropDown.Visible; }
        }

        protected override List<EditorButton> GetDisplayButtons()
        {
            var list = base.GetDisplayButtons();
            foreach (var b in list)
            {
                if (IsDropButton(b))
                {
                    return list;
                }
            }
            list.Add(builtInDropButton);
            return list;
        }

        private static bool IsDropButton(EditorButton b)
        {
            return b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.DropDown;
        }

        protected override void OnClickButton(EditorButton button)
        {
            if (button != builtInDropButton)
            {
                base.OnClickButton(button);
            }
            if (IsDropButton(button) && !keepClosed)
            {
                ShowPopup();
            }
        }

        protected override void OnInnerKeyDown(KeyEventArgs e)
        {
            base.OnInnerKeyDown(e);
            if (!e.Handled && (e.KeyCode == Keys.F4 || e.Alt && e.KeyCode == Keys.Down))
            {
                ShowPopup();
                e.Handled = true;
            }
        }

        // The control shown in the popup; null when the editor has none.
        protected virtual Control CreatePopupControl()
        {
            return null;
        }

        public virtual void ShowPopup()
        {
            if (ReadOnly || !Enabled || IsPopupOpen)
            {
                return;
            }
            BeforePopup?.Invoke(this, EventArgs.Empty);
            Properties.RaiseBeforePopup(this);
            popupContent = CreatePopupControl();
            if (popupContent == null)
            {
                return;
            }
            if (Properties.PopupWidth > 0 && popupContent.Width < Properties.PopupWidth)
            {
                popupContent.Width = Properties.PopupWidth;
            }
            pendingValue = EditValue;
            acceptPending = false;
            closeMode = PopupCloseMode.Cancel;
            var host = new ToolStripControlHost(popupContent) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = popupContent.Size };
            dropDown = new ToolStripDropDown { Padding = Padding.Empty, AutoClose = true };
            dropDown.Items.Add(host);
            dropDown.Closed += DropDown_Closed;
            dropDown.Show(this, new Point(0, Height));
            popupContent.Focus();
            Popup?.Invoke(this, EventArgs.Empty);
            Properties.RaisePopup(this);
        }

        // Closes the popup keeping what it shows.
        public void ClosePopup()
        {
            if (IsPopupOpen)
            {
                ClosePopup(GetPopupValue(), true, PopupCloseMode.Normal);
            }
        }

        public void CancelPopup()
        {
            if (IsPopupOpen)
            {
                ClosePopup(EditValue, false, PopupCloseMode.Cancel);
            }
        }

        protected void ClosePopup(object value, bool accept, PopupCloseMode mode)
        {
            pendingValue = value;
            acceptPending = accept;
            closeMode = mode;
            dropDown?.Close();
        }

        // The value the popup shows now.
        protected virtual object GetPopupValue()
        {
            return EditValue;
        }

        private void DropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            var dd = dropDown;
            dropDown = null;
            var args = new CloseUpEventArgs(pendingValue, acceptPending, closeMode);
            CloseUp?.Invoke(this, args);
            Properties.RaiseCloseUp(this, args);
            if (args.AcceptValue && acceptPending)
            {
                EditValue = args.Value;
            }
            var closed = new ClosedEventArgs(closeMode);
            Closed?.Invoke(this, closed);
            Properties.RaiseClosed(this, closed);
            ReleaseKeyboard(dd);
            KeepClosedOnDropButtonClick(e.CloseReason);
            if (!IsDisposed && (e.CloseReason == ToolStripDropDownCloseReason.CloseCalled || e.CloseReason == ToolStripDropDownCloseReason.Keyboard))
            {
                Focus();
            }
            if (dd != null)
            {
                dd.BeginInvoke(new Action(dd.Dispose));
            }
            popupContent = null;
        }

        // A press on the editor's own drop button closes the open popup first; the click that follows on release
        // leaves it closed, as the button toggles it.
        private void KeepClosedOnDropButtonClick(ToolStripDropDownCloseReason reason)
        {
            Control hit = this;
            for (Control child; reason == ToolStripDropDownCloseReason.AppClicked && (child = hit.GetChildAtPoint(hit.PointToClient(MousePosition))) != null;)
            {
                hit = child;
            }
            if (hit is EditorButtonControl && IsDropButton((EditorButton)hit.Tag))
            {
                keepClosed = true;
                MouseEventHandler released = null;
                released = (s, e) =>
                {
                    keepClosed = false;
                    hit.MouseUp -= released;
                };
                hit.MouseUp += released;
            }
        }

        // Mono routes keys to a shown drop-down until it is dismissed from outside; one closed by a pick would keep
        // them (and, once disposed, throw from the message loop), so the closed drop-down lets them go.
        private static void ReleaseKeyboard(ToolStripDropDown dd)
        {
            var keyboardActive = typeof(ToolStrip).GetProperty("KeyboardActive", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            if (dd != null && keyboardActive != null && keyboardActive.PropertyType == typeof(bool))
            {
                keyboardActive.SetValue(dd, false);
            }
        }
    }

    public class DateEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemDateEdit();
        }

        public new RepositoryItemDateEdit Properties
        {
            get { return (RepositoryItemDateEdit)base.Properties; }
            set { AttachProperties(value); }
        }

        public DateTime DateTime
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        protected override object ParseText(string text)
        {
            if (text.Trim().Length == 0)
            {
                return null;
            }
            DateTime dt;
            string mask = Properties.EffectiveEditMask;
            if (mask.Length > 1 && DateTime.TryParseExact(text, mask, CultureInfo.CurrentCulture, DateTimeStyles.None, out dt))
            {
                return dt;
            }
            if (!Properties.EditFormat.IsEmpty && Properties.EditFormat.FormatString.Length > 1
                && DateTime.TryParseExact(text, Properties.EditFormat.FormatString, CultureInfo.CurrentCulture, DateTimeStyles.None, out dt))
            {
                return dt;
            }
            if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out dt))
            {
                return dt;
            }
            return EditValue;
        }

        protected override string GetEditText(object value)
        {
            if (value is DateTime && Properties.EditFormat.IsEmpty)
            {
                string mask = Properties.EffectiveEditMask;
                return ((DateTime)value).ToString(mask.Length > 0 ? mask : "d", CultureInfo.CurrentCulture);
            }
            return base.GetEditText(value);
        }

        protected override Control CreatePopupControl()
        {
            var panel = new Panel { BorderStyle = BorderStyle.FixedSingle };
            var cal = new MonthCalendar { MaxSelectionCount = 1, Location = new Point(0, 0) };
            FitCalendarFont(cal, Font);
            DateTime current = EditValue is DateTime ? (DateTime)EditValue : DateTime.Today;
            if (Properties.MinValue > DateTime.MinValue)
            {
                cal.MinDate = Properties.MinValue;
            }
            if (Properties.MaxValue > DateTime.MinValue && Properties.MaxValue > Properties.MinValue)
            {
                cal.MaxDate = Properties.MaxValue;
            }
            try
            {
                cal.SetDate(current);
            }
            catch (ArgumentException)
            {
            }
            TimeSpan time = current.TimeOfDay;
            cal.DateSelected += (s, e) => ClosePopup(e.Start.Date + time, true, PopupCloseMode.Normal);
            panel.Controls.Add(cal);
            // The Today button is added here whatever the editor's settings, whereas DevExpress
            // leaves it out when the repository item's ShowToday is turned off.
            var today = new Button { Text = "Today", Location = new Point(4, cal.Height + 4), Width = 70 };
            today.Click += (s, e) => ClosePopup(DateTime.Today + time, true, PopupCloseMode.Normal);
            panel.Controls.Add(today);
            if (Properties.ShowClear)
            {
                var clear = new Button { Text = "Clear", Location = new Point(cal.Width - 74, cal.Height + 4), Width = 70 };
                clear.Click += (s, e) => ClosePopup(null, true, PopupCloseMode.Normal);
                panel.Controls.Add(clear);
            }
            panel.Size = new Size(cal.Width + 2, cal.Height + today.Height + 10);
            return panel;
        }

        // Mono's MonthCalendar makes its day cells Font.Height tall and leaves out a day's text whose line is
        // taller, so the calendar takes the largest size of the font given (the editor's, or a date navigator's), in quarter steps, whose line fits.
        internal static void FitCalendarFont(MonthCalendar cal, Font font)
        {
            using (var bitmap = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                while (font.Size > 6 && graphics.MeasureString("28", font).Height > font.Height)
                {
                    font = new Font(font.FontFamily, font.Size - 0.25f, font.Style, font.Unit);
                }
            }
            cal.Font = font;
        }
    }

    public class TimeEdit : ButtonEdit
    {
        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTimeEdit();
        }

        public new RepositoryItemTimeEdit Properties
        {
            get { return (RepositoryItemTimeEdit)base.Properties; }
            set { AttachProperties(value); }
        }

        public DateTime Time
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        protected override string GetEditText(object value)
        {
            return Properties.EditFormat.IsEmpty ? GetDisplayText(value) : base.GetEditText(value);
        }

        protected override object ParseText(string text)
        {
            if (text.Trim().Length == 0)
            {
                return null;
            }
            DateTime baseDate = EditValue is DateTime ? ((DateTime)EditValue).Date : DateTime.Today;
            DateTime dt;
            string[] formats = { "H:mm", "HH:mm", "h:mm tt", "h:mmtt", "H:mm:ss", "HH:mm:ss", "h:mm:ss tt", "t", "T", "HHmm", "Hmm" };
            if (DateTime.TryParseExact(text.Trim(), formats, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out dt)
                || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out dt))
            {
                return baseDate + dt.TimeOfDay;
            }
            return EditValue;
        }

        protected override void OnInnerKeyDown(KeyEventArgs e)
        {
            base.OnInnerKeyDown(e);
            if (!e.Handled && !ReadOnly && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && EditValue is DateTime)
            {
                // Up and Down always move the time by one minute here, whereas the DevExpress
                // TimeEdit spins whichever part of the time (hours, minutes or seconds) holds the
                // caret.
                EditValue = ((DateTime)EditValue).AddMinutes(e.KeyCode == Keys.Up ? 1 : -1);
                e.Handled = true;
            }
        }
    }

    public class SpinEdit : ButtonEdit
    {
        private readonly EditorButton upButton = new EditorButton(ButtonPredefines.SpinUp);
        private readonly EditorButton downButton = new EditorButton(ButtonPredefines.SpinDown);

        public SpinEdit()
        {
            EditValue = 0m;
            MaskBox.TextAlign = HorizontalAlignment.Right;
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemSpinEdit();
        }

        public new RepositoryItemSpinEdit Properties
        {
            get { return (RepositoryItemSpinEdit)base.Properties; }
            set { AttachProperties(value); }
        }

        public decimal Value
        {
            get
            {
                try
                {
                    return EditValue == null ? 0m : Convert.ToDecimal(EditValue, CultureInfo.CurrentCulture);
                }
                catch (FormatException)
                {
                    return 0m;
                }
            }
            set { EditValue = Limit(value); }
        }

        private decimal Limit(decimal v)
        {
            var p = Properties;
            if (p.MaxValue > p.MinValue)
            {
                v = Math.Max(p.MinValue, Math.Min(p.MaxValue, v));
            }
            return p.IsFloatValue ? v : Math.Round(v);
        }

        // A plain button the designer added (no caption, no image) stands for the spin pair.
        protected override List<EditorButton> GetDisplayButtons()
        {
            var list = new List<EditorButton>();
            bool spin = false;
            foreach (var b in Properties.Buttons)
            {
                bool plain = (b.Kind == ButtonPredefines.Ellipsis || b.Kind == ButtonPredefines.Glyph) && string.IsNullOrEmpty(b.Caption) && b.Image == null;
                if (plain && !spin)
                {
                    spin = true;
                    list.Add(upButton);
                    list.Add(downButton);
                }
                else if (!plain)
                {
                    list.Add(b);
                }
            }
            if (!spin)
            {
                list.Add(upButton);
                list.Add(downButton);
            }
            return list;
        }

        protected override void OnClickButton(EditorButton button)
        {
            if (button == upButton || button == downButton)
            {
                Spin(button == upButton);
            }
            base.OnClickButton(button);
        }

        private void Spin(bool up)
        {
            if (!ReadOnly)
            {
                Value = Value + (up ? Properties.Increment : -Properties.Increment);
            }
        }

        protected override void OnInnerKeyDown(KeyEventArgs e)
        {
            base.OnInnerKeyDown(e);
            if (!e.Handled && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
            {
                Spin(e.KeyCode == Keys.Up);
                e.Handled = true;
            }
        }

        protected override object ParseText(string text)
        {
            decimal d;
            if (text.Trim().Length == 0)
            {
                return null;
            }
            return decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out d) ? (object)d : EditValue;
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            if (EditValue != null)
            {
                Value = Value;
            }
            base.OnValidating(e);
        }
    }
}
