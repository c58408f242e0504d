/*
 * Holds gift voucher data shapes as nested classes: a full voucher record, a search row, a
 * write-off line and an email request that carries a PDF as base64 text. Apart from plain
 * properties, only the search row has logic: two read-only properties that compute text from other
 * fields on every read, using extension methods from WelraRix.Base.Extensions.
 */
using System.Collections.Generic;
using WelraRix.Base.Extensions;
using System;

namespace WelraRix.Server.Database.BusinessObjects
{
    public class GiftVoucherBO
    {
        public GiftVoucherBO() { }

        public class Voucher
        {
            public int Fk_GiftVoucher { get; set; }
            public int Fk_PosTransItem_Issue { get; set; }
            public int Fk_PosTransaction_Issue { get; set; }
            public string VoucherReference { get; set; }
            public string RecipientFirstName { get; set; }
            public string RecipientLastName { get; set; }
            public string RecipientCaption { get; set; }
            public string Message { get; set; }
            public string FromCaption { get; set; }
            public string PurchaserEmail { get; set; }
            public string DeliveryMethod { get; set; }
            public string DeliveryAddress { get; set; }
            public string ItemDesc { get; set; }
            public string ItemOnlineDescription { get; set; }
            public string Description { get; set; }
            public string Note { get; set; }
            public DateTime PurchaseDate { get; set; }
            public DateTime? ExpiryDate { get; set; }
            /// <summary>
            /// CloseBalance and CloseDate can be absent, while Value and Balance always read a
            /// number, 0 if unset.
            /// </summary>
            public decimal? CloseBalance { get; set; }
            public DateTime? CloseDate { get; set; }
            public decimal Value { get; set; }
            public decimal Balance { get; set; }
        }

        public class Search
        {
            public int Fk_GiftVoucher { get; set; }
            public int Fk_Person_Purchaser { get; set; }
            public string VoucherReference { get; set; }
            public string PurchaserFullName { get; set; }
            public string PurchaserEmail { get; set; }
            public string RecipientFirstName { get; set; }
            public string RecipientLastName { get; set; }
            /// <summary>
            /// Computed on each read: the first and last names are joined with a space and passed
            /// to _Trim. Only when Empty() reports that result as empty is RecipientCaption
            /// returned, so a caption never replaces a real name.
            /// </summary>
            public string RecipientFullName
            {
                get
                {
                    string full = (RecipientFirstName + " " + RecipientLastName)._Trim();
                    if (full.Empty())
                    {
                        full = RecipientCaption;
                    }
                    return full;
                }
                
            }
            public string RecipientCaption { get; set; }
            public string ItemName { get; set; }
            public string PrivateNote { get; set; }
            public DateTime SaleDateTime { get; set; }
            public DateTime? ExpiryDate { get; set; }
            public DateTime? CloseDate { get; set; }
            public decimal Value { get; set; }
            public decimal Balance { get; set; }

            /// <summary>
            /// Starts as an empty list, so Fk_PosKeyList can be read on a new instance without a
            /// null list.
            /// </summary>
            public List <int> LinkedSales { get; set; } = new List<int>();
            public string Fk_PosKeyList
            {
                // Has no setter and is recomputed from LinkedSales through ToCSV on every read, so
                // adding keys to LinkedSales is enough to change it.
                get { return LinkedSales.ToCSV(); }
            }
        }

        public class WriteOffItem
        {
            public int Fk_GiftVoucher { get; set; }
            public string VoucherReference { get; set; }
            public int Fk_RetailItem { get; set; }
            public string RetailItemName { get; set; }
            public decimal BalancePriceInc { get; set; }
        }

        public class SendEmail
        {
            public int Fk_GiftVoucher { get; set; }
            public string FromEmailAddress { get; set; }
            public string ToEmailAddress { get; set; }
            public string Subjet { get; set; }
            public string Message { get; set; }
            /// <summary>
            /// The PDF is held as base64 text rather than bytes, so it has to be encoded before it
            /// is set and decoded after it is read.
            /// </summary>
            public string PDF_Base64 { get; set; }
        }
    }
}
