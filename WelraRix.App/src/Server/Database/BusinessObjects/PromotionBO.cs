/*
 * Shapes for a promotion calculation. Sale carries the promo code, login hashes, flags and two
 * parts: a Retail part with its item lines, and a list of Bookings, each with option lines. Result
 * fields such as PromoValue, CalcMessage, PromoValueChanged, UnitDiscount, LineDiscountInc and
 * DiscountMsg sit on the same objects as the inputs, so one Sale graph can carry both the request
 * and its outcome. Promotion is a separate descriptive record.
 */
using System.Collections.Generic;

namespace WelraRix.Server.Database.BusinessObjects
{
    public class PromotionBO
    {

        /// <summary>
        /// A separate type from PosBO.Error with the same two members, so values cannot be passed
        /// between the two without copying.
        /// </summary>
        public class Error
        {
            public int _ErrNum { get; set; }
            public string _Message { get; set; }
        }
        public class Sale : Error
        {
            public string PromoCode { get; set; }
            public string AgentLoginHash { get; set; }
            public string PersonLoginHash { get; set; }
            /// <summary>
            /// Defaults to true, so a Sale built without setting it includes auto-apply promotions.
            /// </summary>
            public bool IncludeAutoApply { get; set; } = true;
            public bool OnlineRestrictions { get; set; }
            /// <summary>
            /// Both parts start non-null, so a Sale with no retail lines still has an empty Retail
            /// and an empty Bookings list.
            /// </summary>
            public Retail Retail { get; set; } = new Retail();
            public List<Booking> Bookings { get; set; } = new List<Booking>();
        }

        public class Booking
        {
            public string NxID { get; set; }
            public string DepartureKey { get; set; }
            public string PromoCode { get; set; }
            public string PromoName { get; set; }
            public string PromoDescription { get; set; }
            public decimal PromoValue { get; set; }
            public string CalcMessage { get; set; }
            public bool PromoValueChanged { get; set; }

            /// <summary>
            /// Starts empty, never null, on a new Booking.
            /// </summary>
            public List<Option> OptionList { get; set; } = new List<Option>();

        }

        public class Option
        {
            public string Code { get; set; }
            public int Units { get; set; }
            public int PlacesPerUnit { get; set; }
            public decimal UnitPriceInc { get; set; }
            /// <summary>
            /// A per-unit amount on each option, beside the booking-level PromoValue.
            /// </summary>
            public decimal UnitDiscount { get; set; }
        }

        public class Retail
        {
            public string PromoCode { get; set; }
            public decimal PromoValue { get; set; }
            public string CalcMessage { get; set; }
            public List<RetailItem> Items { get; set; } = new List<RetailItem>();
        }

        public class RetailItem
        {
            public string NxID { get; set; }
            public string DetailID { get; set; }
            public int PluCode { get; set; }
            public int Fk_Event { get; set; }
            public int Units { get; set; }
            /// <summary>
            /// Line-level discount with tax included, plus a message for that line.
            /// </summary>
            public decimal LineDiscountInc { get; set; }
            public string DiscountMsg { get; set; }
        }

        public class Promotion
        {
            public int Fk_Promotion { get; set; }
            public int Fk_PromotionVoucher { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public bool Active { get; set; }
            public bool AllowWeb { get; set; }
            public bool AllowAgent { get; set; }
            public bool AllowPartner { get; set; }
            public string PromoSeriesMessage { get; set; }
            public string SeriesVoucherCode { get; set; }
        }
    }
}
