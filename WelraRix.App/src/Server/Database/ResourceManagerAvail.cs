/*
 * Defines an availability status enum, with Description texts for some members, and two static
 * lists of its values as ints.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace WelraRix.Server.Database {
    public class ResourceManagerAvail {
        /// <summary>
        /// Each read builds a new list, so a caller may change its copy without affecting later
        /// reads.
        /// </summary>
        public static List<Int32> Status_Available { get =>
                new List<int>() {
                    (int)ResourceManagerAvail.eStatus.Available_internal,
                    (int)ResourceManagerAvail.eStatus.Available_online
            }; }
        
        /// <summary>
        /// This list holds Break, Sick_leave and AnnualLeave only. Training, Reserve, On_call,
        /// Maintenance, Transit and Cleaning appear in neither list.
        /// </summary>
        public static List<Int32> Status_PersonUnAvailable { get =>
                new List<int>() {
                         (int)ResourceManagerAvail.eStatus.Break,
			             (int)ResourceManagerAvail.eStatus.Sick_leave,
			             (int)ResourceManagerAvail.eStatus.AnnualLeave,

            }; }

        /// <summary>
        /// The two available statuses are 0 and 1; the rest run from 101, with 106 to 109 unused.
        /// </summary>
        public enum eStatus {
            [Description("Available Online")] Available_online = 0,
            [Description("Available Internal")] Available_internal = 1,
			Break = 101,
			Training = 102,
			Reserve = 103,
			[Description("On Call")] On_call = 104,
			[Description("Sick Leave")] Sick_leave = 105,
			Maintenance = 110,
			Transit = 111,
			Cleaning = 112,
			[Description("Off/Annual Leave")] AnnualLeave = 113
        }
    }
}
