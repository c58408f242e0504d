/*
 * Groups the check-in data shapes as nested classes and two enums under one outer class that has
 * only an empty constructor, so callers name them as CheckinBO.Booking, CheckinBO.Person and so
 * on. The types are settable property bags with no validation. The members with logic are
 * read-only properties that build text from other properties on each read, plus one ToString
 * override. Some types hold others: a Booking carries lists of BookingDetail and BookingPersonEx,
 * and a Checkin holds a Person and a SignedAgreement. No state is shared between instances, and no
 * call order is needed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using WelraRix.Base.Extensions;

namespace WelraRix.Server.Database.BusinessObjects
{
    public class CheckinBO
    {
        public CheckinBO() { }

        /// <summary>
        /// Pairs a location with a contact and carries the int key, code and name of each, so
        /// either side can be shown or matched by key or by code from one object.
        /// </summary>
        public class ManifestLocation
        {
            public int Fk_Location { get; set; }
            public int Fk_Contact { get; set; }
            public string LocationCode { get; set; }
            public string ContactCode { get; set; }
            public string LocationName { get; set; }
            public string ContactName { get; set; }
        }

        /// <summary>
        /// Fuller form of a booking that carries its detail lines and people. Unlike
        /// BookingSummary, it has no computed caption and no person, guide or weight counts.
        /// </summary>
        public class Booking
        {
            public int Fk_TourBooking { get; set; }
            public string BookingNxID { get; set; }
            public string BookName { get; set; }
            public string ProdName { get; set; }
            public string Colour { get; set; }
            public string ProdCode { get; set; }
            /// <summary>
            /// A plain int rather than eBookStatus, so nothing restricts it to that enum's defined
            /// numbers.
            /// </summary>
            public int BookStatusE { get; set; }
            public DateTime ProdDateTime { get; set; }
            public int Pax { get; set; }
            public string Brand { get; set; }
            public string TimeZone { get; set; }
            public string Status { get; set; }
            public int CheckinCount { get; set; }
            public decimal BalanceInc { get; set; }
            /// <summary>
            /// Both lists start empty rather than null, so a new Booking can be enumerated or
            /// appended to at once. The public setters can still replace them with null.
            /// </summary>
            public List<BookingDetail> BookingDetails { get; set; } = new List<BookingDetail>();
            /// <summary>
            /// Typed as BookingPersonEx, so each entry also has the inherited Medical and
            /// PersonName properties as well as the option type fields.
            /// </summary>
            public List<BookingPersonEx> BookingPersons { get; set; } = new List<BookingPersonEx>();
        }

        /// <summary>
        /// Count-based form of a booking whose CheckinCount, TourBookPersonCount, Pax and
        /// BalanceInc feed the Summary caption.
        /// </summary>
        public class BookingSummary
        {
            public int Fk_TourBooking { get; set; }
            public int Fk_Person { get; set; }
            public int Fk_Contact_Operator { get; set; }
            public string BookingNxID { get; set; }
            public string BookName { get; set; }
            public string ProdName { get; set; }
            public string ProdCode { get; set; }
            public string CheckinQuestionsStandard { get; set; }
            public string CheckinQuestionsPerson { get; set; }
            public int BookStatusE { get; set; }
            public DateTime ProdDateTime { get; set; }
            public string Brand { get; set; }
            public string TimeZone { get; set; }
            public string Status { get; set; }
            public int CheckinCount { get; set; }
            public int Pax { get; set; }
            public string Colour { get; set; }
            public int TourBookPersonCount { get; set; }
            public int TourBookGuideCount { get; set; }
            public int PersonWeightCount { get; set; }
            public int PersonCheckinCodeCount { get; set; }
            public decimal BalanceInc { get; set; }
            /// <summary>
            /// Built on every read and never cached, so changing any of the counts or the balance
            /// changes the next result.
            /// </summary>
            public string Summary
            {
                get
                {
                    // With CheckinCount 3, TourBookPersonCount 4 and Pax 5, this gives 3|4 of 5.
                    string summary = string.Format("{0}|{1} of {2}", CheckinCount, TourBookPersonCount, Pax);
                    // A balance of exactly zero adds nothing; any other value, however small, is
                    // appended.
                    if(BalanceInc != 0)
                    {
                        // The custom format has a positive section $0 and a negative section ($0),
                        // so the amount is rounded to a whole number and a negative shows brackets
                        // instead of a minus sign: 125.6 gives $126, -40 gives ($40), and 0.3
                        // gives $0.
                        string caption = BalanceInc.ToString("$0;($0)");
                        // Two spaces separate the counts from the amount, for example 3|4 of 5
                        // $126.
                        summary += string.Format("  {0}", caption);
                    }
                    return summary;
                }
            }
        }

        /// <summary>
        /// Weight is a non-nullable int, so an unset weight reads as 0 and cannot be told apart
        /// from a real 0. Age is nullable and can be absent.
        /// </summary>
        public class BookingPerson
        {
            public int Fk_TourBookPerson { get; set; }
            public int Fk_TourBooking { get; set; }
            public int Fk_Person { get; set; }
            public int? Fk_SignedAgreement { get; set; }
            public string BookPersonRef { get; set; }
            public string ResManager { get; set; }
            public int Weight { get; set; }
            public int? Age { get; set; }
            public string OptionCode { get; set; }
            public string OptionDetail { get; set; }
            public int Places { get; set; }
            public string PhoneNumber { get; set; }
            public string EmailAddress { get; set; }
            public string Note { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string MedicalNote { get; set; }
            public string MedicalSummary { get; set; }
            public bool Alert { get; set; }
            public string CheckinCode { get; set; }
            /// <summary>
            /// Starts false on a new instance, and nothing in this class sets it.
            /// </summary>
            public bool Selected { get; set; }
            public string Medical
            {
                get
                {
                    // Delegates to StringEx._AppendNewLine with the summary first and the note
                    // second; how blank or null parts are joined is decided there.
                    return StringEx._AppendNewLine(MedicalSummary, MedicalNote);
                }
            }
            public string PersonName
            {
                get
                {
                    // Joining with a space and then trimming drops the separator when a name part
                    // is missing: Ann with a null LastName gives Ann, and two null names give an
                    // empty string.
                    return (FirstName + " " + LastName).Trim();
                }

            }
        }

        /// <summary>
        /// Wider per-person record that combines person, product and limit data. Unlike
        /// BookingPerson, Weight is nullable here, so a missing weight is null rather than 0.
        /// </summary>
        public class OnsiteCheckin
        {
            public int Fk_TourBookPerson { get; set; }
            public int Fk_TourBooking { get; set; }
            public int Fk_Person { get; set; }
            public int? Fk_SignedAgreement { get; set; }
            public int? Weight { get; set; }
            public int? Age { get; set; }
            public string CheckinCode { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string PersonIdentifier { get; set; }
            public string Gender { get; set; }
            public string MedicalNote { get; set; }
            public string MedicalSummary { get; set; }
            public string PhotoRef { get; set; }
            public string ProductName { get; set; }
            public string ProductMeta { get; set; }
            public string ProdDescription { get; set; }
            public DateTime ProductDateTime { get; set; }
            public string OperatorNote { get; set; }
            public string OptionSummary { get; set; }
            public string MarketingRegion { get; set; }
            public string AgeAt { get; set; }
            public DateTime? DateOfBirth { get; set; }
            /// <summary>
            /// All four limits default to 0 when unset, and nothing in this class compares them
            /// with Weight or Age.
            /// </summary>
            public int MinWeight { get; set; }
            public int MaxWeight { get; set; }
            public int MinAge { get; set; }
            public int MaxAge { get; set; }
            public string CheckinQuestionsStandard { get; set; }
            public string CheckinQuestionsPerson { get; set; }
        }

        /// <summary>
        /// As a subclass it can be used wherever a BookingPerson is expected, and it keeps the
        /// Medical and PersonName properties.
        /// </summary>
        public class BookingPersonEx : BookingPerson
        {
            public int OptionTypeE { get; set; }
            public string OptionType { get; set; }
        }

        /// <summary>
        /// Units and PlacesPerUnit are stored separately, and no total is computed here.
        /// </summary>
        public class BookingDetail
        {
            public int Fk_TourBookDetail { get; set; }
            public string OptionCode { get; set; }
            public string OptionName { get; set; }
            public string CertsRequired { get; set; }
            public int Units { get; set; }
            public int PlacesPerUnit { get; set; }
            public bool IsAddon { get; set; }
            public string ProdComp { get; set; }
        }

        /// <summary>
        /// Members have explicit, gapped values, so reordering them does not change their numbers.
        /// A new member needs a number that is not yet used, such as one between 16 and 20 or above
        /// 40.
        /// </summary>
        public enum eBookStatus
        {
            Default = 0,
            Unconfirmed = 5,
            Active = 10,
            CheckedIn = 15,
            Completed = 16,
            Cancelled = 20,
            Transferred = 30,
            NoService = 40
        }

        /// <summary>
        /// Values run from 0 to 3 with no gaps.
        /// </summary>
        public enum eBookingSelection
        {
            All = 0,
            Pending = 1,
            /// <summary>
            /// DescriptionAttribute gives this member the text Chk-in for code that reads the
            /// attribute. The other members carry no such attribute.
            /// </summary>
            [Description("Chk-in")]
            CheckedIn = 2,
            Manifest = 3
        }

        /// <summary>
        /// Key is a string here, unlike DocumentBO.ListItem, whose Key is an int and which
        /// overrides ToString. The two nested types are distinct and cannot be used in place of
        /// each other.
        /// </summary>
        public class ListItem
        {
            public string Key { get; set; }
            public string Value { get; set; }
            public string Data1 { get; set; }
            public string Data2 { get; set; }
            public bool Disabled { get; set; }
        }

        public class PersonCheckin
        {
            public int Fk_Person { get; set; }
            public int? Fk_SignedAgreement { get; set; }
            public string PersonNxID { get; set; }
            public string CheckinNxID { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string OptionCode { get; set; }
            /// <summary>
            /// Has no initializer, so it is null on a new PersonCheckin, unlike the list properties
            /// elsewhere in this class.
            /// </summary>
            public List<string> AgreementContexts { get; set; }
        }

        /// <summary>
        /// Weight and DateOfBirth are nullable, so an absent value can be told apart from 0 or a
        /// default date.
        /// </summary>
        public class Person
        {
            public int Fk_Person { get; set; }
            public string NxID { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string PhoneMobile { get; set; }
            public string EmailAddress { get; set; }
            public string MedicalNote { get; set; }
            public string MedicalSummary { get; set; }
            public int? Weight { get; set; }
            public string Gender { get; set; }
            public int EmailStatusE { get; set; }
            public DateTime? DateOfBirth { get; set; }
            public string PhysicalAddress { get; set; }
            public string MarketingRegion { get; set; }
            public string AgeAt { get; set; }
            public string ExtraInfo { get; set; }
            public string FullName
            {
                get
                {
                    // Uses the same join-and-trim rule as BookingPerson.PersonName, so a missing
                    // name part leaves no leading or trailing space.
                    return (FirstName + " " + LastName).Trim();
                }

            }
        }

        /// <summary>
        /// The list starts empty, and nothing here fills it from eBookingSelection.
        /// </summary>
        public class Enumerations
        {
            public List<ListItem> BookingSelection { get; set; } = new List<ListItem>();
        }

        public class Contact
        {
            public int Fk_Contact { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public string Brand { get; set; }
        }

        /// <summary>
        /// BookStatusE and BookStatus are separate fields, so this class does not keep the number
        /// and the text in step.
        /// </summary>
        public class Search
        {
            public int Fk_TourBooking { get; set; }
            public int Fk_Product { get; set; }
            public int Fk_Person { get; set; }
            public string Booking_NxID { get; set; }
            public string BookName { get; set; }
            public int BookStatusE { get; set; }
            public string BookStatus { get; set; }
            public DateTime ProdDateTime { get; set; }
            public string ProductName { get; set; }
            public int Pax { get; set; }
            public int SignedPax { get; set; }
        }

        public class Checkin
        {
            public int Fk_Checkin { get; set; }
            public int Fk_TourBooking { get; set; }
            public string CheckinNxID { get; set; }
            public Person Person { get; set; }
            /// <summary>
            /// The property is named Agreement but typed SignedAgreement, not the nested Agreement
            /// class. SignedAgreement itself also has a string property called Agreement.
            /// </summary>
            public SignedAgreement Agreement { get; set; }
            public string OptionCode { get; set; }
            /// <summary>
            /// Starts empty and holds CheckinBO.ListItem entries with string keys.
            /// </summary>
            public List<ListItem> PersonDetails { get; set; } = new List<ListItem>();
        }

        /// <summary>
        /// Lighter form of a signed agreement without the agreement text or signature. It uses
        /// DateAdded where SignedAgreement uses DateTimeAdded.
        /// </summary>
        public class Agreement
        {
            public int Fk_SignedAgreement { get; set; }
            public int Fk_Person { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string Context { get; set; }
            public string EmailAddress { get; set; }
            public int Page { get; set; }
            public DateTime DateAdded { get; set; }

            public override string ToString()
            {
                // DateAdded is formatted with the current culture's default date and time pattern.
                // A null Context becomes empty text, so the result then ends in a space.
                return string.Format("{0} {1}", DateAdded, Context);
            }
        }

        public class SignedAgreement
        {
            public int Fk_SignedAgreement { get; set; }
            public int Fk_Person { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string Context { get; set; }
            public string Agreement { get; set; }
            public string Signature { get; set; }
            public string EmailAddress { get; set; }
            public int Page { get; set; }
            public string PersonDetails { get; set; }
            public DateTime DateTimeAdded { get; set; }
        }

        /// <summary>
        /// All three lists start empty, so a new instance can be enumerated without null checks.
        /// </summary>
        public class CheckinMeta
        {
            public List<ListItem> DiscoveryList { get; set; } = new List<ListItem>();
            public List<ListItem> MarketingRegions { get; set; } = new List<ListItem>();
            public List<ListItem> PresonDetailList { get; set; } = new List<ListItem>();
        }

        /// <summary>
        /// UserValidated is a plain settable flag that defaults to false; nothing in this class
        /// sets it from UserCode or Password.
        /// </summary>
        public class EventCheckin
        {
            public string EventNxID { get; set; }
            public string UserCode { get; set; }
            public string Password { get; set; }
            public string ScanData { get; set; }
            public bool UserValidated { get; set; }
        }

        public class AdmissionScan
        {
            public string ScanData { get; set; }
            public string DeviceName { get; set; }
        }

        /// <summary>
        /// DateTime is non-nullable and reads as DateTime.MinValue if unset, while CloseDatetime
        /// can be null.
        /// </summary>
        public class Event
        {
            public string NxID { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public DateTime DateTime { get; set; }
            public string LatLong { get; set; }
            public int SpaceAvail { get; set; }
            public DateTime? CloseDatetime { get; set; }
        }

        /// <summary>
        /// A null CheckinDateTime marks a person with no check-in time, as opposed to one that has
        /// it.
        /// </summary>
        public class EventPerson
        {
            public int Fk_PosTransItem { get; set; }
            public int Fk_PosTransaction { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string Email { get; set; }
            public string Phone { get; set; }
            public DateTime SaleDateTime { get; set; }
            public DateTime? CheckinDateTime { get; set; }
            public string CheckinDetails { get; set; }
            public string ItemDesc { get; set; }
        }

        /// <summary>
        /// ProductDateTime is non-nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public class Guest
        {
            public int Fk_TourBooking { get; set; }
            public string NxID { get; set; }
            public string FirstName { get; set; }
            public string BookName { get; set; }
            public string DepartureKey { get; set; }
            public DateTime ProductDateTime { get; set; }
            public string GuideName { get; set; }
            public int Pax { get; set; }
            public string MarketingRegion { get; set; }
            public string ProdCode { get; set; }
            public string ProdName { get; set; }
            public string VoucherRef { get; set; }
            public string Note { get; set; }
            public string DepartureNote { get; set; }
            public string Resource { get; set; }
        }
    }
}
