using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.ComponentModel;

namespace WelraRix.Server.Database
{
    /// <summary>
    /// In eDisplay, Never is 0 and Always is 9. No members are defined for 1 to 8.
    /// </summary>
    public class PackageComponent
    {
        /// <summary>
        /// An enum defining how group 0 is shown in online implementations
        /// </summary>
        public enum eDisplay
        {
            /// <summary>Do not show this component</summary>
            Never = 0,
            // default is always show this component
            Always = 9
        }

        // The search filter to aggregate primary package components.
        public static List<int> GroupE_Primary
        {
            // Holds Primary plus the first member of each group, G1_1 to G9_1. A new list is built
            // on each read, so callers may modify it.
            get
            {
                return new List<int>
                {
                    (int)PackageComponent.eGroup.Primary,
                    (int)PackageComponent.eGroup.G1_1,
                    (int)PackageComponent.eGroup.G2_1,
                    (int)PackageComponent.eGroup.G3_1,
                    (int)PackageComponent.eGroup.G4_1,
                    (int)PackageComponent.eGroup.G5_1,
                    (int)PackageComponent.eGroup.G6_1,
                    (int)PackageComponent.eGroup.G7_1,
                    (int)PackageComponent.eGroup.G8_1,
                    (int)PackageComponent.eGroup.G9_1,
                };
            }
        }

        /// <summary>
        /// Primary key enum of each group row
        /// </summary>
        public enum eGroup
        {
            /// <summary>This group is for primary items that are not merged</summary>
            [Description("Primary")]
            Primary = 0,

            /// <summary>
            /// Each value is the group number × 1000 plus the position, where 1 is primary, 2 is
            /// secondary and 3 is tertiary. For example, G4_2 = 4 × 1000 + 2 = 4002. Value / 1000
            /// gives the group and value % 1000 gives the position, and Primary (0) gives group 0.
            /// </summary>
            [Description("Group 1 primary")]
            G1_1 = 1001,
            [Description("Group 1 secondary")]
            G1_2 = 1002,
            [Description("Group 1 tertiary")]
            G1_3 = 1003,

            [Description("Group 2 primary")]
            G2_1 = 2001,
            [Description("Group 2 secondary")]
            G2_2 = 2002,
            [Description("Group 2 tertiary")]
            G2_3 = 2003,

            [Description("Group 3 primary")]
            G3_1 = 3001,
            [Description("Group 3 secondary")]
            G3_2 = 3002,
            [Description("Group 3 tertiary")]
            G3_3 = 3003,

            [Description("Group 4 primary")]
            G4_1 = 4001,
            [Description("Group 4 secondary")]
            G4_2 = 4002,
            [Description("Group 4 tertiary")]
            G4_3 = 4003,

            [Description("Group 5 primary")]
            G5_1 = 5001,
            [Description("Group 5 secondary")]
            G5_2 = 5002,
            [Description("Group 5 tertiary")]
            G5_3 = 5003,

            [Description("Group 6 primary")]
            G6_1 = 6001,
            [Description("Group 6 secondary")]
            G6_2 = 6002,
            [Description("Group 6 tertiary")]
            G6_3 = 6003,

            [Description("Group 7 primary")]
            G7_1 = 7001,
            [Description("Group 7 secondary")]
            G7_2 = 7002,
            [Description("Group 7 tertiary")]
            G7_3 = 7003,

            [Description("Group 8 primary")]
            G8_1 = 8001,
            [Description("Group 8 secondary")]
            G8_2 = 8002,
            [Description("Group 8 tertiary")]
            G8_3 = 8003,

            [Description("Group 9 primary")]
            G9_1 = 9001,
            [Description("Group 9 secondary")]
            G9_2 = 9002,
            [Description("Group 9 tertiary")]
            G9_3 = 9003,
        }

        /// <summary>
        /// Identifies an instance of a timeslot's times to get, e.g. for DB selects
        /// </summary>
        public enum eTimeSelect
        {
            /// <summary>The earliest time in the timeslot</summary>
            Earliest = 0,
            /// <summary>The mid-day time (data is populated by triggers)</summary>
            Middle = 1,
            /// <summary>The latest time in the timeslot</summary>
            Latest = 2
        }
    }
}
