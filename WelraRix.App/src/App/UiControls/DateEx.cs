/*
 * A DevExpress date editor that raises DateRefresh when the user commits a date. A commit is
 * pressing Return, leaving the control, closing the calendar popup, or stepping one day with the
 * arrow or spin buttons. Enter records the current EditValue, and OnDateRefresh raises the event
 * only when EditValue is no longer that same object. Focus state also drives a red border painted
 * on top of the control. The date properties first call SetEditValue, which can replace a null,
 * unparsable or out-of-range value with today.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using WelraRix.Base.Extensions;
using WelraRix.DTO.Public;
using WelraRix.Utility;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WelraRix.App.UiControls
{
    [ToolboxItem(true)]
    public class DateEx : DevExpress.XtraEditors.DateEdit
    {
        #region Events

        /// <summary>
        /// Raised through OnDateRefresh on Return, Leave, popup close or a day-step button.
        /// </summary>
        public event EventHandler DateRefresh;

        #endregion Events

        private bool IsFocused { get; set; }
        public bool HighlightIfFocused { get; set; }
        /// <summary>
        /// When true, SetEditValue puts today's date in place of a null, unparsable or out-of-range
        /// value whenever DateStart or DateEnd is read or the popup closes.
        /// </summary>
        public bool SetInvalidAndNullToToday { get; set; }

        /// <summary>
        /// BeforePopup sets this so that the Leave caused by the popup taking focus does not raise
        /// DateRefresh. Leave clears it again.
        /// </summary>
        private bool PopUpAboutToShow { get; set; }

        private object PreviousValue { get; set; }

        public DateEx()
            : base()
        {
            this.Closed += DateEx_Closed;
            this.GotFocus += DateEx_GotFocus;
            this.MouseUp += DateEx_MouseUp;
            this.Enter += DateEx_Enter;
            this.Leave += DateEx_Leave;
            this.Paint += ThisControl_Paint;
            this.BeforePopup += DateEx_BeforePopup;
            this.ButtonClick += DateEx_ButtonClick;
            this.HighlightIfFocused = true;
            this.IsFocused = false;
            this.SetInvalidAndNullToToday = false;
            this.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
        }

        private void DateEx_BeforePopup(object sender, EventArgs e)
        {
            this.PopUpAboutToShow = true;
        }

        /// <summary>
        /// These bounds match the SQL Server datetime range. SetEditValue resets a parsed value
        /// outside them to today.
        /// </summary>
        private DateTime MinDateForSQL = new DateTime(1753, 01, 01);
        private DateTime MaxDateForSQL = new DateTime(9999, 12, 31);

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Return commits a typed date without leaving the control.
            if (e.KeyCode == Keys.Return)
            {
                OnDateRefresh(new EventArgs());
            }
        }

        private void DateEx_Enter(object sender, EventArgs e)
        {
            this.PreviousValue = this.EditValue;
            this.IsFocused = true;
        }

        private void DateEx_Leave(object sender, EventArgs e)
        {
            // Opening the popup also fires Leave. Skipping that one Leave keeps the event for the
            // real commit on popup close.
            if (!this.PopUpAboutToShow)
            {
                OnDateRefresh(new EventArgs());
            }
            this.PopUpAboutToShow = false;
            this.IsFocused = false;
        }

        private void DateEx_GotFocus(object sender, EventArgs e)
        {
            this.SelectDay(sender);
        }

        private void DateEx_MouseUp(object sender, MouseEventArgs e)
        {
            this.SelectDay(sender);
        }

        private void DateEx_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Right and Up move one day forward from DateStart, so the 10th becomes the 11th. Left
            // and Down move one day back. Other buttons, such as the dropdown, change nothing
            // here.
            switch (e.Button.Kind)
            {
                case ButtonPredefines.Right:
                case ButtonPredefines.Up:
                    // DateStart runs SetEditValue first, so with SetInvalidAndNullToToday on, a
                    // null value steps to tomorrow.
                    this.EditValue = DateStart.AddDays(1D);
                    OnDateRefresh(new EventArgs());
                    break;

                case ButtonPredefines.Left:
                case ButtonPredefines.Down:
                    this.EditValue = DateStart.AddDays(-1D);
                    OnDateRefresh(new EventArgs());
                    break;
            }
        }

        /// <summary>
        /// Selects the first two characters so that typing overwrites the leading date part. Any
        /// exception is swallowed, including when sender is not a DateEdit and the cast yields
        /// null.
        /// </summary>
        private void SelectDay(object sender)
        {
            try
            {
                (sender as DevExpress.XtraEditors.DateEdit).SelectionStart = 0;
                (sender as DevExpress.XtraEditors.DateEdit).SelectionLength = 2;
            }
            catch (Exception)
            {
            }
        }

        protected virtual void OnDateRefresh(EventArgs e)
        {
            // The != compares object references, so the event fires unless EditValue is still the
            // very object captured on Enter.
            if (this.PreviousValue != this.EditValue)
                if (DateRefresh != null)
                    DateRefresh(this, e);
        }

        private void ThisControl_Paint(object sender, PaintEventArgs e)
        {
            if (this.HighlightIfFocused && this.IsFocused)
            {
                Graphics g = e.Graphics;
                Rectangle border = this.ClientRectangle;
                // The rectangle is inset one pixel on each side so the two-pixel pen stays inside
                // the client area.
                border.Location = new Point(border.X+1, ClientRectangle.Y+1);
                border.Height -= 2;
                border.Width -= 2;
                Pen RedPen = new Pen(Color.Red, 2);
                g.DrawRectangle(RedPen, border);
            }
        }

        /// <summary>
        /// Returns only the date part, with kind set to Unspecified.
        /// </summary>
        public DateTime DateStart
        {
            get
            {
                this.SetEditValue();
                return DateTime.SpecifyKind(this.DateTime.Date, DateTimeKind.Unspecified);
            }
        }

        public DateTime DateStartUtc
        {
            get
            {
                // ToUniversalTime treats the Unspecified value as local time, and the result's
                // kind is then reset to Unspecified.
                return DateTime.SpecifyKind(this.DateStart.ToUniversalTime(), DateTimeKind.Unspecified);
            }
        }

        public DateTime DateEnd
        {
            get
            {
                this.SetEditValue();
                // This is an exclusive end at midnight of the next day, so DateStart to DateEnd
                // covers one whole day.
                return this.DateTime.Date.AddDays(1D);
            }
        }

        public DateTime DateEndUtc
        {
            get
            {
                return this.DateEnd.ToUniversalTime();
            }
        }

        public bool IsToday
        {
            get
            {
                // Reads DateTime directly, without SetEditValue normalizing it first.
                return this.DateTime.IsToday();
            }
        }

        private void DateEx_Closed(object sender, ClosedEventArgs e)
        {
            // Normalizes before OnDateRefresh compares the value with PreviousValue.
            SetEditValue();
            OnDateRefresh(new EventArgs());
        }

        private object SetEditValue()
        {
            if (this.SetInvalidAndNullToToday)
            {
                if (this.EditValue == null)
                {
                    this.DateTime = DateTime.Today;
                    this.EditValue = this.DateTime;

                    return this.EditValue;
                }
                else
                {
                    DateTime result;
                    // Parses the string form of EditValue. A value that fails to parse or lies
                    // outside the SQL bounds becomes today, and a valid in-range value is left as
                    // is.
                    var success = DateTime.TryParse(this.EditValue.ToString(), out result);
                    if (success)
                    {
                        if (result > this.MaxDateForSQL || result < this.MinDateForSQL)
                        {
                            this.DateTime = DateTime.Today;
                            this.EditValue = this.DateTime;
                        }
                    }
                    else
                    {
                        this.DateTime = DateTime.Today;
                        this.EditValue = this.DateTime;
                    }
                }
            }

            // When the option is off, EditValue is returned unchanged and may be null.
            return this.EditValue;
        }
    }
}
