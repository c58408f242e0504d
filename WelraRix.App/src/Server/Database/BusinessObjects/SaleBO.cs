/*
 * Nested classes that only carry data for a sale: line items, payments, voucher issue details,
 * stored card details, and a commission settlement request. SaleObj is the root object, gathering
 * lists of items, payments and stored cards for one transaction, and each Item can carry a
 * VoucherIssue. Every list on SaleObj starts empty. No member computes totals or checks that the
 * payments cover the items.
 */
using System;
using System.Collections.Generic;

namespace WelraRix.Server.Database.BusinessObjects
{
    public class SaleBO
    {
        /// <summary>
        /// Distinct from RetailBO.Item despite the shared name; inside SaleBO, an unqualified Item
        /// resolves to this class. One class serves both retail lines and event lines, with
        /// separate keys for the retail item, tour booking and event.
        /// </summary>
        public class Item
        {
            public int Fk_RetailItem { get; set; }
            public int Fk_TourBooking { get; set; }
            public int Fk_Event { get; set; }
            public string NxID { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public string VoucherReference { get; set; }
            public int PluCode { get; set; }
            public string PromoCode { get; set; }        
            public string NxID_Person { get; set; }
            /// <summary>
            /// Stored alongside UnitPriceInc and Units, but no line total is computed here, so any
            /// code that reads these values must work out the total itself.
            /// </summary>
            public decimal LineDiscountInc { get; set; }
            public string DiscountNote { get; set; }
            public int ListOrder { get; set; }
            public decimal UnitPriceInc { get; set; }
            public int Units { get; set; }
            /// <summary>
            /// Reference-type property with no initializer, so it stays null unless it is set.
            /// </summary>
            public VoucherIssue VoucherIssue { get; set; }
        }

        public class Payment
        {
            public int Fk_PosTransPayment { get; set; }
            public string NxID { get; set; }
            public decimal Amount { get; set; }
            public string PayCode { get; set; }
            public DateTime PayDateTime { get; set; }
            public string Reference { get; set; }
            public string AuthCode { get; set; }
            public string CardHolder { get; set; }
            public int ListOrder { get; set; }
            public string TxnRef { get; set; }
            public string MerchantRef { get; set; }
        }

        public class VoucherIssue
        {
            public string ForFirstName { get; set; }
            public string ForLastName { get; set; }
            public string ForCaption { get; set; }
            public string FromCaption { get; set; }
            public string Message { get; set; }
            public string DeliveryMethod { get; set; }
            public decimal Value { get; set; }
            public string ItemName { get; set; }
            public string ItemDescription { get; set; }
            /// <summary>
            /// Nullable, so an issued voucher can have no expiry, whereas
            /// RetailBO.VoucherInfo.ExpiryDate is a non-nullable DateTime.
            /// </summary>
            public DateTime? ExpiryDate { get; set; }
        }

        public class CreditCard
        {
            public string NxID { get; set; }
            public string CardProcessor { get; set; }
            public string CardName { get; set; }
            public string CardSummary { get; set; }
            public string RemoteBillingID { get; set; }
            public string Details { get; set; }
            public DateTime ExpiryDate { get; set; }
        }

        public class SaleObj
        {
            public int Fk_PosTransaction { get; set; }
            public string NxID { get; set; }
            public string NxID_Person { get; set; }
            public string MarketingRegion { get; set; }
            public string ExtraInfo { get; set; }
            public string Brand { get; set; }
            public string BusinessUnitCode { get; set; }
            public string Note { get; set; }
            public List<Item> RetailItems { get; set; } = new List<Item>();
            /// <summary>
            /// Holds the same Item type as RetailItems, so it is the list a line is placed in, not
            /// its type, that separates event lines from retail lines.
            /// </summary>
            public List<Item> Events { get; set; } = new List<Item>();
            public List<Payment> Payments { get; set; } = new List<Payment>();
            public List<CreditCard> CreditCardStore { get; set; } = new List<CreditCard>();
        }

        public class CommissionSettlement
        {
            public int Fk_Person { get; set; }
            public int Fk_Account { get; set; }
            public int Fk_BusinessUnit { get; set; }
            public string UserCode { get; set; }
            public string TillName { get; set; }
            public string Note { get; set; }
            /// <summary>
            /// Has no initializer, so it is null until assigned, unlike the lists on SaleObj.
            /// </summary>
            public List<int> Fk_PosCommissions { get; set; }
        }
    }

    

}
