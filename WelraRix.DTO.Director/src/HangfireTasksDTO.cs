/*
 * Describes a list of scheduled tasks, each with an enabled flag, an ID, a server code and URL, a
 * frequency, a delay in seconds and the hour, minute, day of month or weekday it runs on.
 */
using System;
using System.Collections.Generic;
using WelraRix.DTO.Public;
using WelraRix.DTO.Director;

namespace WelraRix.DTO.Director
{
    public class HangfireTasksDTO : BaseDTO
    {
        public HangfireTasksDTO()
        {
            Tasks = new List<HangfireTask>();
        }

        public List<HangfireTask> Tasks { get; set; }

        public class HangfireTask
        {
            public bool Enabled { get; set; }
            public string HangfireTaskID { get; set; }
            public string IbisServerCode { get; set; }
            public string Frequency { get; set; }
            public int DelaySeconds { get; set; }
            public string ServerURL { get; set; }
            public int HourRunAt { get; set; }
            public int MinuteRunAt { get; set; }
            public int DayOfMonthRunOn { get; set; }
            /// <summary>
            /// Uses the System.DayOfWeek enum, where Sunday is zero.
            /// </summary>
            public DayOfWeek DayOfWeekRunOn { get; set; }
            /// <summary>
            /// Typed as the BaseDTO base class, so any DTO deriving from it can be attached as the
            /// task's data.
            /// </summary>
            public BaseDTO TaskData { get; set; }
        }
    }
}
