/*
 * Data-transfer shapes for people, their details, questions and memberships, plus login, search,
 * history and patch results, all as nested classes of PersonBO. Most of them derive from Error, so
 * a record or a result can carry an error number and message next to its data. Person extends
 * PersonMin, and Person and Search compute FullName and Age on each read instead of storing them.
 * Dataset and MetaData group flat lists whose rows refer to each other only by integer keys, never
 * by object references.
 */
using System;
using System.Collections.Generic;
using WelraRix.Base.Extensions;

namespace WelraRix.Server.Database.BusinessObjects
{
    public class PersonBO
    {
        public const string PersonDetailPrefix = "PersonDetail.";

        public PersonBO() { }
        //Base Classes
        public class Error
        {
            /// <summary>
            /// Every class declared with ": PersonBO.Error" inherits these two members, and Person
            /// inherits them through PersonMin; Customer, History, BookingCheckin, PatchData,
            /// ListItem, Dataset and MetaData do not.
            /// </summary>
            public int _ErrNum { get; set; }
            public string _Message { get; set; }
        }
        public class PersonMin : PersonBO.Error
        {
            public int Fk_Person { get; set; }
            public string NxID { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string Gender { get; set; }
            public string Email { get; set; }
            public string PhoneMobile { get; set; }
            public string Identifier { get; set; }
            public int EmailStatusE { get; set; }
            /// <summary>
            /// RoleE is a plain int; eRole below defines only 0 and 1, and nothing here limits
            /// RoleE to those values.
            /// </summary>
            public int RoleE { get; set; }
        }

        public class Person : PersonMin
        {
            public DateTime? DateOfBirth { get; set; }
            public int? Weight { get; set; }
            public string ValidationCode { get; set; }
            public decimal Balance { get; set; }
            public bool Active { get; set; }
            public string Memberships { get; set; }
            public string PhysicalAddress { get; set; }
            public string PhotoRef { get; set; }
            public DateTime DateTimeAdded { get; set; }
            public DateTime DateTimeLastEdit { get; set; }
            public string FullEmail { get; set; }
            public string PrivateNote { get; set; }
            public string MarketingRegion { get; set; }
            public string MedicalSummary { get; set; }
            public string MedicalNote { get; set; }
            public string PromoCodes { get; set; }
            /// <summary>
            /// This list has no initializer, so it stays null until assigned, unlike the lists in
            /// Dataset.
            /// </summary>
            public List<PersonDetail> PersonDetails { get; set; }
            //Readonly
            public string FullName { get { return string.Format("{0} {1}", this.FirstName, this.LastName).Trim(); } }
            public int? Age
            {
                get
                {
                    // The local copy is read once, then tested for null and unwrapped.
                    var birthdate = this.DateOfBirth;
                    if (birthdate == null)
                        return null;
                    // Null when no birth date is known; otherwise delegates to the Age extension
                    // from WelraRix.Base.Extensions.
                    return birthdate.GetValueOrDefault().Age();
                }
            }
        }
        public class PersonEx
        {
        }
        /// <summary>
        /// This class has both the inherited _Message and its own Message, which are separate
        /// properties.
        /// </summary>
        public class LoginResult : PersonBO.Error
        {
            public int Fk_Person { get; set; }
            public string NxID { get; set; }
            public string Message { get; set; } //shared with WS return of error message for invalid arguments
            public string LoginHash { get; set; }
            public string FullName { get; set; }
            public bool IsValid { get; set; }
            public int SameEmailCount { get; set; }
            public string EmailAddress { get; set; }
            public int MembershipOwnerCount { get; set; }
            public int MembershipBeneficiaryCount { get; set; }
        }
        public class Search : PersonBO.Error
        {
            public int Fk_Person { get; set; }
            public string NxID { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string Memberships { get; set; }
            public string PhoneNumber { get; set; }
            public string EmailAddress { get; set; }
            /// <summary>
            /// Trim runs after joining, so a missing half leaves no stray space: FirstName "Ann"
            /// with a null LastName gives "Ann " and then "Ann", and both null give an empty
            /// string.
            /// </summary>
            public string FullName { get { return string.Format("{0} {1}", this.FirstName, this.LastName).Trim(); } }
            public string MarketingRegion { get; set; }
            public string Note { get; set; }
            public decimal Balance { get; set; }
            public string Identifier { get; set; }
            
            /// <summary>
            /// The "Email:" and "Phone:" labels are literal text, so they appear whatever the
            /// values are, and Trim touches only the start and end of the whole result.
            /// </summary>
            public override string ToString()
            {
                return StringEx.FormatEx("{0} {1}   Email:{2}  Phone:{3}"
                    , this.FirstName
                    , this.LastName
                    , this.EmailAddress
                    , this.PhoneNumber
                    ).Trim();
            }
        }


