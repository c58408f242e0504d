/*
 * Flattens one card lookup into a single object: the scan input, the loyalty card and program
 * fields, and the customer fields, with no nested types or lists.
 */
using System;
using WelraRix.DTO.Public;

namespace WelraRix.DTO.Application
{
    /// <summary>
    /// There is no constructor, so all strings start null, ints 0, bools false and dates
    /// DateTime.MinValue.
    /// </summary>
    public class CardLookupDTO : BaseDTO
    {
        #region  Loyalty Members

        // Search parameter
        public string ScanData { get; set; }

        //Loyalty Properties
        public int Pk_CustomerLoyalty { get; set; }
        public int Pk_LoyaltyProgram { get; set; }
        public string LoyaltyProgramName { get; set; }
        public int DiscountPluCode { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// IssueDate and ExpiryDate are not nullable, so an unset date reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime IssueDate { get; set; }
        public DateTime ExpiryDate { get; set; }
        public int ListOrder { get; set; }
        public bool LoyaltyActive { get; set; }

        //Customer Properties
        public int Pk_Customer { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string FullName { get; set; }
        public string Email { get; set; }
        public string MarketingRegion { get; set; }
        public string Note { get; set; }
        public string Phone { get; set; }
        public string PostalAddress { get; set; }
        public string Company { get; set; }
        public string TourCode { get; set; }

        #endregion
    }
}
