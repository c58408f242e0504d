/*
 * Pairs a date navigator with a masked button edit and keeps them in step: picking a date in the
 * calendar writes it as text into the box and raises EditValueChanged, a date typed into the box
 * moves the calendar, and the ellipsis button jumps back to today. Both public date properties
 * read the calendar and drop the time part.
 */
using System;
using System.Windows.Forms;

namespace WelraRix.App.UiControls
{
    public partial class CalendarEx : UserControl
    {
        private const string Date_Format = "dddd    d MMMM yyyy";
        /// <summary>
        /// Set while a typed date is pushed into the calendar, so the calendar handler's write back
        /// into the text box does not re-enter TextBox_EditValueChanged.
        /// </summary>
        private bool _inTextBoxEditValueChanged;

        public event EventHandler EditValueChanged;

        public CalendarEx()
        {
            InitializeComponent();
            monthCalendar.EditValueChanged += MonthCalendar_EditValueChanged;
            textBox.EditValueChanged += TextBox_EditValueChanged;
            textBox.ButtonClick += TextBox_ButtonClick;
            // Runs after the handlers are attached, so a change made here reaches the text box
            // through the calendar handler.
            monthCalendar.DateTime = DateTime.Today;
        }

        private void TextBox_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            monthCalendar.DateTime = DateTime.Today;
        }
        private void TextBox_EditValueChanged(object sender, EventArgs e)
        {
            if (_inTextBoxEditValueChanged) return;
            DateTime? newDate = textBox.EditValue as DateTime?;
            if (newDate.HasValue)
            {
                _inTextBoxEditValueChanged = true;
                monthCalendar.DateTime = newDate.Value;
                _inTextBoxEditValueChanged = false;
            }
        }

        private void MonthCalendar_EditValueChanged(object sender, EventArgs e)
        {
            textBox.EditValue = monthCalendar.DateTime.ToString(Date_Format);
            OnEditValueChanged(new EventArgs());
        }

        public DateTime EditValue
        {
            get { return monthCalendar.DateTime.Date; }
            set { monthCalendar.DateTime = value;  textBox.Text = value.ToString(Date_Format); }
        }
        public DateTime DateTime
        {
            get { return monthCalendar.DateTime.Date; }
            set { monthCalendar.DateTime = value; textBox.Text = value.ToString(Date_Format); }
        }

        protected virtual void OnEditValueChanged(EventArgs e)
        {
            EditValueChanged?.Invoke(this, e);
        }

    }
}
