/*
 * Carries one gift voucher with its sale references, purchaser and recipient details, value,
 * balance, dates and redemption data. The constructor is empty, so strings and Fk_Person start
 * null and both dates start at DateTime.MinValue.
 */
using System;
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application
{
    public class GiftVoucherDTO : AppBaseDTO
    {
        public GiftVoucherDTO()
        {
        }

        public int PosTransID { get; set; }
        public int PosTransItemID { get; set; }
        public string ItemName { get; set; }
        public string ItemDescription { get; set; }
        public string VoucherDescription { get; set; }
        public decimal VoucherValue { get; set; }
        public string PurchaserName { get; set; }
        public string PurchaserEmail { get; set; }
        public string VoucherForName { get; set; }
        public string VoucherMessage { get; set; }
        public string VoucherReference { get; set; }
        public int VoucherTemplateID { get; set; }
        public DateTime ExpiryDate { get; set; }
        public DateTime PurchaseDate { get; set; }
        public string VoucherFromCaption { get; set; }
        public string VoucherToCaption { get; set; }
        public int Fk_RetailItemGVRedeem { get; set; }
        public int RedeemPLU { get; set; }
        public string ForPersonNxID { get; set; }
        public string PurchaserPersonNxID { get; set; }
        public string SendTo { get; set; }
        public string Purchaser_PostalAddress { get; set; }
        public string Recipient_PostalAddress { get; set; }
        /// <summary>
        /// Starts true, so a voucher counts as redeemable unless code sets it false;
        /// RedeemableError sits beside it for the reason.
        /// </summary>
        public bool IsRedeemable { get; set; } = true;
        public string RedeemableError { get; set; }
        /// <summary>
        /// Nullable, so a voucher with no linked person has no key at all rather than zero.
        /// </summary>
        public int? Fk_Person { get; set; }
        public decimal VoucherBalance { get; set; }
    }
}
