// Stand-in for DevExpress.XtraScheduler (not served here): DateNavigator, a month calendar (a hosted
// MonthCalendar) whose picked date is its EditValue and, when linked, the start of a SchedulerControl.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraScheduler
{
    public class DateNavigatorCellAppearance : AppearanceObject
    {
        public FontStyle FontStyleDelta { get; set; }
    }

    public class DateNavigatorAppearance
    {
        public DateNavigatorCellAppearance DayCellSpecial { get; } = new DateNavigatorCellAppearance();
    }

    public class DateNavigator : Control, ISupportInitialize
    {
        private readonly MonthCalendar _calendar = new MonthCalendar();
        private bool _setting;
        private SchedulerControl _scheduler;

        public DateNavigator()
        {
            // Only one day can be picked in this stub, whereas the real DateNavigator also lets a
            // range of days be selected and shows that range in the linked scheduler.
            _calendar.MaxSelectionCount = 1;
            _calendar.Dock = DockStyle.Fill;
            _calendar.DateChanged += Calendar_DateChanged;
            Controls.Add(_calendar);
            DateEdit.FitCalendarFont(_calendar, Font);
        }

        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public DateNavigatorAppearance CalendarAppearance { get; } = new DateNavigatorAppearance();
        /// <summary>
        /// CalendarView, CellPadding and StyleController are only stored by this stub and change
        /// nothing on screen, while the real control uses them to style its calendar.
        /// </summary>
        public CalendarView CalendarView { get; set; }
        public Padding CellPadding { get; set; }
        public IStyleController StyleController { get; set; }

        public bool ShowTodayButton
        {
            get { return _calendar.ShowToday; }
            set { _calendar.ShowToday = value; }
        }

        public bool ShowWeekNumbers
        {
            get { return _calendar.ShowWeekNumbers; }
            set { _calendar.ShowWeekNumbers = value; }
        }

        public DayOfWeek FirstDayOfWeek
        {
            get { return (DayOfWeek)(((int)_calendar.FirstDayOfWeek + 1) % 7); }
            set { _calendar.FirstDayOfWeek = (Day)(((int)value + 6) % 7); }
        }

        public SchedulerControl SchedulerControl
        {
            get { return _scheduler; }
            set
            {
                if (_scheduler != null)
                {
                    _scheduler.VisibleIntervalChanged -= Scheduler_VisibleIntervalChanged;
                }
                _scheduler = value;
                if (_scheduler != null)
                {
                    _scheduler.VisibleIntervalChanged += Scheduler_VisibleIntervalChanged;
                }
            }
        }

        public DateTime DateTime
        {
            get { return _calendar.SelectionStart; }
            set { SetDate(value); }
        }

        public object EditValue
        {
            get { return _calendar.SelectionStart; }
            set { if (value is DateTime d) { SetDate(d); } }
        }

        public event EventHandler EditValueChanged;

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            DateEdit.FitCalendarFont(_calendar, Font);
        }

        private void SetDate(DateTime value)
        {
            if (value < _calendar.MinDate || value > _calendar.MaxDate || _calendar.SelectionStart == value.Date)
            {
                return;
            }
            _setting = true;
            _calendar.SetDate(value.Date);
            _setting = false;
            OnDateChanged();
        }

        private void Calendar_DateChanged(object sender, DateRangeEventArgs e)
        {
            if (!_setting)
            {
                OnDateChanged();
            }
        }

        private void OnDateChanged()
        {
            if (_scheduler != null)
            {
                _scheduler.Start = _calendar.SelectionStart;
            }
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void Scheduler_VisibleIntervalChanged(object sender, EventArgs e)
        {
            SetDate(_scheduler.Start);
        }
    }
}
