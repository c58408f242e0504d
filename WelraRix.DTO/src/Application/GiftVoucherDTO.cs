/*
 * Holds gift voucher data, grouped by its regions into values from the last Find and values after
 * a Redeem. Its constructor adds nothing beyond AppBaseDTO, which creates the ServerDataChanges
 * list.
 */
using System;
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application
{
	public class GiftVoucherDTO : AppBaseDTO
	{

		public GiftVoucherDTO() : base()
		{

		}

		#region values from last Find 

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

		public string RedeemableError { get; set; }

		#endregion

		#region values after Redeem done

		/// <summary>
		/// The initializer sets this true, so a new instance reads as redeemable until something
		/// sets it false.
		/// </summary>
		public bool IsRedeemable { get; set; } = true;

		/// <summary>
		/// Nullable, so a voucher with no linked person holds null rather than zero.
		/// </summary>
		public int? Fk_Person { get; set; }

		public decimal VoucherBalance { get; set; }

		#endregion

	}
}
