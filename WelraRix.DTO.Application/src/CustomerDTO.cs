/*
 * Holds one customer record: contact and grouping fields, status and type codes, and lists of
 * members, history items and loyalty programs. The customer, each member and each loyalty program
 * carry their own CRUDaction int, while history items carry none. The constructor creates the
 * three lists empty.
 */
using System;
using System.Collections.Generic;
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application {
    public class CustomerDTO : AppBaseDTO {
        #region Members

        public List<Member> Members { get; set; }
        public List<HistoryItem> HistoryItems { get; set; }
        public List<LoyaltyProgram> LoyaltyPrograms { get; set; } 

        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string MarketingRegion { get; set; }
        public string Note { get; set; }
        public bool Active { get; set; }
        public string Reference { get; set; }
        public string Phone { get; set; }
        public string PostalAddress { get; set; }
        public DateTime LastChangeTime { get; set; }        
        public string Company { get; set; }
        public string TourCode { get; set; }
        public string CustGroup1 { get; set; }
        public string CustGroup2 { get; set; }
        public string GkCustomerCode { get; set; }
        public string SecureText { get; set; }
        public int CustomerStatusE { get; set; }
        public int SaleTypeE { get; set; }
        public int CustomerTypeE { get; set; }
        /// <summary>
        /// This is a plain int with no enum in this class, so it is 0 when not set.
        /// </summary>
        public int CRUDaction { get; set; }
        public bool OnlyCustomerIDRequired { get; set; }
        

        #endregion

        public CustomerDTO(){
            Members = new List<Member>();
            HistoryItems = new List<HistoryItem>();
            LoyaltyPrograms = new List<LoyaltyProgram>();
        }

        #region Inner Class

        public class Member {
            public int ID { get; set; }
			public string Name { get; set; }
			public string GraphicURL { get; set; }
			public string Note { get; set; }
            /// <summary>
            /// This is nullable, so an unknown birth date stays null rather than DateTime.MinValue.
            /// </summary>
            public DateTime? DateOfBirth { get; set; }

			public int CRUDaction { get; set; }
        }

        public class HistoryItem {
            public int ID { get; set; }
            public string Reference { get; set; }
            public string Summary { get; set; }
            public DateTime DateTime { get; set; }
            public decimal ValueIncTax { get; set; }
        }

        /// <summary>
        /// This differs from CustomerLookupDTO.LoyaltyProgram because it has ID, IssueDate,
        /// CRUDaction and PromoCodes, so the two types are not interchangeable.
        /// </summary>
        public class LoyaltyProgram {
            public int ID { get; set; }
            public int fk_LoyaltyProgram { get; set; }
            public string LoyaltyProgramName { get; set; }
            public int DiscountPluCode { get; set; }
            public string CardNumber { get; set; }
            /// <summary>
            /// This is not nullable, so an unset date reads as DateTime.MinValue.
            /// </summary>
            public DateTime IssueDate { get; set; }
            public DateTime ExpiryDate { get; set; }
            public int ListOrder { get; set; }
            public bool Active { get; set; }
            public int CRUDaction { get; set; }
            public string PromoCodes { get; set; }
        }
        #endregion
    }
}
