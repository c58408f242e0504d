// Stand-in for DevExpress.XtraScheduler (not served here): the scheduler's enums, event arguments and delegates.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraScheduler.Drawing;

namespace DevExpress.XtraScheduler
{
    public enum AllowDisplayAppointmentForm { Auto, Always, Never }
    public enum AppointmentConflictsMode { Allowed, Forbidden, Custom }
    public enum AppointmentSnapToCellsMode { Auto, Always, Never, Disabled }
    public enum AppointmentStatusDisplayType { Never, Time, Bounds, Solid }
    public enum AppointmentStatusType { Free, Tentative, Busy, OutOfOffice, WorkingElsewhere, Custom }
    public enum AppointmentTimeVisibility { Auto, Always, Never }
    public enum AppointmentType { Normal, Pattern, Occurrence, ChangedOccurrence, DeletedOccurrence }
    public enum CurrentTimeVisibility { Auto, Always, Never }
    public enum DXColorSavingType { OleColor, ArgbColor, ColorInstance, Disabled }
    public enum NavigationButtonVisibility { Auto, Always, Never }
    public enum ResourceNavigatorVisibility { Auto, Always, Never }
    public enum SchedulerGroupType { None, Date, Resource }
    public enum SchedulerHitTest { None, Cell, AllDayArea, AppointmentContent, ResourceHeader, ResourceNavigatorImage, DayHeader, TimeRuler }
    public enum SchedulerViewType { Day, Week, Month, WorkWeek, Timeline, FullWeek, Gantt, Agenda }
    public enum TimeIndicatorVisibility { Auto, Always, Never, TodayView, CurrentDate }
    public enum TimeMarkerVisibility { Auto, Always, Never, TodayView }
    public enum TimeRulerHorizontalAlignment { Left, Near, Center, Right, Far }
    public enum ToolTipVisibility { Standard, Always, Never }
    public enum UsedAppointmentType { None, Recurring, NonRecurring, All, Custom }

    [Flags]
    public enum WeekDays
    {
        Sunday = 1, Monday = 2, Tuesday = 4, Wednesday = 8, Thursday = 16, Friday = 32, Saturday = 64,
        WeekendDays = Sunday | Saturday,
        WorkDays = Monday | Tuesday | Wednesday | Thursday | Friday,
        EveryDay = WeekendDays | WorkDays
    }

    public enum SchedulerMenuItemId
    {
        DefaultMenu, AppointmentMenu, RulerMenu, NewAppointment, NewAllDayEvent, NewRecurringAppointment,
        OpenAppointment, PrintAppointment, DeleteAppointment, StatusSubMenu, LabelSubMenu, SwitchViewMenu,
        GotoToday, Custom
    }

    public class PersistentObjectsEventArgs : EventArgs
    {
        public PersistentObjectsEventArgs(PersistentObjectCollection objects) { Objects = objects; }
        public PersistentObjectCollection Objects { get; }
    }

    public class PersistentObjectCancelEventArgs : EventArgs
    {
        public PersistentObjectCancelEventArgs(IPersistentObject obj) { Object = obj; }
        public IPersistentObject Object { get; }
        public bool Cancel { get; set; }
    }

    public delegate void PersistentObjectsEventHandler(object sender, PersistentObjectsEventArgs e);
    public delegate void PersistentObjectCancelEventHandler(object sender, PersistentObjectCancelEventArgs e);

    public class AppointmentViewInfoCustomizingEventArgs : EventArgs
    {
        public AppointmentViewInfoCustomizingEventArgs(AppointmentViewInfo viewInfo) { ViewInfo = viewInfo; }
        public AppointmentViewInfo ViewInfo { get; }
    }

    public delegate void AppointmentViewInfoCustomizingEventHandler(object sender, AppointmentViewInfoCustomizingEventArgs e);

    public class CustomDrawObjectEventArgs : EventArgs
    {
        private readonly Action _drawDefault;

        public CustomDrawObjectEventArgs(GraphicsCache cache, object objectInfo, Rectangle bounds, Action drawDefault)
        {
            Cache = cache;
            ObjectInfo = objectInfo;
            Bounds = bounds;
            _drawDefault = drawDefault;
        }

        public GraphicsCache Cache { get; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public object ObjectInfo { get; }
        public Rectangle Bounds { get; }
        public bool Handled { get; set; }
        public void DrawDefault() { _drawDefault?.Invoke(); }
    }

