/*
 * Carries one retail sale as sent between tills and services: header fields and totals, item
 * lines, payment lines and optional purchaser and recipient customers. The constructor creates the
 * item and payment lists, while both customer references start as null. No totals are worked out
 * here, so AmountInc and each line's AmountInc must be set by whoever fills the object.
 */
namespace WelraRix.DTO.Public
{
    using System;
    using System.Collections.Generic;

    public class RetailSaleTransactionDTO : BaseDTO
    {
        /// <summary>
        /// Only Items and Payments are created; Customer_Purchaser and Customer_Recipient stay null
        /// until set, so readers must check them.
        /// </summary>
        public RetailSaleTransactionDTO()
        {
            this.Items = new List<Item>();
            this.Payments = new List<Payment>();
        }

        public string TillName {get;set;}
        public string CountryOrigin { get; set; }
        public string ExtraInfo { get; set; }
        public string Note { get; set; }
        public string Guid { get; set; }
        public string Voucher { get; set; }
        public decimal AmountInc { get; set; }
        public bool IsVoid { get; set; }
        public int Pk_PosTransaction { get; set; }
        public List<Item> Items { get; set; }
        public List<Payment> Payments { get; set; }
        public string CustomerGuid { get; set; }
        /// <summary>
        /// Purchaser and recipient are separate references, so a sale can record a different
        /// receiving customer, for example when a voucher is bought for someone else.
        /// </summary>
        public Customer Customer_Purchaser { get; set; }
        public Customer Customer_Recipient { get; set; }

        /// <summary>
        /// One sold line. AmountInc is stored next to Units and UnitPriceInc rather than computed,
        /// so 3 units at 10.00 only shows 30.00 if the sender set it.
        /// </summary>
        public class Item
        {
            public int ItemPluCode { get;set; }
            public int ItemSeqNum { get; set; }
            public string ItemDesc { get; set; }
            public int Units { get; set; }
            public decimal UnitPriceInc { get; set; }
            public decimal AmountInc { get; set; }
            public int ItemTypeE { get; set; }
            public int Pk_PosTransItem { get; set; }
            public int VoucherTemplateID { get; set; }
            public string VoucherMessage { get; set; }
            /// <summary>
            /// Nullable, so items without an expiry carry null here rather than DateTime.MinValue.
            /// </summary>
            public DateTime? VoucherExpiry { get; set; }
        }

        /// <summary>
        /// One tender applied to the sale, holding its code, time, sequence number, references and
        /// amount.
        /// </summary>
        public class Payment
        {
            public string PayCode  { get; set; }
            public DateTime PayDateTime { get; set; }
            public int PosPaySeqNum { get; set; }
            public string Reference { get; set; }
            public string TxnRef { get; set; }
            public decimal PayAmount { get; set; }
            public string Guid { get; set; }
            public decimal Pk_PosTransPayment { get; set; }
        }

        public class Customer
        {
            public string CustomerGuid { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string PostalName { get; set; }
            public string Address1 { get; set; }
            public string Address2 { get; set; }
            public string City { get; set; }
            public string PostCode { get; set; }
            public string Country { get; set; }
            public string Email { get; set; }
            public string Phone { get; set; }
            public string Note { get; set; }
        }
    }
}
