/*
 * Plain data holders for the scheduler setup: catalogue entries for managers, products and
 * resources, link records pairing them, time-slot availability records for managers and resources,
 * and a request and result pair for copying availability. Behaviour is limited to small derived
 * properties: Status converts to and from the integer StatusE, Subject builds a display line from
 * status and times, and ToString returns Name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using WelraRix.Base.Extensions;

namespace WelraRix.Server.Database.BusinessObjects
{
    public class SchedulerSetupBO
    {
        public SchedulerSetupBO() { }

        /// <summary>
        /// A copy request: availability from SourceDate is copied into the DestinationStartDate to
        /// DestinationEndDate range, limited by the per-weekday flags and by the listed resource
        /// and user ids.
        /// </summary>
        public class CopyAvailability
        {
            public bool CopyFriday { get; set; }

            public bool CopyMonday { get; set; }

            public bool CopySaturday { get; set; }

            public bool CopySunday { get; set; }

            public bool CopyThursday { get; set; }

            public bool CopyTuesday { get; set; }

            public bool CopyWednesday { get; set; }

            public DateTime DestinationEndDate { get; set; }

            public DateTime DestinationStartDate { get; set; }

            public List<int> Fk_Resources_ToCopy { get; set; }

            public List<int> Fk_SysUser_ToCopy { get; set; }

            public DateTime SourceDate { get; set; }

            public bool WeekMode { get; set; }
        }

        /// <summary>
        /// Both counters are plain properties with no invariant here; the code that runs a copy
        /// fills them in.
        /// </summary>
        public class CopyAvailabilityResult
        {
            public int CopyCount { get; set; }
            public int FailDuplicateCount { get; set; }
        }


        public class Manager
        {
            public string Code { get; set; }
            public string Description { get; set; }
            public int Fk_SysUser { get; set; }
            public string Name { get; set; }

            /// <summary>
            /// Returning Name means a list or combo box shows the name, and a null Name yields a
            /// null string.
            /// </summary>
            public override string ToString() { return Name; }

            public bool Checked { get; set; }
        }

        public class ManagerAvailability
        {
            public string NxID { get; set; }

            public DateTime EndDateTime { get; set; }

            public int Fk_ManagerAvailability { get; set; }

            public int Fk_SysUser { get; set; }

            public int Fk_Resource { get; set; }

            public string Note { get; set; }

            public DateTime StartDateTime { get; set; }

            /// <summary>
            /// StatusE holds the stored integer. Status reads it through _CastToEnum and writes it
            /// back with a plain cast, so the two always describe the same value; setting Status to
            /// Break stores 101.
            /// </summary>
            public int StatusE { get; set; }
            public eResourceManagerStatus Status
            {
                get { return StatusE._CastToEnum<eResourceManagerStatus>(); }
                set { StatusE = (int)value; }
            }

            public string Subject
            {
                get
                {
                    // The t specifier prints only the short time, so the dates are dropped. A
                    // Break slot from 09:00 to 09:15 gives the status description, two spaces,
                    // then the two times joined by >>.
                    return "{0}  {1:t}>>{2:t}".FormatEx(Status.GetDescription(), StartDateTime, EndDateTime);
                }
                // The empty setter discards any assigned value, so Subject is always rebuilt from
                // Status and the two times.
                set { }
            }
        }

        public class ManagerProduct
        {
            public bool Active { get; set; }
            /// <summary>
            /// A link record between a user and a product, with Active marking whether the pairing
            /// is in force.
            /// </summary>
            public int Fk_ManagerProduct { get; set; } 
            public int Fk_Product { get; set; }
            public int Fk_SysUser { get; set; }
        }

        public class Product
        {
            public string Code { get; set; }

            public string Description { get; set; }

            public int Fk_Product { get; set; }

            public string Group { get; set; }

            public string Name { get; set; }

            public int ProdTypeE { get; set; }

            public override string ToString() { return Name; }

            public bool Checked { get; set; }
        }

        public class Resource
        {

            public string Description { get; set; }

            public int Fk_Resource { get; set; }

            public string Group { get; set; }

            public string Name { get; set; }

            public int UseOrder { get; set; }

            public override string ToString() { return this.Name; }

            public bool Checked { get; set; }
        }

        public class ResourceAvailability
        {
            public string NxID { get; set; }

            public DateTime EndDateTime { get; set; }

            public int Fk_Resource { get; set; }

            public int Fk_SysUser { get; set; }

            public int Fk_ResourceAvailability { get; set; }

            public string Note { get; set; }

            public DateTime StartDateTime { get; set; }

            public int StatusE { get; set; }
            /// <summary>
            /// Same mapping as ManagerAvailability.Status, over this record's own StatusE.
            /// </summary>
            public eResourceManagerStatus Status
            {
                get { return StatusE._CastToEnum<eResourceManagerStatus>(); }
                set { StatusE = (int)value; }
            }

            public string Subject
            {
                get
                {
                    return "{0}  {1:t}>>{2:t}".FormatEx(Status.GetDescription(), StartDateTime, EndDateTime);
                }
                // Assignments are ignored here too, so Subject always reflects the current Status
                // and times.
                set { }
            }
        }

        /// <summary>
        /// A link record between a resource and a product, with its own key and an Active flag.
        /// </summary>
        public class ResourceProduct
        {
            public bool Active { get; set; }

            public int Fk_Product { get; set; }

            public int Fk_Resource { get; set; }

            public int Fk_ResourceProduct { get; set; }
        }

        /// <summary>
        /// Both availability record types store these as integers in StatusE, so changing a
        /// member's number changes how existing values are read. The values have gaps: 0 and 1,
        /// then 101 to 105, then 110 to 113.
        /// </summary>
        public enum eResourceManagerStatus
        {
            [Description("Available Online")]
            Available_online = 0,
            [Description("Available Internal")]
            Available_internal = 1,
            Break = 101,
            Training = 102,
            Reserve = 103,
            [Description("On Call")]
            On_call = 104,
            [Description("Sick Leave")]
            Sick_leave = 105,

            Maintenance = 110,
            Transit = 111,
            Cleaning = 112,

            [Description("Off/Annual Leave")]
            AnnualLeave = 113,
        }
    }
}
