/*
 * Shapes for splitting a tour booking. SplitByPerson names the booking persons to move and the
 * option units; SplitByOption names one person and their details with the option units. Option
 * pairs an option code with a unit count. SplitBooking is marked obsolete.
 */
using System;
using System.Collections.Generic;

namespace WelraRix.Server.Database.BusinessObjects
{
    public class ReservationBO
    {
        public class SplitByPerson
        {
            public int Fk_TourBooking { get; set; }
            /// <summary>
            /// Both lists start empty, never null.
            /// </summary>
            public List<int> Fk_TourBookPersons { get; set; } = new List<int>();
            public List<Option> Options { get; set; } = new List<Option>();
        }

        public class SplitByOption
        {
            public int Fk_TourBooking { get; set; }
            public int Fk_Person { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string EmailAddress { get; set; }
            public string UserCode { get; set; }
            public List<Option> Options { get; set; } = new List<Option>();
        }

        public class Option
        {
            public string Code { get; set; }
            public int Units { get; set; }
        }

        /// <summary>
        /// Options here is a dictionary from option code to units, where SplitByPerson uses a list
        /// of Option objects holding the same two values. Fk_TourBookPersons has no initialiser
        /// here, so it is null until assigned.
        /// </summary>
        [Obsolete("Use SplitByPerson. Server deserilised by SplitByPerson since identical")]
        public class SplitBooking
        {
            public int Fk_TourBooking { get; set; }
            public List<int> Fk_TourBookPersons { get; set; }
            public Dictionary<string, int> Options { get; set; } = new Dictionary<string, int>();
        }
    }
}