    public delegate void CustomDrawObjectEventHandler(object sender, CustomDrawObjectEventArgs e);

    public class AppointmentDragEventArgs : EventArgs
    {
        public AppointmentDragEventArgs(Appointment source, Appointment edited) { SourceAppointment = source; EditedAppointment = edited; }
        public Appointment SourceAppointment { get; }
        public Appointment EditedAppointment { get; }
        public bool Allow { get; set; } = true;
        public bool Handled { get; set; }
    }

    public delegate void AppointmentDragEventHandler(object sender, AppointmentDragEventArgs e);

    public class AppointmentResizeEventArgs : EventArgs
    {
        public AppointmentResizeEventArgs(Appointment source, Appointment edited) { SourceAppointment = source; EditedAppointment = edited; }
        public Appointment SourceAppointment { get; }
        public Appointment EditedAppointment { get; }
        public bool Allow { get; set; } = true;
        public bool Handled { get; set; }
    }

    public delegate void AppointmentResizeEventHandler(object sender, AppointmentResizeEventArgs e);

    public class AppointmentFlyoutShowingEventArgs : EventArgs
    {
        public AppointmentFlyoutShowingEventArgs(Appointment appointment) { Appointment = appointment; }
        public Appointment Appointment { get; }
        public bool Cancel { get; set; }
    }

    public delegate void AppointmentFlyoutShowingEventHandler(object sender, AppointmentFlyoutShowingEventArgs e);

    public class AppointmentDisplayTextEventArgs : EventArgs
    {
        public AppointmentDisplayTextEventArgs(Appointment appointment, string text, string description)
        {
            Appointment = appointment;
            Text = text;
            Description = description;
        }

        public Appointment Appointment { get; }
        public string Text { get; set; }
        public string Description { get; set; }
    }

    public delegate void AppointmentDisplayTextEventHandler(object sender, AppointmentDisplayTextEventArgs e);

    public class AppointmentImageInfoCollection : List<AppointmentImageInfo>
    {
    }

    public class AppointmentImagesEventArgs : EventArgs
    {
        public AppointmentImagesEventArgs(Appointment appointment) { Appointment = appointment; }
        public Appointment Appointment { get; }
        public AppointmentImageInfoCollection ImageInfoList { get; } = new AppointmentImageInfoCollection();
    }

    public delegate void AppointmentImagesEventHandler(object sender, AppointmentImagesEventArgs e);

    public class AppointmentOperationEventArgs : EventArgs
    {
        public AppointmentOperationEventArgs(Appointment appointment) { Appointment = appointment; }
        public Appointment Appointment { get; }
        public bool Allow { get; set; } = true;
    }

    public delegate void AppointmentOperationEventHandler(object sender, AppointmentOperationEventArgs e);

    public class AppointmentFormEventArgs : EventArgs
    {
        public AppointmentFormEventArgs(Appointment appointment, DevExpress.Utils.Commands.CommandSourceType source)
        {
            Appointment = appointment;
            CommandSourceType = source;
        }

        public Appointment Appointment { get; }
        public DevExpress.Utils.Commands.CommandSourceType CommandSourceType { get; }
        public bool Handled { get; set; }
    }

    public delegate void AppointmentFormEventHandler(object sender, AppointmentFormEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(SchedulerPopupMenu menu) { Menu = menu; }
        public SchedulerPopupMenu Menu { get; }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class SchedulerMenuItem : DXMenuItem
    {
        public SchedulerMenuItem(string caption, EventHandler click, SchedulerMenuItemId id) : base(caption, click) { Id = id; }
        public SchedulerMenuItemId Id { get; }
    }

    public class SchedulerPopupMenu : DXPopupMenu
    {
        public SchedulerPopupMenu(SchedulerMenuItemId id) { Id = id; }

        public SchedulerMenuItemId Id { get; }

        public DXMenuItem GetMenuItemById(SchedulerMenuItemId id)
        {
            foreach (DXMenuItem item in Items)
            {
                if (item is SchedulerMenuItem s && s.Id == id)
                {
                    return item;
                }
            }
            return null;
        }

        public void RemoveMenuItem(SchedulerMenuItemId id)
        {
            var item = GetMenuItemById(id);
            if (item != null)
            {
                Items.Remove(item);
            }
        }
    }
}
