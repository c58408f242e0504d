/*
 * Holds one customer record for the app: contact and status fields, three child collections of
 * members, history entries and loyalty cards, plus request and response fields such as session,
 * tracking keys and error details. The constructor gives each collection an empty list, so callers
 * can add items or iterate without a null check unless a list is later replaced. FullName and
 * CardNumberNumOnly are computed on each read from the stored fields rather than kept.
 */
using System;
using System.Collections.Generic;
using WelraRix.Base.Extensions;

namespace WelraRix.App.Data.Customer
{
    public class CustomerObj : BaseObj
    {
        /// <summary>
        /// Setting the lists here means a freshly built CustomerObj reports zero members, history
        /// items and loyalty programs instead of null.
        /// </summary>
        public CustomerObj()
        {
            Members = new List<Member>();
            HistoryItems = new List<HistoryItem>();
            LoyaltyPrograms = new List<LoyaltyProgram>();
        }

        public int ID { get; set; }
        public string Error { get; set; }
        public List<Member> Members { get; set; }
        public List<HistoryItem> HistoryItems { get; set; }
        public List<LoyaltyProgram> LoyaltyPrograms { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// Trim drops the joining space when one part is missing: FirstName null and LastName
        /// "Smith" gives " Smith", trimmed to "Smith"; both null gives an empty string.
        /// </summary>
        public string FullName => (FirstName + " " + LastName).Trim();

        public string Email { get; set; }
        public string MarketingRegion { get; set; }
        public string Note { get; set; }
        public bool Active { get; set; }
        public string Reference { get; set; }
        public string Phone { get; set; }
        public string PostalAddress { get; set; }
        public DateTime LastChangeTime { get; set; }
        public string Company { get; set; }
        public int CRUDaction { get; set; }
        /// <summary>
        /// The request fields that the add-customer popup keeps bound on hidden items.
        /// </summary>
        public string IbisServerName { get; set; }
        public string SessionToken { get; set; }
        public string UserCode { get; set; }
        public long ClientTrackingKey { get; set; }
        public long ServerTrackingKey { get; set; }
        public int ErrorNumber { get; set; }
        public string ErrorMsg { get; set; }
        public bool Successful { get; set; }
        public decimal LoggedTimeOnServer { get; set; }
        public string ClientTimeZoneInfoID { get; set; }
        public DateTime ClientDateTime { get; set; }
        public string ClientMachineName { get; set; }
        public string ClientAppVersion { get; set; }

        /// <summary>
        /// A member listed under the customer; DateOfBirth is nullable so an unknown birth date can
        /// be kept apart from a real one.
        /// </summary>
        public class Member
        {
            public int ID { get; set; }
            public string Name { get; set; }
            public string GraphicURL { get; set; }
            public string Note { get; set; }
            public DateTime? DateOfBirth { get; set; }
            public int CRUDaction { get; set; }
        }

        public class HistoryItem
        {
            public int ID { get; set; }
            public string Reference { get; set; }
            public string Summary { get; set; }
            public DateTime DateTime { get; set; }
            public decimal ValueIncTax { get; set; }
        }

        public class LoyaltyProgram
        {
            public int ID { get; set; }
            public int fk_LoyaltyProgram { get; set; }
            public string LoyaltyProgramName { get; set; }
            public int DiscountPluCode { get; set; }
            public string CardNumber { get; set; }
            public DateTime IssueDate { get; set; }
            public DateTime ExpiryDate { get; set; }
            public int ListOrder { get; set; }
            public bool Active { get; set; }
            public int CRUDaction { get; set; }
            public string PromoCodes { get; set; }

            /// <summary>
            /// Recomputed from CardNumber by StringEx.NumbersOnly on every read, so it follows any
            /// later change to CardNumber.
            /// </summary>
            public string CardNumberNumOnly=> StringEx.NumbersOnly(CardNumber);


        }



    }
}
