/*
 * Data shapes for memberships. Membership defines an offer, PersonMembership ties one person to
 * it, and PersonMembershipPerson records each person covered; the Ex variants add fields joined
 * from related rows. Dataset bundles four of these lists, and a Search row nests SearchChild
 * entries. Many of the types derive from Error, so a result carries _ErrNum and _Message beside
 * its data. Age, FullName, ChildFullName and Summary build text from stored fields on each read
 * and keep no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelraRix.Base.Extensions;

namespace WelraRix.Server.Database.BusinessObjects
{
    public class MembershipBO
    {
		/// <summary>
		/// Shared base for the membership results; it has no HasError like the locker Error, so
		/// callers inspect _ErrNum or _Message directly.
		/// </summary>
		public class Error
        {
			public int _ErrNum { get; set; } = 0;
			public string _Message { get; set; }

		}

		/// <summary>
		/// Definition of one membership offer. Adults, Children and ChildAge default to zero, and
		/// StartDate and EndDate are nullable, so either end of the range may be unset.
		/// </summary>
		public class Membership:Error
        {
			public int Fk_Membership { get; set; } = 0;
			public string Code { get; set; }
			public string Name { get; set; }
			public int BehaviourE { get; set; } = 0;
			public int GroupTypeE { get; set; } = 0;
			public string LifeSpan { get; set; }
			public string PromoCodes { get; set; }
			public int Adults { get; set; } = 0;
			public int Children { get; set; } = 0;
			public int ChildAge { get; set; } = 0;
			public bool AutoValidate { get; set; } = false;
			public string Questions_Owner { get; set; }
			public string Questions_Beneficiary { get; set; }
			public DateTime? StartDate { get; set; }
			public DateTime? EndDate { get; set; }
			/// <summary>
			/// The nullable keys here tell "not set" apart from a zero key.
			/// </summary>
			public int? DiscountPLU { get; set; }
			public int? Fk_EmailTemplate_Reminder { get; set; }
			public int? Fk_EmailTemplate_Registration { get; set; }
			public int? Fk_EmailTemplate_Invite { get; set; }
			public string Description { get; set; }
			public bool Active { get; set; } = false;
		}

		/// <summary>
		/// One person's holding of a membership, linked by Fk_Membership and Fk_Person; Validated
		/// starts false.
		/// </summary>
		public class PersonMembership:Error
		{
			public int Fk_PersonMembership { get; set; } = 0;
			public string NxID { get; set; }
			public int StatusE { get; set; } = 0;
			public int Fk_Membership { get; set; } = 0;
			public int Fk_Person { get; set; } = 0;
			public DateTime? StartDate { get; set; }
			public DateTime? EndDate { get; set; }
			public string CardRef { get; set; }
			/// <summary>
			/// Non-nullable, so until it is set it reads as DateTime.MinValue.
			/// </summary>
			public DateTime CreatedDateTime { get; set; }
			public bool Validated { get; set; } = false;
		}

		/// <summary>
		/// PersonMembership extended with contact, group and display fields taken from related
		/// rows; Image starts null, so callers check it before use.
		/// </summary>
		public class PersonMembershipEx:PersonMembership
		{
			public string EmailAddress { get; set; }
			public string PhoneMobile { get; set; }
			public string PhotoRef { get; set; }
			public string PromoCodes { get; set; }
			public int PLUcodeDiscount { get; set; } = 0;
			public int GroupTypeE { get; set; } = 0;
			public string FullName { get; set; }
			public int BehaviourE { get; set; } = 0;
			public int Pax { get; set; } = 0;
			/// <summary>
			/// DiscountPLU may be null, while PLUcodeDiscount is an int that defaults to zero; they
			/// are separate properties and nothing here keeps them in step.
			/// </summary>
			public int? DiscountPLU { get; set; }
			public string MembershipName { get; set; }
			public string Status { get; set; }
			public bool Selected { get; set; } = false;
			public System.Drawing.Image Image { get; set; } = null;


		}
		/// <summary>
		/// Declared ahead of its base PersonMembershipPerson, which C# allows; it adds membership
		/// and display fields to a covered-person row.
		/// </summary>
		public class PersonMembershipPersonEx:PersonMembershipPerson
		{
			public int Fk_Membership { get; set; } = 0;
			public string EmailAddress { get; set; }
			public string PhotoRef { get; set; }
			public string PromoCodes { get; set; }
			public int PLUcodeDiscount { get; set; } = 0;
			public string CardRef { get; set; }
			public int GroupTypeE { get; set; } = 0;
			public string FullName { get; set; }
			public int BehaviourE { get; set; } = 0;
			public int Pax { get; set; } = 0;
		}



		/// <summary>
		/// One person covered by a PersonMembership; StatusE starts at zero and IsChild at false.
		/// </summary>
		public class PersonMembershipPerson:Error
		{
			public int Fk_PersonMembershipPerson { get; set; } = 0;
			public int Fk_PersonMembership { get; set; } = 0;
			public int Fk_Person { get; set; } = 0;
			public string CardRef { get; set; }
			public int StatusE { get; set; } = 0;
			public bool IsChild { get; set; } = false;
		}

		/// <summary>
		/// All four lists start empty rather than null, so a result with no rows can be enumerated
		/// directly. The lists relate through their Fk_ keys, not through object references.
		/// </summary>
		public class Dataset
		{
			public List<PersonMembershipPerson> PersonMembershipPersons { get; set; } = new List<PersonMembershipPerson>();
			public List<PersonMembership> PersonMemberships { get; set; } = new List<PersonMembership>();
			public List<Membership> Memberships { get; set; } = new List<Membership>();
			public List<Person> Persons { get; set; } = new List<Person>();
		}

		public class Person:Error
		{
			public int Fk_Person { get; set; } = 0;
			public string NxID { get; set; }
			public string FirstName { get; set; }
			public string LastName { get; set; }
			public string Gender { get; set; }
			public string Email { get; set; }

			// 01OCT21 leave this in moving forward - in case other people use these + no current uses for same
			public string FullEmail { get; set; }
			public string PrivateNote { get; set; }
			public string PhoneMobile { get; set; }
			public DateTime? DateOfBirth { get; set; }
			public int EmailStatusE { get; set; } = 0;
			public int? Weight { get; set; }
			public string ValidationCode { get; set; }
			public int PersonTypeE { get; set; } = 0;
			public decimal Balance { get; set; } = 0;
			public bool Active { get; set; } = false;
			public string Memberships { get; set; }
			public string Identifier { get; set; }
			public string PhysicalAddress { get; set; }
			public string PhotoRef { get; set; }
			/// <summary>
			/// Non-nullable like CreatedDateTime, so an unset value reads as DateTime.MinValue.
			/// </summary>
			public DateTime DateTimeAdded { get; set; }
			public DateTime DateTimeLastEdit { get; set; }
			/// <summary>
			/// Null when DateOfBirth is unknown; otherwise the Age extension computes it from the
			/// stored date on each read.
			/// </summary>
			public int? Age
			{
				get
				{
					if (DateOfBirth == null)
					{
						return null;
					}
					else
					{
						return ((DateTime)DateOfBirth).Age();
					}
					
				}
			}

			/// <summary>
			/// Builds on FullName and Age: FullName "Ann Lee" with Age 7 gives "Ann Lee (7 years)".
			/// </summary>
			public string ChildFullName
			{
				get
				{
					return String.Format("{0} ({1} years)",FullName,Age).Trim();
				}
			}

			/// <summary>
			/// Trim drops the joining space when a part is missing, so FirstName "Ann" alone gives
			/// "Ann".
			/// </summary>
			public string FullName
			{
				get
				{
					return String.Format("{0} {1}", FirstName, LastName).Trim();
				}
			}
		}

		/// <summary>
		/// A retail item flattened together with the fields of a linked membership under
		/// Membership_ prefixes; an Fk_Membership of zero means no membership key was filled.
		/// </summary>
		public class RetailItem
		{
			public string Description { get; set; }
			public int Fk_Membership { get; set; } = 0;
			public int Fk_RetailItem { get; set; } = 0;
			public string Name { get; set; }
			public int PluCode { get; set; } = 0;
			public int ListOrder { get; set; } = 0;
			public string Membership_Code { get; set; }
			public string Membership_Name { get; set; }
			public int Membership_BehaviourE { get; set; } = 0;
			public int Membership_GroupTypeE { get; set; } = 0;
			public string Membership_LifeSpan { get; set; }
			public string Membership_PromoCodes { get; set; }
			public int Membership_Adults { get; set; } = 0;
			public int Membership_Children { get; set; } = 0;
			public int Membership_ChildAge { get; set; } = 0;

			public string Membership_Description { get; set; }


		}

		/// <summary>
		/// One card-holder view combining person, membership and holding fields. It keeps separate
		/// status codes for the holding and for the covered person, beside StatusE and its text in
		/// Status.
		/// </summary>
		public class PersonCard:Error
		{
			public int BehaviourE { get; set; } = 0;
			public string EmailAddress { get; set; }
			public DateTime? EndDate { get; set; } = null;
			public int Fk_Membership { get; set; } = 0;
			public int Fk_Person { get; set; } = 0;
			public int Fk_PersonMembership { get; set; } = 0;
			public int Fk_PersonMembershipPerson { get; set; } = 0;
			public string FirstName { get; set; }
			public string LastName { get; set; }
			public int GroupTypeE { get; set; } = 0;
			public string PrivateNote { get; set; }
			public DateTime? StartDate { get; set; } = null;
			public string PhotoRef { get; set; }
			public string PromoCodes { get; set; }
			public int? DiscountPLU { get; set; }
			public string CardRef { get; set; }
			public int Pax { get; set; } = 0;
			public int StatusE { get; set; } = 0;
			public string Status { get; set; }
			public string GroupType { get; set; }
			public string Behaviour { get; set; }
			public string MembershipName { get; set; }
			public string PhoneMobile { get; set; }
			public DateTime? DateOfBirth { get; set; } = null;
			/// <summary>
			/// The same trimmed join as Person.FullName, with no age part.
			/// </summary>
			public string FullName
			{
				get
				{
					return String.Format("{0} {1}", FirstName, LastName).Trim();
				}
			}
			public int PersonMembership_StatusE { get; set; } = 0;
			public int PersonMembershipPerson_StatusE { get; set; } = 0;
			public int CardHolderE { get; set; } = 0;
			public bool Selected { get; set; } = false;
			public System.Drawing.Image Image { get; set; } = null;
		}

		/// <summary>
		/// A search row for one holding. Children defaults to null, not to an empty list, so
		/// callers must check it before enumerating.
		/// </summary>
		public class Search:Error
		{
			public int BehaviourE { get; set; } = 0;
			public DateTime? CreatedDateTime { get; set; } = null;
			public string EmailAddress { get; set; }
			public DateTime? EndDate { get; set; } = null;
			public int Fk_Membership { get; set; } = 0;
			public int Fk_Person { get; set; } = 0;
			public int Fk_PersonMembership { get; set; } = 0;
			public int Fk_PersonMembershipPerson { get; set; } = 0;
			public int GroupTypeE { get; set; } = 0;
			/// <summary>
			/// A read-only alias; the only way to change it is to set PersonFullName.
			/// </summary>
			public string FullName
			{
				get
				{
					return PersonFullName;
				}
			}
			public string PersonFullName { get; set; }
			public string PrivateNote { get; set; }
			public DateTime? StartDate { get; set; } = null;
			public string PhotoRef { get; set; }
			public string PromoCodes { get; set; }
			public int? DiscountPLU { get; set; } = null;
			public string CardRef { get; set; }
			public int Pax { get; set; } = 0;
			public bool Validated { get; set; } = false;
			public int StatusE { get; set; } = 0;
			public string Status { get; set; }
			public string GroupType { get; set; }
			public string Behaviour { get; set; }
			public string MembershipName { get; set; }
			public string PhoneMobile { get; set; }
			public DateTime? DateOfBirth { get; set; } = null;
			public List<SearchChild> Children { get; set; } = null;
			public bool Selected { get; set; } = false;
			public System.Drawing.Image Image { get; set; } = null;
		}

		/// <summary>
		/// One covered person listed under a Search row.
		/// </summary>
		public class SearchChild
        {
			public string EmailAddress { get; set; }
			public int Fk_Person { get; set; } = 0;
			public int Fk_PersonMembership { get; set; } = 0;
			public int Fk_PersonMembershipPerson { get; set; } = 0;
			public string PersonFullName { get; set; }
			public int StatusE { get; set; } = 0;
			public string Status { get; set; }
			public string CardRef { get; set; }
			public bool IsChild { get; set; } = false;
			public DateTime? DateOfBirth { get; set; } = null;
			/// <summary>
			/// Same rule as Person.Age: null without DateOfBirth, otherwise computed by the Age
			/// extension.
			/// </summary>
			public int? Age
			{
				get
				{
					if (DateOfBirth == null)
					{
						return null;
					}
					else
					{
						return ((DateTime)DateOfBirth).Age();
					}

				}
			}
			/// <summary>
			/// Builds a short label from three optional parts: an age part for a child, a card part
			/// when CardRef has a value, and the Status text when StatusE is below 1. IsChild with
			/// Age 9, CardRef "C12", StatusE 0 and Status "S" gives "Child 9 years Card=C12 - S"; a
			/// non-child with no card and StatusE 1 gives an empty string.
			/// </summary>
			public string Summary
			{
				get
				{

					string Summary = "";
					if (IsChild)
					{
						Summary = String.Format("Child {0} years", Age);
					}
					if (CardRef.HasValue())
					{
						// Append joins with the given separator; on an empty start string it gives
						// the appended text alone.
						Summary = StringEx.Append(Summary, " ", String.Format("Card={0}", CardRef));
					}
					// Status text is added only for codes of zero or below; higher codes leave it
					// out.
					if (StatusE < 1)
					{
						Summary = StringEx.Append(Summary, " - ", Status);
					}
					return Summary;
				}
			}

		}

		/// <summary>
		/// Keys, login hash and password flag for one holding, with the nested Membership and
		/// Person; those two have no initializer and stay null until assigned.
		/// </summary>
		public class MembershipValidation:Error
        {
			public int Fk_PersonMembership { get; set; }
			public int Fk_PersonMembershipPerson { get; set; }
			public string LoginHash { get; set; }
			public bool HasPassword { get; set; }
			public Membership Membership { get; set; }
			public Person Person { get; set; }
		}

		/// <summary>
		/// The details needed to add one person to an existing PersonMembership; DateOfBirth is
		/// nullable, so it can be left unset.
		/// </summary>
		public class MembershipInvite
        {
			public int Fk_PersonMembership { get; set; }
			public string EmailAddress { get; set; }
			public string FirstName { get; set; }
			public string LastName { get; set; }
			public bool IsChild { get; set; }
			public DateTime? DateOfBirth { get; set; }
			public string PhoneMobile { get; set; }
		}

		/// <summary>
		/// An option entry whose Key is an int, unlike ItineraryBO.ListItem whose Key is a string;
		/// Active defaults to false.
		/// </summary>
		public class ListItem
		{
			public bool Active { get; set; } = false;
			public string Data1 { get; set; }
			public string Data2 { get; set; }
			public int Key { get; set; }
			public string Value { get; set; }
		}

		/// <summary>
		/// Four option lists, each starting empty rather than null.
		/// </summary>
		public class Enumerations
		{
			public List<ListItem> Status { get; set; } = new List<ListItem>();
			public List<ListItem> Behaviour { get; set; } = new List<ListItem>();
			public List<ListItem> GroupType { get; set; } = new List<ListItem>();
			public List<ListItem> StartRule { get; set; } = new List<ListItem>();
		}

		/// <summary>
		/// A flat summary of one holding that names both the person and the editor. Validated
		/// defaults to false, and both dates are nullable.
		/// </summary>
		public class Summary
		{
			public int Fk_Person { get; set; } = 0;
			public int Fk_Person_Editor { get; set; } = 0;
			public int Fk_Membership { get; set; } = 0;
			public int Fk_PersonMembership { get; set; } = 0;
			public int Fk_PersonMembershipPerson { get; set; } = 0;
			public int StatusE { get; set; }=0;
			public string Status { get; set; }
			public DateTime? StartDate { get; set; }
			public DateTime? EndDate { get; set; }
			public bool Validated { get; set; }=false;
			public string PersonName { get; set; }
			public string PersonName_Editor { get; set; }
			public string MembershipName { get; set; }
			public int Pax { get; set; } = 0;
		}

		/// <summary>
		/// Describes one field change: the table and the row, by PrimaryKey and NxID, the field
		/// name, and the old and new values as strings, so a field of any type travels as text.
		/// </summary>
		public class PatchData
		{
			public string TableName { get; set; }
			public int PrimaryKey { get; set; } = 0;
			public string NxID { get; set; }
			public string FieldName { get; set; }
			public string OldValue { get; set; }
			public string NewValue { get; set; }
		}
	}
}
