/*
 * Gathers the code sets of a tour booking: its source, communication state, edit screen, sale
 * type, account lines, settlement, status and ticket status. Groupings of eStatus and
 * eTicketStatus codes are exposed as int lists through the _IntList alias, so they can be matched
 * against columns that hold the codes as ints. Each getter builds a new list on every read, so a
 * caller that changes one cannot affect another. Two enums reuse TourBookAccount.eType values, so
 * the same int means the same account line in both.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace WelraRix.Server.Database
{

    using _IntList = List<int>;

    public class TourBooking
    {

        public enum eBookSource
        {
            Unknown = 0,
            Desktop = 1,
            [Description("Agent portal")] AgentPortal = 10,
            Api = 20,
            ECommerce = 30,
            OnlineEx = 40,
            Ibis2Ibis = 50
        }

        /// <summary>
        /// This enum is not marked Flags, and some values are not single bits. Waiting is 10, which
        /// is 8 | 2, so Waiting &amp; Printed gives 8, the value of Printed, even though they are
        /// different members.
        /// </summary>
        public enum eCommunicationStatus
        {
            Required = 0,
            Printed = 8,
            Waiting = 10,
            OK = 20,
            Online = 32,
            OnlineAgent = 64,
            OnlineFIT = 128,
            OnlinePDA = 256,
            Confirmed = 1024
        }

        public enum eEditScreen
        {
            Undefined = 0,
            Ticket = 1,
            Booking = 2,
            [Description("Customer tour")] MultiBooking = 4
        }

        /// <summary>
        /// NoService (40) is in both this list and BookStatusE_RevenueRecognised.
        /// </summary>
        public static _IntList BookStatusE_Cancelled
        {
            get => new _IntList() { (int)eStatus.Cancelled, (int)eStatus.NoService };
        }

        public static _IntList BookStatusE_Active
        {
            get => new _IntList { (int)eStatus.Active, (int)eStatus.CheckedIn, (int)eStatus.Completed };
        }

        /// <summary>
        /// Holds five of the eight statuses; Default, Unconfirmed and Cancelled are left out.
        /// </summary>
        public static _IntList BookStatusE_RevenueRecognised
        {
            get => new _IntList { (int)eStatus.CheckedIn, (int)eStatus.NoService, (int)eStatus.Transferred, (int)eStatus.Active, (int)eStatus.Completed };
        }

        /// <summary>
        /// Holds the same three codes as BookStatusE_Active, in the same order, but as a separate
        /// list, so either can change without the other.
        /// </summary>
        public static _IntList BookStatusE_Thankyou
        {
            get => new _IntList { (int)eStatus.Active, (int)eStatus.CheckedIn, (int)eStatus.Completed };
        }

        public enum eSaleType
        {
            Undefined = 0,
            Unknown = 5,
            [Description("Agent all")] AgentAll = 10,
            Referral = 20,
            Deposit = 30,
            Direct = 40
        }

        /// <summary>
        /// The lines of a booking's account posting, by their TourBookAccount.eType code.
        /// </summary>
        public enum eBookingAccountDetail
        {
            /// <summary>
            /// Each value equals a TourBookAccount.eType code; Commission is 80, the code of
            /// CostOfSaleComm.
            /// </summary>
            Header = TourBookAccount.eType.Header,
            Debtor = TourBookAccount.eType.Debtor,
            Commission = TourBookAccount.eType.CostOfSaleComm
        }

        /// <summary>
        /// The account rows of a booking's financial detail that stand for its invoicing, by their
        /// TourBookAccount.eType code: the invoice (debtor) line, journal adjustments and payments.
        /// </summary>
        public enum TourBookAccount_Type
        {
            Tour_Invoice = TourBookAccount.eType.Debtor,
            Adjustment = TourBookAccount.eType.Journal,
            [Description("Final payment")] Final_Payment = TourBookAccount.eType.Payment
        }

        public enum eSettlementStatus
        {
            Unknown = 0,
            Open = 10,
            Verified = 20,
            Invoiced = 25,
            Settled = 30,
            Attention = 35,
            Closed = 40
        }

        /// <summary>
        /// Default is 0, so _ToEnum without a fallback turns an undeclared status int into Default.
        /// </summary>
        public enum eStatus
        {
            Default = 0,
            Unconfirmed = 5,
            Active = 10,
            CheckedIn = 15,
            Completed = 16,
            Cancelled = 20,
            Transferred = 30,
            NoService = 40
        }

        public enum eTicketStatus
        {
            New = 0,
            Active = 10,
            Requested = 15,
            Paid = 30,
            [Description("Wait listed")] WaitListed = 35,
            Confirmed = 40,
            Settled = 45,
            Closed = 50,
            [Description("No service")] NoService = 60,
            [Description("Cancel requested")] CancelRequest = 70,
            Cancelled = 100
        }

        /// <summary>
        /// Holds New (0) and Active (10), the two lowest ticket codes.
        /// </summary>
        public static _IntList TicketStatusE_RevenueInvalid
        {
            get => new _IntList { (int)eTicketStatus.New, (int)eTicketStatus.Active };
        }

    }

}
