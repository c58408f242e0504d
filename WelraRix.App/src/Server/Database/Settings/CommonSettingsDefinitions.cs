/*
 * Defines shared constants for application settings: scheduler defaults, category labels, default
 * email send times, and enums for the choices settings can hold. Enum members carrying a
 * System.ComponentModel Description attribute get display text from it. Several enums assign
 * explicit, non-contiguous numbers, so a member's value comes from its declaration, not its
 * position.
 */
using System.ComponentModel;


namespace WelraRix.Server.Database.Settings
{
    public class CommonSettingsDefinitions
    {
        /// <summary>
        /// Default limit on manager appointments for the scheduler, paired with the time limit
        /// below.
        /// </summary>
        public const int Default_Scheduler_MaxManagerAppointments = 4;
        /// <summary>
        /// In minutes: 5*60 gives 300, or five hours.
        /// </summary>
        public const int Default_Scheduler_MaxManagerTimeMins = (5*60);

        #region Setting Categories

      /// <summary>
      /// Each value is the display text itself, so editing a value changes that text wherever the
      /// constant is used.
      /// </summary>
      public const string Category_Analysis = "Analysis";
        public const string Category_POS = "Point of sale";
        public const string Category_POSLayout = "Point of sale layout";
        public const string Category_DefaultPlu = "Default PLU codes";
        public const string Category_Printing = "Printing";

      public const string Category_GiftVoucher = "Gift vouchers";


      public const string Category_Communication = "Online Booking Notifications";
      public const string Category_Admission = "Admission";
        public const string Category_Company = "Company";
        public const string Category_Product = "Product";
        public const string Category_CustomerManagement = "Membership";
      public const string Category_WebLogon = "IBIS Online";
        public const string Category_Reservation = "Reservations";
        public const string Category_ReservationLegacy = "Reservations (legacy)";
        public const string Category_Checkin = "Arrivals / Check-in";
        public const string Category_CheckinDisclaimer = "Arrivals disclaimers";
        public const string Category_Ticket = "Ticket";
        public const string Category_TicketLegacy = "Ticketing (legacy)";
        public const string Category_Departure = "Departures";
    
        public const string Category_OnlineReservation = "E-Commerce Reservations";

        public const string Category_ECommerceAPI = "E-Commerce API";
        public const string Category_Website = "E-Commerce Setup";
    
        /// <summary>
        /// The double space and the --reset hint are literal characters of the value.
        /// </summary>
        public const string Category_Website_Captions = "E-Commerce captions  (--reset to reset)";
        public const string Category_Shipping = "E-Commerce Shipping";
        public const string Category_Invoicing = "Invoicing";
        public const string Category_Tax = "Tax rules";
        public const string Category_Scheduler = "Scheduler";
       public const string Category_Integrations = "Third Party Integrations";

      public const string Category_OnlineExchange = "Online Exchange";
        public const string Category_Stock = "Stock Management";
       public const string Category_Finance = "Finance";
        //The australian parachute federation integration
        public const string Category_APF = "Australian Parachute Federation";
        public const string Category_ECommerce = "ECommerce";
        public const string Category_ECommercePay = "ECommerce Payments";
        public const string Category_Notifications = "Notifications";
      
        #endregion
      #region Value pre-sets

      /// <summary>
      /// A clock time and a day count separated by " | ": thank-you uses 0d, the reminder 2d, both
      /// at 23:00.
      /// </summary>
      public const string Default_SendTimeThankYouEmail = "23:00 | 0d";
        public const string Default_SendTimeReminderEmail = "23:00 | 2d";
    #endregion
      #region enums

      /// <summary>
      /// Unknown = 0 is what an unset field of this type holds, since 0 is every enum's default.
      /// </summary>
      public enum BoardingPassLayoutType { Unknown = 0, [Description("Style #1")] BoardingPass_Style1 = 1 }


        /// <summary>
        /// Values step by ten (0, 10, 20), so casting an integer such as 1 yields no named member.
        /// </summary>
        public enum CustomerSaleEmailRule
        {
            Booking = 0,
            Itinerary = 10,
            Itinerary2 = 20

        }

        public enum GiftVoucherPrinting
        {
            Default = 0,
            /// <summary>
            /// Default has no Description, so it carries no attribute text to read.
            /// </summary>
            [Description("Email template")] EmailTemplate = 1
        }

        public enum VoucherLayoutType { Unknown = 0, GateTicket = 1 }

      /// <summary>
      /// Values run 0 to 4 without gaps; None = 0 is also the unset default.
      /// </summary>
      public enum CheckInProcess
      {
         None = 0, 
         [Description("Simple popup")] Simple_Pop_Up=1, 
         [Description("Queue management wizard")] Queue_Management_Wizard=2, 
         [Description("Open checkin")]Open_Checkin=3, 
         [Description("Open flight checkin")] Open_Flight_Checkin=4
      }

      public enum eCheckinTriggerRule
      {
         [Description("Count of people checked in")]  PaxCount=0,  
         [Description("Number of people with weight recorded")] Weight=1,  
         [Description("Number of people with a check-in code")]  CheckinCode=2
      }

      public enum eSchedulerEditor { Itinerary=0, SchedulerBooking=1}
    /// <summary>
    /// Never is -1, so an unset field holds 0 and reads as NoteOrChange, not Never.
    /// </summary>
    public enum OpertorEmailSendRule
    { Never = -1, [Description("Booking note changed")] NoteOrChange = 0, ECommerce_All = 5, ECommerce_Agent=6, Always = 10 }
    /// <summary>
    /// Values 0, 10 and 15 leave gaps.
    /// </summary>
    public enum eBookStatusCheckinBehaviour { [Description("No change to booking status")] NoChange = 0,
       [Description("Change to status Checked-in after online numbers complete")] ToCheckedInAfterOnline = 10, 
       [Description("Change to status Checked-in after front desk numbers complete")] ToCheckedInAfterFrontDesk = 15}

      /// <summary>
      /// Members after None = 0 take implicit values: Booking is 1 and Book_person 2, matching
      /// their description numbers.
      /// </summary>
      public enum eThankyouEmail
      { None = 0, 
         [Description("1 Booking")] Booking, 
         [Description("2 Book person")] Book_person 
      }
#endregion
    }
}
