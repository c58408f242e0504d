// Stand-in for DevExpress.XtraScheduler (not served here): views, intervals, time rulers and option objects of the scheduler.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraScheduler.Drawing;

namespace DevExpress.XtraScheduler
{
    public class TimeInterval
    {
        public TimeInterval() : this(DateTime.Today, DateTime.Today) { }

        public TimeInterval(DateTime start, DateTime end)
        {
            Start = start;
            End = end < start ? start : end;
        }

        public TimeInterval(DateTime start, TimeSpan duration) : this(start, start + duration) { }

        public DateTime Start { get; }
        public DateTime End { get; }
        public TimeSpan Duration { get { return End - Start; } }
        public bool AllDay { get { return Start == Start.Date && End == End.Date && End > Start; } }
        public bool LongerThanADay { get { return Duration > TimeSpan.FromDays(1); } }

        public bool IntersectsWithExcludingBounds(TimeInterval other)
        {
            return other != null && Start < other.End && other.Start < End;
        }

        public bool Contains(DateTime time) { return time >= Start && time < End; }
    }

    public class TimeIntervalCollection : List<TimeInterval>
    {
        public DateTime Start { get { return Count == 0 ? DateTime.MinValue : this.Min(i => i.Start); } }
        public DateTime End { get { return Count == 0 ? DateTime.MinValue : this.Max(i => i.End); } }
    }

    public class TimeOfDayInterval
    {
        public TimeOfDayInterval() : this(TimeSpan.Zero, TimeSpan.FromDays(1)) { }

        public TimeOfDayInterval(TimeSpan start, TimeSpan end)
        {
            Start = start;
            End = end < start ? start : end;
        }

        public TimeSpan Start { get; }
        public TimeSpan End { get; }
        public TimeSpan Duration { get { return End - Start; } }
    }

    public class WorkTimeInterval : TimeOfDayInterval
    {
        public WorkTimeInterval() { }
        public WorkTimeInterval(TimeSpan start, TimeSpan end) : base(start, end) { }
    }

    public class TimeSlot
    {
        public TimeSlot(TimeSpan value, string displayName, string menuCaption)
        {
            Value = value;
            DisplayName = displayName;
            MenuCaption = menuCaption;
        }

        public TimeSpan Value { get; }
        public string DisplayName { get; }
        public string MenuCaption { get; }
    }

    public class TimeSlotCollection : List<TimeSlot>
    {
        public TimeSlotCollection()
        {
            foreach (var minutes in new[] { 60, 30, 15, 10, 6, 5 })
            {
                Add(new TimeSlot(TimeSpan.FromMinutes(minutes), minutes + " Minutes", minutes + " Minutes"));
            }
        }
    }

    public class TimeRuler
    {
        public string Caption { get; set; }
        public bool ShowMinutes { get; set; }
        public TimeRulerHorizontalAlignment HorizontalAlignment { get; set; }
        public bool AlwaysShowTopRowTime { get; set; }
        public CurrentTimeVisibility ShowCurrentTime { get; set; }
        public TimeMarkerVisibility TimeMarkerVisibility { get; set; }
        public bool UseClientTimeZone { get; set; } = true;
        public bool Visible { get; set; } = true;
    }

    public class TimeRulerCollection : List<TimeRuler>
    {
    }

    public class AppointmentDisplayOptions
    {
        public AppointmentStatusDisplayType StatusDisplayType { get; set; } = AppointmentStatusDisplayType.Time;
        public AppointmentTimeVisibility StartTimeVisibility { get; set; }
        public AppointmentTimeVisibility EndTimeVisibility { get; set; }
        public bool ShowReminder { get; set; }
        public AppointmentSnapToCellsMode SnapToCellsMode { get; set; }
    }

    public class TimeIndicatorDisplayOptions
    {
        public TimeIndicatorVisibility Visibility { get; set; }
    }

    public class DayViewAppearance
    {
        public AppearanceObject TimeRuler { get; } = new AppearanceObject();
        public AppearanceObject Appointment { get; } = new AppearanceObject();
        public AppearanceObject TimeRulerHourLine { get; } = new AppearanceObject();
        public AppearanceObject TimeRulerLine { get; } = new AppearanceObject();
        public AppearanceObject TimeRulerNowArea { get; } = new AppearanceObject();
        public AppearanceObject TimeRulerNowLine { get; } = new AppearanceObject();
    }

    public abstract class SchedulerViewBase
    {
        protected SchedulerViewBase(SchedulerControl control) { Control = control; }

