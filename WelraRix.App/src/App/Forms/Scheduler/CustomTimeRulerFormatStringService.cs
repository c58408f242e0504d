using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Services;
using DevExpress.XtraScheduler.Services.Implementation;
using WelraRix.Base.Extensions;

namespace WelraRix.App.Forms.Scheduler
{
    /// <summary>
    /// Forces 24-hour ruler labels, e.g. 14:30 rather than 2:30 PM; formats not overridden come
    /// from the wrapped service.
    /// </summary>
    public class CustomTimeRulerFormatStringService : TimeRulerFormatStringServiceWrapper
    {
        public CustomTimeRulerFormatStringService(ITimeRulerFormatStringService service) : base(service) { }

        public override string GetHalfDayHourFormat(TimeRuler ruler)
        {
            return "HH:mm";
        }

        public override string GetHourFormat(TimeRuler ruler)
        {
            return "HH:mm";
        }

        public override string GetHourOnlyFormat(TimeRuler ruler)
        {
            return "HH";
        }

        public override string GetMinutesOnlyFormat(TimeRuler ruler)
        {
            return "mm";
        }

        public override string GetTimeDesignatorOnlyFormat(TimeRuler ruler)
        {
            // 24-hour labels carry no AM/PM designator, whatever the ruler's time zone setting:
            // the designator's place shows the minutes, as every other hour does.
            return "mm";
        }
    }
}
