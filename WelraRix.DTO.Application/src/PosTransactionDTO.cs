/*
 * Represents one point-of-sale transaction with its sold items and payments. The constructor
 * creates both lists empty, so a new transaction can be filled line by line without null checks.
 * Items hold line-level tax, discount and rounding amounts, while payments hold amounts and card
 * and account references. No total, tax or balance is computed here, so item and payment amounts
 * are not reconciled by this class.
 */
using System;
using System.Collections.Generic;

namespace WelraRix.DTO.Application
{
    /// <summary>
    /// The base type is Public.BaseDTO, named relative to the enclosing WelraRix namespaces.
    /// </summary>
    public class PosTransactionDTO : Public.BaseDTO
    {
        public PosTransactionDTO()
        {
            Items = new List<Item>();
            Payments = new List<Payment>();
        }

        public int Pk_PosTransaction { get; set; }
        public string PosGuid { get; set; }
        public string NxGuid { get; set; }
        public string TillName { get; set; }
        public int PosStatusE { get; set; }
        public int PosTransE { get; set; }
        /// <summary>
        /// IsVoid is a flag separate from PosStatusE, and nothing here ties the two together.
        /// </summary>
        public bool IsVoid { get; set; }
        public int Pk_Customer { get; set; }
        public int Pk_Person { get; set; }
        
        public string CountryOrigin { get; set; }
        public string ExtraInfo { get; set; }
        public string Note { get; set; }
        public string Voucher { get; set; }
        public string PurchaserDetails { get; set; }
        public int PrintCount { get; set; }
        public string TourCode { get; set; }
        public string PromotionCode { get; set; }
        public string CalculationResult { get; set; }
        public bool UpdateCustomerMembership { get; set; }
        public DateTime TransDateTime { get; set; }

        /// <summary>
        /// Both reversal keys default to 0, and nothing here links one transaction's ReversedBy to
        /// the other's ReversalOf. Keeping the pair consistent is left to the code that sets them.
        /// </summary>
        public int Pk_PosTransaction_ReversalOf { get; set; }
        public int Pk_PosTransaction_ReversedBy { get; set; }

        public List<Item> Items { get; set; }
        public List<Payment> Payments { get; set; }

        public class Item
        {
            public int Pk_PosTransItem { get; set; }
            public int Pk_RetailItem { get; set; }
            public int Pk_TourBooking { get; set; }
            public int Pk_CustomerLoyalty { get; set; }
            public int Pk_Customer { get; set; }
            public int Pk_TourBookAccount { get; set; }
            public int Pk_EventItem { get; set; }
            public int Pk_Person { get; set; }
            public string NxGuid { get; set; }
            public int PluCode { get; set; }
            public int SequenceNum { get; set; }
            public string Description { get; set; }
            public int ItemTypeE { get; set; }
            public int Pk_Item_Discount { get; set; }
            public int Pk_PromotionVocher { get; set; }
            public string DiscountNote { get; set; }
            public string VoucherReference { get; set; }
            public string VoucherMessage { get; set; }
            public string VoucherTo { get; set; }
            public string VoucherToFirstName { get; set; }
            public string VoucherToLast { get; set; }
            /// <summary>
            /// VoucherExpiry is the only nullable date in the transaction, so a missing expiry
            /// reads as null rather than DateTime.MinValue.
            /// </summary>
            public DateTime? VoucherExpiry { get; set; }
            /// <summary>
            /// UnitListPriceEx is per unit and the Line values are for the whole line. No property
            /// multiplies by Units or applies LineDiscountEx, LineTax or LineRounding.
            /// </summary>
            public decimal UnitListPriceEx { get; set; }
            public decimal LineTax { get; set; }
            public decimal LineDiscountEx { get; set; }
            public decimal LineRounding { get; set; }
            public int Units { get; set; }
            public int Pk_PosTransItem_Redeem { get; set; }
            public int Pk_ItineraryComponent { get; set; }
            public int Pk_PosTransaction_Redeem { get; set; }
            public int Fk_Promotion { get; set; }
        }

        /// <summary>
        /// ForexAmount, ForexRate and Amount are independent decimals, and Amount is not computed
        /// from the other two here.
        /// </summary>
        public class Payment
        {
            public int Pk_PosTransPayment { get; set; }
            public string NxGuid { get; set; }
            public int SequenceNum { get; set; }
            public decimal ForexAmount { get; set; }
            public decimal ForexRate { get; set; }
            public decimal Amount { get; set; }
            public DateTime PayDateTime { get; set; }
            public string AccountCode { get; set; }
            public string PayCode { get; set; }
            public string Reference { get; set; }
            public string TxnRef { get; set; }
            public string ReportGroup { get; set; }
            public string AuthCode { get; set; }
            public string CardHolderName { get; set; }
            public string MerchantRef { get; set; }
            public int Fk_Person { get; set; }
            public int Fk_Account { get; set; }
        }
    }
}
