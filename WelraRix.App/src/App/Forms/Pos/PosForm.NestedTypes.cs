using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WelraRix.App.Data.Booking;
using WelraRix.App.Data.Customer;
using WelraRix.App.Data.POS;
using WelraRix.Base;
using WelraRix.Components;
using WelraRix.Definitions;
using WelraRix.Eftpos;
using WelraRix.VB.Comms;
using WelraRix.Server.Database;
using WelraRix.App.Forms.Shell;
using System.Drawing.Drawing2D;
using AccountTransformed = WelraRix.Server.Database.Account;
using static WelraRix.Server.Database.BusinessObjects.PersonBO;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Customization;
using DevExpress.XtraSpellChecker.Dialogs;
using static WelraRix.App.Forms.Pos.PosForm;

namespace WelraRix.App.Forms.Pos
{
    public partial class PosForm : NxForm
    {      
        #region Delegates and pokes
        public class Poke_OpenSale
        {
            public int PK_PosTransaction { get; set; }
        }
        public class Poke_TourBookAccount
        {
            /// <summary>
            /// START Tour booking AMF Deposit receipt
            /// </summary>
            public List<TourBookAccount> TourBookAccountRecords { get; set; }
            /// <summary>
            /// Focus on the customer lookup upon loading the pos form?
            /// </summary>
            public bool ReturnFocus { get; set; }

            public class TourBookAccount
            {
                /// <summary>
                /// Each record links an account line to its booking by both keys, so one booking
                /// can carry several account lines.
                /// </summary>
                public int Pk_TourBooking { get; set; }
                public int Pk_TourBookAccount { get; set; }
                public string BookAccDesc { get; set; }
                public DateTime ProductDateTime { get; set; }
                public decimal AmountInc { get; set; }
            }
        }
        public class Poke_Bookings
        {
            /// <summary>
            /// Both collections start empty instead of null, so a caller can add bookings or retail
            /// balances without allocating them first. ReturnFocus defaults to true, so the
            /// customer lookup gets focus unless the caller turns it off.
            /// </summary>
            public Poke_Bookings()
            {
                PK_TourBookings = new List<int>();
                Dict_Retail = new Dictionary<int, decimal>();
                ReturnFocus = true;
            }

            /// <summary>
            /// Multiple Pk_TourBookings can be fed in here in order to create the basis for a POS transaction.
            /// </summary>
            public List<int> PK_TourBookings { get; set; }
            /// <summary>
            /// A lookup of TourBooking->Extra with the balance being the total of the 
            /// outstanding TourBookingExtra Minus the retail products attached to the booking.
            /// To avoid erroneous charges while ensuring payment is received.
            /// </summary>
            public Dictionary<int, decimal> Dict_Retail { get; set; }
            /// <summary>
            /// Focus on the customer lookup upon loading the pos form?
            /// </summary>
            public bool ReturnFocus { get; set; }
        }
        public class Poke_RedeemTransItem
        {
            public int PK_PosTransaction { get; set; }
            public int PK_PosTransItem { get; set; }

            public string VoucherRef { get; set; }

            /// <summary>
            /// This is the voucher balance supplied with the request, kept apart from the item
            /// being redeemed.
            /// </summary>
            public decimal GiftVoucherBalance { get; set; }
        }
        public class Poke_Items
        {
            /// <summary>
            /// Items starts as an empty list, so a caller can add items straight away.
            /// </summary>
            public Poke_Items()
            {
                Items = new List<Item>();
            }

            public List<Item> Items { get; set; }

            public class Item
            {
                public int PluCode { get; set; }
                public int Units { get; set; }
                public decimal PriceInc { get; set; }

                /// <summary>
                /// These foreign keys tie a sold item back to its itinerary component and tour
                /// booking. Zero, the int default, means no link was given.
                /// </summary>
                public int Fk_ItineraryComponent { get; set; }
                public int Fk_TourBooking { get; set; }
                public DateTime BookingDateTime { get; set; }
                public string BookingDescription { get; set; }
                
            }
        }
        public class Poke_AddItem
        {
            /// <summary>
            /// This one string may hold either a PLU or a barcode, so whatever resolves it must
            /// accept both forms.
            /// </summary>
            public string PluOrBarcode { get; set; }
            public int Units { get; set; }
            public int Pk_Person { get; set; }
            public string VoucherReference { get; set; }
        }
        public class Poke_SetPerson
        {
            public int Fk_Person { get; set; }
            /// <summary>
            /// PokeUsed lets one request record that it has already been applied, so the same
            /// person is not set twice.
            /// </summary>
            public bool PokeUsed { get; set; }
        }
        public class Poke_SetCustomer
        {
            public int Pk_Customer { get; set; }
            /// <summary>
            /// PokeUsed records that this customer request has been handled, so it is not applied a
            /// second time.
            /// </summary>
            public bool PokeUsed { get; set; }
        }
        public class Poke_SetCustomerLoyalty
        {
            public int Pk_Customer { get; set; }
            public int Pk_CustomerLoyalty { get; set; }
            public int PluDiscount { get; set; }
            /// <summary>
            /// PokeUsed records that this loyalty request has been handled, so its discount is not
            /// applied a second time.
            /// </summary>
            public bool PokeUsed { get; set; }
        }
        public class Poke_PersonSettlement
        {
            /// <summary>
            /// Items is not set by a constructor, so it stays null until the caller assigns it.
            /// </summary>
            public List<Item> Items { get; set; }
            /// <summary>
            /// This person stays on the transaction even when no item names them.
            /// </summary>
            public int Fk_Person_Primary { get; set; } // Person who is not attached to any items, but nevertheless established significantly / is logged for the transaction.

            public class Item
            {
                public int Fk_Person { get; set; }
                public string PersonName { get; set; }
                public decimal Amount { get; set; }
            }
        }
        // Issue the poke with a blank string to clear Membership Lookup
        public class Poke_MembershipLookup
        {
            /// <summary>
            /// A blank SearchString clears the membership lookup rather than searching for it.
            /// </summary>
            public string SearchString { get; set; }
        }

        /// <summary>
        /// This tells other screens that a sale has finished. FocusForm names the screen that
        /// should take focus afterwards.
        /// </summary>
        public class FormDataChange_PosTransactionCompleted
        {
            public int Pk_PosTransaction { get; set; }
            public eNxForms FocusForm { get; set; }
        }
        #endregion

        /// <summary>
        /// Command codes are held in each member's Description attribute. Unknown maps to an empty
        /// code, so it is the value to fall back on when no code matches. Several codes share a
        /// prefix (P, PV, PROMO, PROMOV), so anything matching a code against the start of an entry
        /// must try the longer ones first.
        /// </summary>
        private enum ePosCommand
        {
            [Description("")]
            Unknown = 0,
            [Description("TE")]
            TicketEvent,
            [Description("TS")]
            TicketsSaleAdmission,
            [Description("TR")]
            TicketRetail,
            [Description("PTI")]
            LegacyTicketRetail,
            [Description("PV")]
            PromotionVoucher,
            [Description("PROMO")]
            LegacyPromo,
            [Description("PROMOV")]
            LegacyVoucher,
            [Description("GV")]
            GiftVoucher,
            [Description("P")]
            Promotion,
            [Description("R")]
            Receipt,
            [Description("M")]
            Membership
        }

        private class ScreenMessage
        {
            public string Message { get; set; }
            public bool IsError { get; set; }
        }

        //Legacy bookings hold pos data from the phantom bookings for future handling.
        public class LegacyBookingData
        {
            public int BookNum { get; set; }
            public decimal PriceInc { get; set; }
            public string UserCode { get; set; }
        }
    }
}
