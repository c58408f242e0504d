/*
 * Carries one person's check-in for a booked product: contact and physical details, medical
 * answers, terms acceptance, signature and booking context, plus min and max limits for weight,
 * height and age. Flags such as CopyBookingDetails, SetStatusAsCheckedIn, AskForCheckin and
 * GetOtherBookings sit alongside the data. There is no constructor, so AllBookingDetails stays
 * null until code assigns it.
 */
using System;
using System.Collections.Generic;
using WelraRix.DTO.Public;

namespace WelraRix.DTO.Application
{
    public class PersonalCheckinDTO : BaseDTO
    {
        public class BookingDetail
        {
            public int BookingID { get; set; }
            public string CheckinCode { get; set; }
            public DateTime ProductDateTime { get; set; }
        }

        public int Pk_TourBookPerson { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        /// <summary>
        /// Weight and Age are nullable, so null means not given, while the Min and Max limits below
        /// are plain ints that default to zero.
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
        /// The Lst_ and Check_ fields are nullable ints, with null meaning nothing was chosen.
        /// </summary>
        public int? Lst_AgeRange { get; set; }
        public int? Lst_Height { get; set; }
        public int? Lst_Language { get; set; }
        public int? Lst_Medical { get; set; }
        public int? Check_Medical { get; set; }
        public int? Lst_Weight { get; set; }
        public string Signature { get; set; }
        public bool AcceptTermsAndConditions { get; set; }
        public string ProductCode { get; set; }
        public string ProductName { get; set; }
        public DateTime ProductDateTime { get; set; }
        public int TourBookID { get; set; }
        public string BookingName { get; set; }
        public bool CopyBookingDetails { get; set; }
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
        /// <summary>
        /// Held as a Base64 string, so the raw ID bytes come from Convert.FromBase64String where
        /// they are needed.
        /// </summary>
        public string RFIDUniqueIDBase64 { get; set; }
    }
}
