/*
 * Carries one person's details on a booking, keyed by booking ID and person keys, with contact,
 * personal, marketing and medical fields plus the product they are booked on. No constructor
 * creates CountryList, so it stays null until a caller or deserializer sets it.
 */
using System;
using System.Collections.Generic;

namespace WelraRix.DTO.Public {
    public class BookingInfo2DTO : BaseDTO {

        public int BookingID { get; set; }
        public string PersonRef { get; set; }
        public string RfID { get; set; }
        public int Pk_TourBookPerson { get; set; }
        public int Pk_Individual { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Country { get; set; }
        public string Email { get; set; }
        public string Phone1 { get; set; }
        /// <summary>
        /// Age, Gender and Weight are plain ints, so an unset value reads as 0.
        /// </summary>
        public int Age { get; set; }
        public int Gender { get; set; }
        public string Language { get; set; }
        public int Weight { get; set; }
        public string PostalAddress { get; set; }
        public string MarketingRegion { get; set; }
        public string WhereStaying { get; set; }
        public string Acceptance { get; set; }
        public string Medical { get; set; }
        public string ProductName { get; set; }
        public string ProductCode { get; set; }
        public DateTime ProductDateTime { get; set; }
        public List<string> CountryList { get; set; }

    }

}
