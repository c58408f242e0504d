/*
 * Holds a customer lookup: a Search customer, an Edited customer and a CustomerLookupList of
 * customers, each a Customer with its own member, history and loyalty program lists. Every class
 * here carries [Serializable]. The outer constructor creates only the list, so Search and Edited
 * start null, while each Customer creates its own three lists.
 */
using System;
using System.Collections.Generic;
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application {

    [Serializable]
    public class CustomerLookupDTO : AppBaseDTO {
        public CustomerLookupDTO() {
            CustomerLookupList = new List<Customer>();
        }

        public List<Customer> CustomerLookupList { get; set; }
        /// <summary>
        /// The constructor does not create these, so Search and Edited are null until assigned.
        /// </summary>
        public Customer Search { get; set; }
        public Customer Edited { get; set; }

        /// <summary>
        /// Runtime serialization that checks this attribute needs it on each nested type as well.
        /// Serializing a Customer whose Members list holds a Member fails if Member lacks the
        /// attribute.
        /// </summary>
        [Serializable]
        public class Member {
            public int ID { get; set; }
            public string MemberName { get; set; }
            public string MemberNum { get; set; }
            public string GraphicURL { get; set; }
            public string Notes { get; set; }
			public DateTime? BirthDate { get; set; }
        }

        [Serializable]
        public class HistoryItem {
            public int ID { get; set; }
			public int Group { get; set; }
            public string Type { get; set; }
            public string Reference { get; set; }
            public string Summary { get; set; }
            public decimal  ValueIncTax { get; set; }
        }

        /// <summary>
        /// Unlike CustomerDTO.LoyaltyProgram, this type is keyed by fk_CustomerLoyalty rather than
        /// an ID member and has no IssueDate.
        /// </summary>
        [Serializable]
        public class LoyaltyProgram {
            public int fk_CustomerLoyalty { get; set; }
            public int fk_LoyaltyProgram { get; set; }
            public string LoyaltyProgramName { get; set; }
            public int DiscountPluCode { get; set; }
            public string CardNumber { get; set; }
            public DateTime ExpiryDate { get; set; }
            public int ListOrder { get; set; }
            public bool Active { get; set; }
            public string DiscountCaption { get; set; }
        }

        [Serializable]
        public class Customer {
            /// <summary>
            /// Creates the three lists empty, so a new Customer is ready to fill.
            /// </summary>
            public Customer() {
                Members = new List<Member>();
                HistoryItems = new List<HistoryItem>();
                LoyaltyPrograms = new List<LoyaltyProgram>();
            }

            public List<Member> Members { get; set; }
            public List<HistoryItem> HistoryItems { get; set; }
            public List<LoyaltyProgram> LoyaltyPrograms { get; set; }

            public int ID { get; set; }
            public string CustomerNum { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string Email { get; set; }
            public string CarReg { get; set; }
            public string CountryOrigin { get; set; }
            public string CustGroup1 { get; set; }
            public string CustGroup2 { get; set; }
            public string CustomerCode { get; set; }
			public string CustomerNote { get; set; }
			public int CustomerStatusE { get; set; }
			public bool IsActive { get; set; }
            public int CustomerTypeE { get; set; }
            public string CustVoucher { get; set; }
            public string Fax { get; set; }
            public string History { get; set; }
            public string Phone1 { get; set; }
            public string PostAddress { get; set; }
            public string TourCode { get; set; }
			/// <summary>
			/// StartDate and EndDate are nullable, so either one can be left null.
			/// </summary>
			public DateTime? StartDate { get; set; }
			public DateTime? EndDate { get; set; }
			public string PriceCode { get; set; }
        }
    }
}
