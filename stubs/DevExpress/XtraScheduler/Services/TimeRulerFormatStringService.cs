// Stand-in for DevExpress.XtraScheduler.Services (not served here): the service that gives the time ruler its label formats.
namespace DevExpress.XtraScheduler.Services
{
    public interface ITimeRulerFormatStringService
    {
        string GetHourFormat(TimeRuler ruler);
        string GetHalfDayHourFormat(TimeRuler ruler);
        string GetHourOnlyFormat(TimeRuler ruler);
        string GetMinutesOnlyFormat(TimeRuler ruler);
        string GetTimeDesignatorOnlyFormat(TimeRuler ruler);
    }
}
