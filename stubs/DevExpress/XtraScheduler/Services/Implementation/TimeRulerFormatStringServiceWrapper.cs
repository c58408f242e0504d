// Stand-in for DevExpress.XtraScheduler.Services.Implementation (not served here): the default time ruler
// formats, and a wrapper that passes each call to another service unless a subclass overrides it.
namespace DevExpress.XtraScheduler.Services.Implementation
{
    public class TimeRulerFormatStringService : ITimeRulerFormatStringService
    {
        public virtual string GetHourFormat(TimeRuler ruler) { return "h:mm tt"; }
        public virtual string GetHalfDayHourFormat(TimeRuler ruler) { return "h tt"; }
        public virtual string GetHourOnlyFormat(TimeRuler ruler) { return "%h"; }
        public virtual string GetMinutesOnlyFormat(TimeRuler ruler) { return "mm"; }
        public virtual string GetTimeDesignatorOnlyFormat(TimeRuler ruler) { return "tt"; }
    }

    public class TimeRulerFormatStringServiceWrapper : ITimeRulerFormatStringService
    {
        private readonly ITimeRulerFormatStringService _service;

        public TimeRulerFormatStringServiceWrapper(ITimeRulerFormatStringService service)
        {
            _service = service ?? new TimeRulerFormatStringService();
        }

        public virtual string GetHourFormat(TimeRuler ruler) { return _service.GetHourFormat(ruler); }
        public virtual string GetHalfDayHourFormat(TimeRuler ruler) { return _service.GetHalfDayHourFormat(ruler); }
        public virtual string GetHourOnlyFormat(TimeRuler ruler) { return _service.GetHourOnlyFormat(ruler); }
        public virtual string GetMinutesOnlyFormat(TimeRuler ruler) { return _service.GetMinutesOnlyFormat(ruler); }
        public virtual string GetTimeDesignatorOnlyFormat(TimeRuler ruler) { return _service.GetTimeDesignatorOnlyFormat(ruler); }
    }
}
