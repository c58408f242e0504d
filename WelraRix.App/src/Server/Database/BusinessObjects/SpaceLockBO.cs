/*
 * Data holders for locking space: per-booking lock requests, package components, event locks, lock
 * results, a cart of both kinds, and a summary row of a stored lock. Booking keeps obsolete
 * members beside their replacements as separate auto-properties, so a value set on one is not seen
 * on the other. Every list property except the obsolete Options dictionary starts as an empty
 * list, so a newly made object can be enumerated or added to without a null check.
 */
using System;
using System.Collections.Generic;

namespace WelraRix.Server.Database.BusinessObjects
{
    public class SpaceLockBO
    {
        public class Booking
        {
            /// <summary>
            /// Lock_nxId and Lock_ID1, and likewise Departure_key and DepartureKey, are independent
            /// properties, and nothing here copies one into the other.
            /// </summary>
            [Obsolete("Use Lock_ID1")]
            public string Lock_nxId { get; set; }
            public string Lock_ID1 { get; set; }
            public string Lock_ID2 { get; set; }
            [Obsolete("Use DepartureKey")]
            public string Departure_key { get; set; }
            public string DepartureKey { get; set; }
            /// <summary>
            /// LockExpires and LockDuration are set apart from each other, and the class does not
            /// derive either one from the other.
            /// </summary>
            public DateTime LockExpires { get; set; }
            public int LockDuration { get; set; }
            [Obsolete("Space defined in Options is used")]
            public int Space { get; set; }
            /// <summary>
            /// Has no initializer, unlike OptionList, so it stays null until something assigns it.
            /// </summary>
            [Obsolete("OptionList is now used")]
            public Dictionary<string, int> Options { get; set; }
            [Obsolete("Errors is now used")]
            public string Message { get; set; }
            public List<Option> OptionList { get; set; } = new List<Option>();
            /// <summary>
            /// Starts empty, so a Booking with no errors reports Count 0 instead of null.
            /// </summary>
            public List<string> Errors { get; set; } = new List<string>();
            public string Pickup { get; set; }
            public string Dropoff { get; set; }
        }
        public class Option
        {
            public string Code { get; set; }
            public int Units { get; set; }
        }

        public class Package
        {
            public string Cart_NxID { get; set; }
            public string Item_NxID { get; set; }
            public int LockDuration { get; set; }
            public string AvailCode { get; set; }
            public int Adults { get; set; }
            public int Children { get; set; }
            /// <summary>
            /// Starts empty, and each PackageComponent in turn starts with an empty DepartureCodes
            /// list.
            /// </summary>
            public List<PackageComponent> PackageComponents { get; set; } = new List<PackageComponent>();
        }

        public class PackageComponent
        {
            public string ComponentCode { get; set; }
            public List<string> DepartureCodes { get; set; } = new List<string>();
            public string LockMsg { get; set; }
            /// <summary>
            /// LockOK and LockMsg are set separately, and the class does not tie either one to the
            /// other.
            /// </summary>
            public bool LockOK { get; set; }
        }
        public class Event
        {
            public string Lock_ID1 { get; set; }
            public string Lock_ID2 { get; set; }
            public string Event_nxId { get; set; }
            public int Space { get; set; }
            public string Voucher_nxid { get; set; }
            public string Message { get; set; }
            public int LockDuration { get; set; }
        }
        public class LockResult
        {
            public string Message { get; set; }
            public bool Alert { get; set; }
        }
        public class Cart
        {
            /// <summary>
            /// Both lists start empty, so a cart can hold bookings, event bookings, both or
            /// neither.
            /// </summary>
            public List<Booking> Bookings { get; set; } = new List<Booking>();
            public List<Event> EventBookings { get; set; } = new List<Event>();
        }
        public class Summary
        {
            public int Fk_SpaceLock { get; set; }
            /// <summary>
            /// The nullable keys and ServiceDateTime can each be absent, while Fk_SpaceLock, the
            /// place counts and the added and expiry times always hold values. PlacesGranted is set
            /// apart from PlacesRequested and can differ from it.
            /// </summary>
            public int? Fk_Resource { get; set; }
            public int? Fk_SysUser { get; set; }
            public int? Fk_Staff { get; set; }
            public int? Fk_ServiceAvail { get; set; }
            public int? Fk_Event { get; set; }
            public string LockID1 { get; set; }
            public string LockID2 { get; set; }
            public string OptionCode { get; set; }
            public string LockSource { get; set; }
            public int PlacesRequested { get; set; }
            public int PlacesGranted { get; set; }
            public DateTime AddedDateTime { get; set; }
            public DateTime ExpiresDateTime { get; set; }
            public string ServiceCode { get; set; }
            public DateTime? ServiceDateTime { get; set; }
            public string EventCode { get; set; }
            public string Resource { get; set; }
            public string UserCode { get; set; }
        }
    }
}