        internal SchedulerControl Control { get; }
        public bool Enabled { get; set; } = true;
        public abstract SchedulerViewType Type { get; }
        public virtual SchedulerViewInfoBase ViewInfo { get { return Control.Painter.ViewInfo; } }
        public TimeInterval SelectedInterval { get { return Control.SelectedInterval; } }
        public SchedulerResource SelectedResource { get { return Control.SelectedResource; } }

        /// <summary>
        /// Every view but DayView gives here only the day of Control.Start, whereas the library's
        /// week, work-week, month and timeline views give every interval they show.
        /// </summary>
        public virtual TimeIntervalCollection GetVisibleIntervals()
        {
            return new TimeIntervalCollection { new TimeInterval(Control.Start.Date, Control.Start.Date.AddDays(1)) };
        }

        public void LayoutChanged() { Control.Invalidate(); }

        // Selecting in code raises no SelectionChanged: the caller shows what it selected itself.
        // A day view scrolls to an appointment that starts outside the rows it shows.
        public void SelectAppointment(Appointment apt)
        {
            Control.SelectAppointment(apt, false);
            var rows = Control.Painter.ViewInfo.VisibleRows;
            if (apt != null && this is DayView day && rows.Count > 0 && (apt.Start.TimeOfDay < rows[0].Time || apt.Start.TimeOfDay > rows[rows.Count - 1].Time))
                day.TopRowTime = apt.Start.TimeOfDay;
        }

        public void SetSelection(TimeInterval interval, SchedulerResource resource) { Control.SetSelection(interval, resource); }
    }

    public class DayView : SchedulerViewBase
    {
        private TimeSpan? _topRowTime;
        private int _dayCount = 1;
        private TimeSpan _timeScale = TimeSpan.FromMinutes(30);

        public DayView(SchedulerControl control) : base(control) { }

        public override SchedulerViewType Type { get { return SchedulerViewType.Day; } }
        public DayViewAppearance Appearance { get; } = new DayViewAppearance();
        public TimeSlotCollection TimeSlots { get; } = new TimeSlotCollection();
        /// <summary>
        /// TimeRulers starts empty for the day view here, whereas the library's day view has one
        /// time ruler by default, as WorkWeekView and FullWeekView have below.
        /// </summary>
        public TimeRulerCollection TimeRulers { get; } = new TimeRulerCollection();
        public AppointmentDisplayOptions AppointmentDisplayOptions { get; } = new AppointmentDisplayOptions();
        public TimeIndicatorDisplayOptions TimeIndicatorDisplayOptions { get; } = new TimeIndicatorDisplayOptions();
        public TimeSpan TimeScale { get { return _timeScale; } set { _timeScale = value; Control.Invalidate(); } }
        public TimeOfDayInterval WorkTime { get; set; } = new TimeOfDayInterval(TimeSpan.FromHours(9), TimeSpan.FromHours(18));
        public TimeOfDayInterval VisibleTime { get; set; } = new TimeOfDayInterval();
        public bool ShowDayHeaders { get; set; } = true;
        public bool ShowAllDayArea { get; set; } = true;
        public bool ShowWorkTimeOnly { get; set; }
        // A changed day count changes the days shown, as a move of Start does.
        public int DayCount { get { return _dayCount; } set { if (value != _dayCount) { _dayCount = value; Control.VisibleIntervalMoved(); } } }
        public int ResourcesPerPage { get; set; }
        public int RowHeight { get; set; }
        public int StatusLineWidth { get; set; } = 5;
        public TimeMarkerVisibility TimeMarkerVisibility { get; set; }
        public NavigationButtonVisibility NavigationButtonVisibility { get; set; }

        public TimeSpan TopRowTime
        {
            get { return _topRowTime ?? (ShownTime.Start <= WorkTime.Start && WorkTime.Start < ShownTime.End ? WorkTime.Start : ShownTime.Start); }
            set { _topRowTime = value; Control.Invalidate(); }
        }

        public new DayViewInfo ViewInfo { get { return Control.Painter.ViewInfo; } }

        public override TimeIntervalCollection GetVisibleIntervals()
        {
            var result = new TimeIntervalCollection();
            for (int i = 0; i < Math.Max(1, DayCount); i++)
            {
                result.Add(new TimeInterval(Control.Start.Date.AddDays(i), Control.Start.Date.AddDays(i + 1)));
            }
            return result;
        }

        internal TimeOfDayInterval ShownTime { get { return ShowWorkTimeOnly ? WorkTime : VisibleTime; } }
    }

    public class WeekView : SchedulerViewBase
    {
        public WeekView(SchedulerControl control) : base(control) { }
        public override SchedulerViewType Type { get { return SchedulerViewType.Week; } }
    }

