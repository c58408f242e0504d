/*
 * Numbers flight statuses with gaps between values. It also exposes three overlapping groups of
 * those values as plain int lists, which suit comparisons against integer status columns.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace WelraRix.Server.Database
{
    public class Flight
    {
        public enum eFlightStatus
        {
            Manifest = 0,
            [Description("On call")]
            OnCall = 1,
            [Description("Approved")]
            Approved = 5,
            [Description("In progress")]
            InProgress = 10,
            Landed = 20,
            Completed = 30
        }

        /// <summary>
        /// Each access builds a new list, so callers can modify the result without affecting later
        /// reads.
        /// </summary>
        public static List<int> PreFlightStatuses
        {
            get
            {
                return new List<int>
                {
                    (int)Flight.eFlightStatus.Manifest,
                    (int)Flight.eFlightStatus.OnCall,
                };
            }
        }
        public static List<int> PostFlightStatuses
        {
            get
            {
                return new List<int>
                {
                    (int)Flight.eFlightStatus.Landed,
                    (int)Flight.eFlightStatus.Completed
                };
            }
        }

        /// <summary>
        /// Approved (5) and InProgress (10) appear only here. Landed (20) is both active and
        /// post-flight, while Manifest and Completed are excluded.
        /// </summary>
        public static List<int> ActiveFlightStatuses
        {
            get
            {
                return new List<int>
                {
                    (int)Flight.eFlightStatus.OnCall,
                    (int)Flight.eFlightStatus.InProgress,
                    (int)Flight.eFlightStatus.Landed,
                    (int)Flight.eFlightStatus.Approved
                };
            }
        }
    }
}
