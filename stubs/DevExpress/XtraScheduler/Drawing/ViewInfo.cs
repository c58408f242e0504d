// Stand-in for DevExpress.XtraScheduler.Drawing (not served here): the laid-out parts of the painted day view
// (time cells, resource headers, appointments) and the hit test over them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;

namespace DevExpress.XtraScheduler.Drawing
{
    public class SelectableIntervalViewInfo
    {
        public SelectableIntervalViewInfo() { Resource = SchedulerResource.Empty; Interval = new TimeInterval(); }

        public SchedulerResource Resource { get; set; }
        public TimeInterval Interval { get; set; }
        public Rectangle Bounds { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public virtual SchedulerHitTest HitTestType { get { return SchedulerHitTest.None; } }
    }

    public class TimeCell : SelectableIntervalViewInfo
    {
        internal bool AllDayArea;
        public bool Selected { get; set; }
        public string ToolTipText { get; set; }
        public override SchedulerHitTest HitTestType { get { return AllDayArea ? SchedulerHitTest.AllDayArea : SchedulerHitTest.Cell; } }
    }

    public class ResourceHeader : SelectableIntervalViewInfo
    {
        public string Caption { get; set; }
        public string AdditionalCaption { get; set; }
        public override SchedulerHitTest HitTestType { get { return SchedulerHitTest.ResourceHeader; } }
    }

    public class AppointmentViewInfo : SelectableIntervalViewInfo
    {
        public AppointmentViewInfo(Appointment appointment) { Appointment = appointment; }

        public Appointment Appointment { get; }
        public AppointmentStatusDisplayType StatusDisplayType { get; set; }
        public IAppointmentStatus Status { get; set; } = new AppointmentStatus();
        public bool ShowBell { get; set; }
        public string DisplayText { get; set; }
        public string Description { get; set; }
        public List<Image> Images { get; } = new List<Image>();
        public override SchedulerHitTest HitTestType { get { return SchedulerHitTest.AppointmentContent; } }
    }

    public class AppointmentImageInfo
    {
        public Image Image { get; set; }
    }

    public class DayViewColumn
    {
        public SchedulerResource Resource { get; internal set; }
        public TimeInterval Interval { get; internal set; }
        public Rectangle Bounds { get; internal set; }
        public Rectangle StatusLineBounds { get; internal set; }
    }

    public class DayViewColumnCollection : List<DayViewColumn>
    {
    }

    public class DayViewRow
    {
        public TimeSpan Time { get; internal set; }
        public Rectangle Bounds { get; internal set; }
    }

    public class DayViewRowCollection : List<DayViewRow>
    {
    }

    public class SchedulerHitInfo
    {
        public SchedulerHitInfo(SelectableIntervalViewInfo viewInfo, SchedulerHitTest hitTest)
        {
            ViewInfo = viewInfo;
            HitTest = hitTest;
        }

        public SelectableIntervalViewInfo ViewInfo { get; }
        public SchedulerHitTest HitTest { get; }
    }

    public class SchedulerViewInfoBase
    {
        public List<TimeCell> Cells { get; } = new List<TimeCell>();
        public List<ResourceHeader> ResourceHeaders { get; } = new List<ResourceHeader>();
        public List<AppointmentViewInfo> AppointmentViewInfos { get; } = new List<AppointmentViewInfo>();
        public Rectangle RulerBounds { get; internal set; }

        /// <summary>
        /// The layoutOnly argument is ignored in this stub, and appointments are always tested
        /// first, with the last-added one winning. In DevExpress a true value limits the test to
        /// layout elements, and an appointment's edges give their own resizing hit types rather
        /// than AppointmentContent.
        /// </summary>
        public SchedulerHitInfo CalcHitInfo(Point pt, bool layoutOnly)
        {
            for (int i = AppointmentViewInfos.Count - 1; i >= 0; i--)
            {
                if (AppointmentViewInfos[i].Bounds.Contains(pt))
                {
                    return new SchedulerHitInfo(AppointmentViewInfos[i], SchedulerHitTest.AppointmentContent);
                }
            }
            var header = ResourceHeaders.FirstOrDefault(h => h.Bounds.Contains(pt));
            if (header != null)
            {
                return new SchedulerHitInfo(header, SchedulerHitTest.ResourceHeader);
            }
            var cell = Cells.FirstOrDefault(c => c.Bounds.Contains(pt));
            if (cell != null)
            {
                return new SchedulerHitInfo(cell, cell.HitTestType);
            }
            if (RulerBounds.Contains(pt))
            {
                return new SchedulerHitInfo(new SelectableIntervalViewInfo(), SchedulerHitTest.TimeRuler);
            }
            return new SchedulerHitInfo(new SelectableIntervalViewInfo(), SchedulerHitTest.None);
        }
    }

    public class DayViewInfo : SchedulerViewInfoBase
    {
        public TimeSpan TopRowTime { get; internal set; }
        public DayViewRowCollection VisibleRows { get; } = new DayViewRowCollection();
        public DayViewColumnCollection Columns { get; } = new DayViewColumnCollection();
    }
}