        //Detail or child tables
        public class PersonDetail : PersonBO.Error
        {
            public int Fk_PersonDetail { get; set; }
            public int Fk_Person { get; set; }
            public string Code { get; set; }
            public string Value { get; set; }
            public bool Alert { get; set; }
        }
        /// <summary>
        /// ListOrder is nullable here, so an unordered question is told apart from order 0.
        /// </summary>
        public class PersonQuestion : PersonBO.Error
        {
            public int Fk_PersonQuestion { get; set; }
            public string Code { get; set; }
            public string Caption { get; set; }
            public string Question { get; set; }
            public int? ListOrder { get; set; }
            public string Grouping { get; set; }
            public string Filter { get; set; }
            public string AlertRule { get; set; }
            public string Hint { get; set; }
            public string Answers { get; set; }
            public bool Active { get; set; }
        }
        public class PersonMembership : PersonBO.Error
        {
            public int Fk_PersonMembership { get; set; }
            public string NxID { get; set; }
            public int StatusE { get; set; } //Transfer
            public int Fk_Membership { get; set; }
            public int Fk_Person { get; set; }
            /// <summary>
            /// StartDate and EndDate may be null, while CreatedDateTime is not nullable and holds
            /// DateTime.MinValue when never set.
            /// </summary>
            public DateTime? StartDate { get; set; }
            public DateTime? EndDate { get; set; }
            public string CardRef { get; set; }
            public DateTime CreatedDateTime { get; set; }
            public bool Validated { get; set; }
        }
        /// <summary>
        /// Joins a person to a membership through Fk_PersonMembership and Fk_Person, with its own
        /// CardRef and an IsChild flag for that link.
        /// </summary>
        public class PersonMembershipPerson : PersonBO.Error
        {
            public int Fk_PersonMembershipPerson { get; set; }
            public int Fk_PersonMembership { get; set; }
            public int Fk_Person { get; set; }
            public string CardRef { get; set; }
            public int StatusE { get; set; }   //Transfer
            public bool IsChild { get; set; }
        }


        public class Customer
        {
            public int Fk_Customer { get; set; }
            public string GkCustomerCode { get; set; }
            public string NxID { get; set; }
            /// <summary>
            /// This nested Person is a reference with no initializer, so it is null until assigned.
            /// </summary>
            public Person Person { get; set; }
            public bool HasAlerts { get; set; } //From Person Detail
        }

        /// <summary>
        /// A new Dataset of Persons, Member Memberships and Child Memberships
        /// </summary>
        public class Dataset
        {
            /// <summary>
            /// All four lists start empty, so rows can be added without a null check, and their
            /// links run through the Fk_ integer fields.
            /// </summary>
            public List<Person> Persons { get; set; } = new List<Person>();
            public List<PersonMembership> PersonMemberships { get; set; } = new List<PersonMembership>();
            public List<PersonMembershipPerson> PersonMembershipPersons { get; set; } = new List<PersonMembershipPerson>();
            public List<PersonDetail> PersonDetails { get; set; } = new List<PersonDetail>();
        }
        
        public class History
        {
            public string Area { get; set; }
            public DateTime DateTime { get; set; }
            public string Description { get; set; }
            public string Reference { get; set; }
            public string Note { get; set; }
            public int Fk_Checkin { get; set; }
            public int Fk_Itinerary { get; set; }
            public int Fk_TourBooking { get; set; }
            public int Fk_PosTransaction { get; set; }
            /// <summary>
            /// Time returns the same value as DateTime, under a second name.
            /// </summary>
            public DateTime Time { get { return this.DateTime; } }
            /// <summary>
            /// Joins with two spaces and no Trim: Reference "B12" and Description "Tour" give "B12
            /// Tour", and a null Reference gives "  Tour".
            /// </summary>
            public string FullDescription { get { return string.Format("{0}  {1}", this.Reference, this.Description); } }
        }

        public class BookingCheckin
        {
            public int Fk_TourBooking { get; set; }
            public int Fk_TourBookPerson { get; set; }
            public int Fk_Product { get; set; }
            public DateTime ProdDateTime { get; set; }
            public string BookName { get; set; }
            public string BookingSummary { get; set; }
            public string CheckinCode { get; set; }
        }

        /// <summary>
        /// One field change on one row, which TableName together with PrimaryKey and NxID
        /// identifies, with the old and new values as strings.
        /// </summary>
        public class PatchData
        {
            public string TableName { get; set; }
            public int PrimaryKey { get; set; }
            public string NxID { get; set; }
            public string FieldName { get; set; }
            public string OldValue { get; set; }
            public string NewValue { get; set; }
        }

        public enum eRole
        {
            Customer = 0,
            Associate = 1
        }
        public class MetaData
        {
            /// <summary>
            /// Both lists start empty and use PersonBO.ListItem, not the ListItem classes nested in
            /// the other BO classes.
            /// </summary>
            public List<PersonBO.ListItem> MarketingRegions { get; set; } = new List<PersonBO.ListItem>();
            public List<PersonBO.ListItem> MarketingSources { get; set; } = new List<PersonBO.ListItem>();
        }

        /// <summary>
        /// Carries both a string Code and an int ID, and both a Name and a Description, so one
        /// shape can hold lists keyed either way.
        /// </summary>
        public class ListItem
        {
            public string Code { get; set; }
            public string Description { get; set; }
            public int ID { get; set; }
            public string Name { get; set; }
        }
    }
}
