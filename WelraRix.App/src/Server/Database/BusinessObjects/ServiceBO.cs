/*
 * Plain data holders for services, their bookings, dated availability, calendar days, templates
 * and logged availability changes, nested inside ServiceBO, which has no members of its own. None
 * of the classes has behaviour beyond three read-only properties, FullName, ServiceDate and
 * Caption, each computed from other properties on every read. ServiceDay and ServiceDayType carry
 * Obsolete with no message, so any code that uses them compiles with a warning.
 */
using System;

namespace WelraRix.Server.Database.BusinessObjects
{
    public class ServiceBO
    {
        public class Service
        {
            /// <summary>
            /// Builds the name and then the code in parentheses; for example Name "Ferry" and Code
            /// "FR1" give "Ferry (FR1)". Interpolation turns null into an empty string, so a
            /// missing Code gives "Ferry ()".
            /// </summary>
            public string FullName => $"{Name} ({Code})";
            public bool Checked { get; set; }
            public int Fk_Service { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public bool HasSectors { get; set; }
            public bool Active { get; set; }
        }
        public class Booking
        {
            public int Fk_Booking { get; set; }
            public int Fk_Product { get; set; }
            public int Fk_Service { get; set; }
            public string BookName { get; set; }
            public DateTime StartDateTime { get; set; }
            public string ProductName { get; set; }
        }
        public class ServiceAvail
        {
            /// <summary>
            /// ServiceID and PrimaryKey are separate settable ints, apart from Fk_ServiceAvail and
            /// Fk_Service, and nothing in this class keeps them in step.
            /// </summary>
            public int ServiceID { get; set; }

            public int PrimaryKey { get; set; }

            /// <summary>
            /// Has no setter, so it always follows ServiceDateTime with the time of day cut to
            /// midnight; a slot at 14:30 and one at 09:00 on the same day give equal ServiceDate
            /// values.
            /// </summary>
            public DateTime ServiceDate => ServiceDateTime.Date;

            public int Fk_ServiceAvail { get; set; }
            public int Fk_Service { get; set; }
            public int Fk_ServiceTemplate { get; set; }
            public DateTime ServiceDateTime { get; set; }
            /// <summary>
            /// TakenPlaces and MaxPlaces are independent ints, and the class does not enforce any
            /// relation between them.
            /// </summary>
            public int TakenPlaces { get; set; }
            public int MaxPlaces { get; set; }
            public int OnlinePolicyE { get; set; }
            public string ResGroup { get; set; }
            public string Driver { get; set; }
            public string DepartureNote { get; set; }
            public string ServiceCode { get; set; }
            /// <summary>
            /// Changed on the screen and not saved yet.
            /// </summary>
            public bool IsEdited { get; set; }
            /// <summary>
            /// Marked for deletion; the next save deletes it on the server.
            /// </summary>
            public bool IsDeleted { get; set; }
        }
        public class CalendarDay
        {
            /// <summary>
            /// The two slashes are literal text inside the interpolated string, so 3 places taken
            /// out of 10 available reads "3//10". It is rebuilt on every read from the current
            /// values.
            /// </summary>
            public string Caption { get { return $"{PlacesTaken}//{PlacesAvail}"; } }
            public DateTime Date { get; set; }
            public int PlacesAvail { get; set; }
            public int PlacesTaken { get; set; }
            public int Fk_ServiceTemplate { get; set; }
        }
        public class BookService
        {
            /// <summary>
            /// The nullable ints here can be absent, while Fk_Service, Fk_ServiceAvail and
            /// ServiceDateTime always hold a value and default to 0 or DateTime.MinValue when
            /// unset.
            /// </summary>
            public int? Fk_TourBooking { get; set; }
            public int? Fk_Product { get; set; }
            public int Fk_Service { get; set; }
            public int Fk_ServiceAvail { get; set; }
            public string ProductName { get; set; }
            public string BookName { get; set; }
            public DateTime ServiceDateTime { get; set; }
            public int? ServiceMaxPlaces { get; set; }
            public int? BookStatusE { get; set; }
            public string BookStatus { get; set; }
            public int? BookPlaces { get; set; }
            public bool IsActive { get; set; }
        }
        [Obsolete]
        public class ServiceDay
        {
            public int ServiceDayID { get; set; }
            public int ServiceID { get; set; }
            public int DayTypeID { get; set; }
            public int MaxPlaces { get; set; }
            public int ConfirmPlaces { get; set; }
            public bool AutoCreateAvail { get; set; }
            public int OnlinePolicyE { get; set; }
            public string ExclusiveProdCodes { get; set; }
            public int Duration { get; set; }
            public DateTime ServiceTime { get; set; }
            public string SubServices { get; set; }
            public string ResGroup { get; set; }
        }
        [Obsolete]
        public class ServiceDayType
        {
            public int DayTypeID { get; set; }
            public string DayTypeName { get; set; }
            public string DayTypeNote { get; set; }
            public int DisplayColourInt { get; set; }
        }

        public class Template
        {
            public int Fk_ServiceTemplate { get; set; }
            public string Name { get; set; }
            public string Note { get; set; }
            /// <summary>
            /// Nullable, so a template can hold no colour value at all, unlike DisplayColourInt on
            /// the obsolete ServiceDayType, which is never null.
            /// </summary>
            public int? Colour { get; set; }
            public bool Active { get; set; }
            /// <summary>
            /// The date the template's services are kept under.
            /// </summary>
            public DateTime ServiceDate { get; set; }
        }
        /// <summary>
        /// One change to a service's availability, as the server logged it.
        /// </summary>
        public class History
        {
            public DateTime LogDateTime { get; set; }
            public string UserCode { get; set; }
            public string ServiceCode { get; set; }
            public DateTime ServiceDateTime { get; set; }
            public int LogActionE { get; set; }
            public string Detail { get; set; }
        }
    }
}