    public class WorkWeekView : SchedulerViewBase
    {
        public WorkWeekView(SchedulerControl control) : base(control) { }
        public override SchedulerViewType Type { get { return SchedulerViewType.WorkWeek; } }
        public TimeRulerCollection TimeRulers { get; } = new TimeRulerCollection { new TimeRuler() };
    }

    public class FullWeekView : SchedulerViewBase
    {
        public FullWeekView(SchedulerControl control) : base(control) { }
        public override SchedulerViewType Type { get { return SchedulerViewType.FullWeek; } }
        public TimeRulerCollection TimeRulers { get; } = new TimeRulerCollection { new TimeRuler() };
    }

    public class MonthView : SchedulerViewBase
    {
        public MonthView(SchedulerControl control) : base(control) { }
        public override SchedulerViewType Type { get { return SchedulerViewType.Month; } }
    }

    public class TimelineView : SchedulerViewBase
    {
        public TimelineView(SchedulerControl control) : base(control) { }
        public override SchedulerViewType Type { get { return SchedulerViewType.Timeline; } }
    }

    public class GanttView : SchedulerViewBase
    {
        public GanttView(SchedulerControl control) : base(control) { }
        public override SchedulerViewType Type { get { return SchedulerViewType.Gantt; } }
    }

    public class AgendaView : SchedulerViewBase
    {
        public AgendaView(SchedulerControl control) : base(control) { }
        public override SchedulerViewType Type { get { return SchedulerViewType.Agenda; } }
    }

    public class SchedulerViewRepository
    {
        public SchedulerViewRepository(SchedulerControl control)
        {
            DayView = new DayView(control);
            WeekView = new WeekView(control);
            WorkWeekView = new WorkWeekView(control);
            FullWeekView = new FullWeekView(control);
            MonthView = new MonthView(control);
            TimelineView = new TimelineView(control);
            GanttView = new GanttView(control);
            AgendaView = new AgendaView(control);
        }

        public DayView DayView { get; }
        public WeekView WeekView { get; }
        public WorkWeekView WorkWeekView { get; }
        public FullWeekView FullWeekView { get; }
        public MonthView MonthView { get; }
        public TimelineView TimelineView { get; }
        public GanttView GanttView { get; }
        public AgendaView AgendaView { get; }
    }

    public class SchedulerOptionsCustomization
    {
        public UsedAppointmentType AllowAppointmentCreate { get; set; } = UsedAppointmentType.All;
        public UsedAppointmentType AllowAppointmentDelete { get; set; } = UsedAppointmentType.All;
        public UsedAppointmentType AllowAppointmentEdit { get; set; } = UsedAppointmentType.All;
        public UsedAppointmentType AllowAppointmentDrag { get; set; } = UsedAppointmentType.All;
        public UsedAppointmentType AllowAppointmentDragBetweenResources { get; set; } = UsedAppointmentType.All;
        public UsedAppointmentType AllowAppointmentResize { get; set; } = UsedAppointmentType.All;
        public UsedAppointmentType AllowAppointmentCopy { get; set; } = UsedAppointmentType.All;
        public bool AllowAppointmentMultiSelect { get; set; } = true;
        public UsedAppointmentType AllowInplaceEditor { get; set; } = UsedAppointmentType.All;
        public AppointmentConflictsMode AllowAppointmentConflicts { get; set; }
        public AllowDisplayAppointmentForm AllowDisplayAppointmentForm { get; set; }
    }

    public class NavigationButtonOptions
    {
        public NavigationButtonVisibility Visibility { get; set; }
    }

    public class SchedulerOptionsView
    {
        public NavigationButtonOptions NavigationButtons { get; } = new NavigationButtonOptions();
        public ToolTipVisibility ToolTipVisibility { get; set; }
        public bool ShowOnlyResourceAppointments { get; set; }
    }

    public class SchedulerOptionsBehavior
    {
        public bool SelectOnRightClick { get; set; }
    }

    public class SchedulerColorSchema
    {
        public Color Cell { get; set; } = Color.White;
        public Color CellBorder { get; set; } = Color.Gainsboro;
        public Color CellBorderDark { get; set; } = Color.Silver;
        public Color CellLight { get; set; } = Color.White;
        public Color CellLightBorder { get; set; } = Color.Gainsboro;
        public Color CellLightBorderDark { get; set; } = Color.Silver;
    }

    public class SchedulerColorSchemaCollection : List<SchedulerColorSchema>
    {
    }

    public class DateNavigationBar
    {
        public bool Visible { get; set; } = true;
    }

    public class ResourceNavigator
    {
        public ResourceNavigatorVisibility Visibility { get; set; }
    }

    public class WorkDaysCollection : List<WeekDays>
    {
    }
}
