using System;

namespace WelraRix.App.Data.Scheduler
{
    /// <summary>
    /// An entry of the scheduler's day: a booking or a note on a resource.
    /// </summary>
    public interface ISchedulerItem
    {
        int UniqueID { get; }
        int ResourceID { get; }
        DateTime StartDate { get; }
        DateTime EndDate { get; }
        bool AllDay { get; }
    }
}
