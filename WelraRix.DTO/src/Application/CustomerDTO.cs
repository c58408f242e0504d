/*
 * Holds one customer record with its members, history items and loyalty programs, built on
 * AppBaseDTO. The constructor creates all three lists empty, so a caller can add to them right
 * away. The customer, each Member and each LoyaltyProgram carry their own CRUDaction int, so each
 * level can carry its own action; HistoryItem has none.
 */
using WelraRix.DTO.Public;
using System;
using System.Collections.Generic;

using WelraRix.DTO.System;

namespace WelraRix.DTO.Application
{
    public class CustomerDTO : AppBaseDTO
    {
        public CustomerDTO()
        {
            Members = new List<Member>();
            HistoryItems = new List<HistoryItem>();
            LoyaltyPrograms = new List<LoyaltyProgram>();
        }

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
        /// <summary>
        /// Status, sale type and customer type are plain ints; nothing in this type limits them to
        /// known codes.
        /// </summary>
        public int CustomerStatusE { get; set; }
        public int SaleTypeE { get; set; }
        public int CustomerTypeE { get; set; }

        public int CRUDaction { get; set; }
        public bool OnlyCustomerIDRequired { get; set; }

        public class Member
        {
            public int ID { get; set; }
            public string Name { get; set; }
            public string GraphicURL { get; set; }
            public string Note { get; set; }
            /// <summary>
            /// Nullable, so a member with no known birth date is stored as null rather than
            /// DateTime.MinValue.
            /// </summary>
            public DateTime? DateOfBirth { get; set; }

            public int CRUDaction { get; set; }
        }

        public class HistoryItem
        {
            public int ID { get; set; }
            public string Reference { get; set; }
            public string Summary { get; set; }
            public DateTime DateTime { get; set; }
            /// <summary>
            /// ValueIncTax is a decimal amount including tax; the history item has no separate
            /// ex-tax value.
            /// </summary>
            public decimal ValueIncTax { get; set; }
        }

        public class LoyaltyProgram
        {
            public int ID { get; set; }
            public int fk_LoyaltyProgram { get; set; }
            public string LoyaltyProgramName { get; set; }
            public int DiscountPluCode { get; set; }
            public string CardNumber { get; set; }
            /// <summary>
            /// IssueDate and ExpiryDate are non-nullable, so unset card dates default to
            /// DateTime.MinValue; nothing here checks that expiry follows issue.
            /// </summary>
            public DateTime IssueDate { get; set; }
            public DateTime ExpiryDate { get; set; }
            public int ListOrder { get; set; }
            public bool Active { get; set; }
            public int CRUDaction { get; set; }
            public string PromoCodes { get; set; }
        }

    }
}
