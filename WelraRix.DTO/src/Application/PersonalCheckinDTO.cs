/*
 * Carries one person's check-in form: contact and body details, list selections, medical and terms
 * fields, a signature and parent booking details. Min and max fields for weight, height and age
 * sit beside the person's own values, but nothing here compares them. Nothing here creates
 * AllBookingDetails, so it stays null until assigned.
 */
using System.Collections.Generic;
using WelraRix.DTO.System;


namespace WelraRix.DTO.Application
{
	public class PersonalCheckinDTO : Public.BaseDTO
	{
		public int Pk_TourBookPerson { get; set; }

		public string FirstName { get; set; }

		public string LastName { get; set; }

		public string Email { get; set; }

		public string Phone { get; set; }

		/// <summary>
		/// Weight and Age are nullable, so an unanswered value stays null rather than reading as
		/// zero.
		/// </summary>
		public int? Weight { get; set; }

		public int? Age { get; set; }

		public int Gender { get; set; }

		public string MarketingRegion { get; set; }

		public string WhereStaying { get; set; }

		public string Address { get; set; }

		public string MedicalSummary { get; set; }

		public string MedicalNote { get; set; }

		public string TermsConditions { get; set; }

		/// <summary>
		/// The Lst_ and Check_ fields are nullable ints, so a missing selection is null rather than
		/// zero.
		/// </summary>
		public int? Lst_AgeRange { get; set; }

		public int? Lst_Height { get; set; }

		public int? Lst_Language { get; set; }

		public int? Lst_Medical { get; set; }

		public int? Check_Medical { get; set; }

		public int? Lst_Weight { get; set; }

		public string Signature { get; set; }

		public bool AcceptTermsAndConditions { get; set; }

		//parent booking
		public string ProductCode { get; set; }

		public string ProductName { get; set; }

		/// <summary>
		/// The global:: prefix is needed because System here would resolve to WelraRix.DTO.System.
		/// </summary>
		public global::System.DateTime ProductDateTime { get; set; }

		public int TourBookID { get; set; }

		public string BookingName { get; set; }

		public bool CopyBookingDetails { get; set; }

		/// <summary>
		/// A separate int; nothing here derives it from Signature.
		/// </summary>
		public int SavedSignatureLength { get; set; }

		public string ExtraInfo { get; set; }

		public string CheckinCode { get; set; }

		public bool SetStatusAsCheckedIn { get; set; }

		public bool AskForCheckin { get; set; }

		public int MaxWeight { get; set; }

		public int MinWeight { get; set; }

		public int MaxHeight { get; set; }

		public int MinHeight { get; set; }

		public int MinAge { get; set; }

		public int MaxAge { get; set; }

		public string CountryCode { get; set; }

		public string MedicalConditionValues { get; set; }

		public string BookingSummary { get; set; }

		public string OperatorNote { get; set; }

		public int CustomerID { get; set; }

		public bool GetOtherBookings { get; set; }

		public List<BookingDetail> AllBookingDetails { get; set; }

		public string RFIDUniqueIDBase64 { get; set; }
		#region inner classes

		public class BookingDetail
		{
			public int BookingID { get; set; }
			public string CheckinCode { get; set; }
			/// <summary>
			/// Uses global:: for the same reason as the outer ProductDateTime.
			/// </summary>
			public global::System.DateTime ProductDateTime { get; set; }
		}
		#endregion
	}
}
