/*
 * Holds the system-wide configuration as one flat object of auto-implemented properties. Each
 * property carries System.ComponentModel metadata (Category, DisplayName, Description,
 * DefaultValue, Browsable, Editor) that a property grid or settings screen can read by reflection
 * to group, label and explain it. The nested enums supply the members for the choice-type
 * settings. The const strings supply category labels and a few defaults, because attribute
 * arguments must be compile-time constants. The class has no constructor and no initializers, so a
 * new instance holds CLR defaults: null, 0, false or the zero enum member. DefaultValue only
 * records the intended default as metadata and never assigns it.
 */
using System;
using System.ComponentModel;

namespace WelraRix.Server.Database.Settings
{
    /// <summary>
    /// Every setter stores whatever value it is given. Nothing in the class checks ranges, formats,
    /// or the dependencies between settings described below. Any string property can therefore hold
    /// null, an empty string or malformed text, and any int can be negative.
    /// </summary>
    public class SettingsSystem
    {
        /// <summary>
        /// Each member has an explicit number, so inserting or reordering members leaves existing
        /// numbers unchanged. The values are not consecutive: Never is -1 and the others run 0, 5,
        /// 6, 10. A variable of this type that was never assigned therefore reads as NoteOrChange,
        /// not Never. Casting an int with no member, such as 3, yields a value that matches no
        /// named member.
        /// </summary>
        public enum OpertorEmailSendRule : int
        {
            Never = -1,
            /// <summary>
            /// Only NoteOrChange has a Description attribute in this enum. Looking that attribute
            /// up on any other member returns nothing, so a display built from Description text has
            /// no caption for those members.
            /// </summary>
            [Description("Booking note changed")]
            NoteOrChange = 0,
            ECommerce_All = 5, 
            ECommerce_Agent = 6,
            Always = 10,
        };

        /// <summary>
        /// Unknown is the zero value, so it is what default(VoucherLayoutType) gives. It is also
        /// what Pos_VoucherLayoutType holds on a new instance, even though that property's
        /// DefaultValue names GateTicket.
        /// </summary>
        public enum VoucherLayoutType : int
        {
            Unknown = 0,
            GateTicket = 1,
        };

        /// <summary>
        /// Unknown at 0 is the starting value of Printing_BoardingPassLayoutType on a new instance.
        /// BoardingPass_Style1, value 1, is only the designer default recorded on that property and
        /// is not applied automatically.
        /// </summary>
        public enum BoardingPassLayoutType : int
        {
            Unknown = 0,
            [Description("Style #1")]
            BoardingPass_Style1 = 1,
        };

        /// <summary>
        /// Default is 0. POS_PrintGiftVoucher has no DefaultValue attribute, so a new instance
        /// starts at Default and a reset has no recorded default to restore. EmailTemplate is the
        /// only member with display text.
        /// </summary>
        public enum GiftVoucherPrinting : int
        {
            Default = 0,
            [Description("Email template")]
            EmailTemplate = 1,
        }
        /// <summary>
        /// None at 0 matches both the CLR default and the DefaultValue on Res_CheckInProcess, so a
        /// new instance and a reset value agree. The underscores in Simple_Pop_Up and
        /// Queue_Management_Wizard are part of the member names. Their Description attributes hold
        /// the readable captions.
        /// </summary>
        public enum CheckInProcess : int
        {
            None = 0,
            [Description("Simple popup")]
            Simple_Pop_Up = 1,
            [Description("Queue management wizard")]
            Queue_Management_Wizard = 2,
        }

        /// <summary>
        /// The values step by 10 (0, 10, 20), leaving gaps between members. Booking at 0 is both
        /// the CLR default and the DefaultValue of Email_CustomerSaleRule, so a fresh instance
        /// already holds the designer default.
        /// </summary>
        public enum CustomerSaleEmailRule : int
        {
            Booking = 0, Itinerary = 10, Itinerary2 = 20, 
        }
        /// <summary>
        /// Itinerary is 0, so Res_SchedulerEditor starts as Itinerary on a new instance. Its
        /// DefaultValue, however, is SchedulerBooking (1). The designer default only takes effect
        /// when some code or editor applies it.
        /// </summary>
        public enum eSchedulerEditor : int
        {
            Itinerary = 0, SchedulerBooking = 1
        }
        /// <summary>
        /// The members are consecutive from 0 to 2. None at 0 is both the starting value and the
        /// DefaultValue of Email_Thankyou. Each Description text begins with the member's number;
        /// for example, Book_person = 2 is captioned '2 Book person'.
        /// </summary>
        public enum eThankyouEmail : int
        {
            None = 0, [Description("1 Booking")] Booking = 1, [Description("2 Book person")] Book_person = 2, 
        };
        /// <summary>
        /// Chooses which per-person measure Res_CheckinTriggerRule counts. The three members are
        /// consecutive from 0, and that property's DefaultValue(0) resolves to PaxCount.
        /// </summary>
        public enum eCheckinTriggerRule : int
        {
            [Description("Count of people checked in")] PaxCount = 0, [Description("Number of people with weight recorded")] Weight = 1, [Description("Number of people with a check-in code")] CheckinCode = 2, 
        };

        /// <summary>
        /// The values 0, 10 and 15 are spaced apart rather than consecutive. NoChange at 0 is what
        /// Res_DefaultOnlineCheckedInStatus holds on a new instance. That property's designer
        /// default of 10 is ToCheckedInAfterOnline.
        /// </summary>
        public enum eBookStatusCheckinBehaviour : int
        {
            [Description("No change to booking status")] NoChange = 0, [Description("Change to status Checked-in after online numbers complete")] ToCheckedInAfterOnline = 10, [Description("Change to status Checked-in after front desk numbers complete")] ToCheckedInAfterFrontDesk = 15,
        }

        #region Defaults
        /// <summary>
        /// Declared const so it can be used as an attribute argument.
        /// Scheduler_MaxManagerAppointments uses it in DefaultValue, so changing this number
        /// changes that setting's designer default. Like any const, its value is copied into every
        /// assembly compiled against it, so those assemblies see a change only after they are
        /// rebuilt.
        /// </summary>
        public const int Default_Scheduler_MaxManagerAppointments = 4;
        /// <summary>
        /// 300 minutes is five hours of appointment time. Scheduler_MaxManagerTimeMins uses this
        /// constant as its DefaultValue, in the same way as the appointment count above.
        /// </summary>
        public const int Default_Scheduler_MaxManagerTimeMins = 300;
        /// <summary>
        /// The layout is 'HH:mm | Nd': 23:00 is the send time, and 0d selects bookings zero days
        /// back, that is, the same day. Email_Thankyou_SendTime repeats this text as a literal in
        /// its DefaultValue instead of referencing this constant, so the two must be kept equal by
        /// hand.
        /// </summary>
        public const string Default_SendTimeThankYouEmail = "23:00 | 0d";
        /// <summary>
        /// Same layout as the thank-you constant, but the day count looks forward: '23:00 | 2d'
        /// sends at 23:00 for bookings two days ahead. Email_Reminder_SendTime repeats the literal
        /// in its DefaultValue, so both must change together.
        /// </summary>
        public const string Default_SendTimeReminderEmail = "23:00 | 2d";
        #endregion Defaults

        #region Categories
        /// <summary>
        /// Category strings are the group headings a property grid shows. Every property whose
        /// Category attribute names the same string is listed under one heading. Editing the text
        /// here renames or merges the group for all properties that reference this constant.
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

        /// <summary>
        /// Each legacy category sits beside its current counterpart under a different heading, so
        /// older and newer settings of the same area appear as separate groups.
        /// </summary>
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

        public const string Category_Website_Captions = "E-Commerce captions  (--reset to reset)";
        public const string Category_Shipping = "E-Commerce Shipping";
        public const string Category_Invoicing = "Invoicing";
        public const string Category_Tax = "Tax rules";
        public const string Category_Scheduler = "Scheduler";
        public const string Category_Integrations = "Third Party Integrations";
        public const string Category_OnlineExchange = "Online Exchange";
        public const string Category_Stock = "Stock Management";
        public const string Category_Finance = "Finance";
        public const string Category_ResourcePlanner = "Resource planner ";
        #endregion

        #region General

        /// <summary>
        /// A new instance holds null here, not '6M'. The DefaultValue only records '6M' for editors
        /// that show or reset defaults, so callers reading this property see null until a value is
        /// loaded or assigned.
        /// </summary>
        [Category(Category_GiftVoucher), DisplayName("Gift voucher validity period")]
        [Description("Default validity period for the Gift Voucher item types. Validity period override can be set in the Extra Info field for an item. Format '1y 6m 10d' or similar.")]
        [DefaultValue("6M")]
        public string GiftVoucher_DefaultDuration { get; set; }

        #endregion

        #region General - DefaultPLU / Kitchen
        /// <summary>
        /// An integer PLU code whose starting value and designer default are both 0. Compare
        /// Pos_PluForGVWriteOff further down, which is nullable and can therefore tell an unset
        /// code apart from code 0.
        /// </summary>
        [Category(Category_DefaultPlu), DisplayName("Charge to account discount item")]
        [Description("The item PLU code for commissions/discounts when charged to account")]
        [DefaultValue(0)]
        public int Pos_PluForAccDiscComm { get; set; }

        #endregion

        #region General - POS

        /// <summary>
        /// The designer default is true, but a bool auto-property starts false. This flag therefore
        /// reads as off on a new instance until stored values are loaded. The same gap applies to
        /// every true-defaulted flag in this class.
        /// </summary>
        [Category(Category_POS), DisplayName("Add items in payment mode")]
        [Description("Allows items to be added to a POS transaction after a partial payment is taken.")]
        [DefaultValue(true)]
        public bool POS_AllowAddInPayMode { get; set; }

        /// <summary>
        /// Another true-by-metadata flag: a new instance holds false, and only an editor reset or
        /// loaded data sets it to true.
        /// </summary>
        [Category(Category_POS), DisplayName("Cash out on Eftpos")]
        [Description("Allows cash to be withdrawn with an Eftpos transaction.")]
        [DefaultValue(true)]
        public bool POS_CashOutOnEftpos { get; set; }

        [Category(Category_POS), DisplayName("Print duplicate sale receipt")]
        [Description("Whether to print duplicate copies of the sale receipt")]
        [DefaultValue(false)]
        public bool POS_DuplicateReceipt { get; set; }

        [Category(Category_POS), DisplayName("Print duplicate Eftpos receipt")]
        [Description("Prints a duplicate copy of the Eftpos receipt")]
        [DefaultValue(false)]
        public bool POS_EftposDuplicate { get; set; }

        /// <summary>
        /// A plain string setting. A new instance holds null rather than the designer-default text;
        /// that text appears only when an editor resets the property to its recorded default.
        /// </summary>
        [Category(Category_POSLayout), DisplayName("Edit POS layout password")]
        [Description("Password required to edit the layout of the POS screen.")]
        [DefaultValue("xx")]
        public string POS_LayoutPassword { get; set; }

        /// <summary>
        /// Measured in seconds of inactivity, with two sentinel values at the bottom of the range:
        /// -1 never prompts and 0 always prompts. A positive value such as 120 waits two minutes
        /// before asking for the PIN. Scheduler_PromptUserTimeout follows the same convention but
        /// is stored separately.
        /// </summary>
        [Category(Category_POS), DisplayName("Prompt for PIN code")]
        [Description("Specify the seconds of inactivity required until the user PIN is prompted for at Point of Sale. -1 = no prompt, 0 = always prompt")]
        [DefaultValue(0)]
        public int POS_PromptUserTimeout { get; set; }

        /// <summary>
        /// Browsable(false) hides this property from property grids, so it cannot be changed
        /// through a grid-based settings editor, only by code or stored data. It has no
        /// DefaultValue and starts false.
        /// </summary>
        [Browsable(false)]
        public bool POS_AlwaysReturnToStartMenu { get; set; }

        /// <summary>
        /// The enum type is nested in SysSettings, not declared in this class, and its Till member
        /// is the designer default. The blank line between the attribute lines does not detach
        /// anything: all three attributes still apply to the property.
        /// </summary>
        [Category(Category_POS), DisplayName("Cashup method")]
        [Description("Method for grouping sales for Z-off at the end of the day.")]

        [DefaultValue(SysSettings.ZOffMethod.Till)]
        public SysSettings.ZOffMethod POS_ZOffMethod { get; set; }

        [Category(Category_POS), DisplayName("Prompt to return to previous screen")]
        [Description("After the payment of a ticket or booking has been completed, ask the user whether to return to previous screen.")]
        [DefaultValue(false)]
        public bool POS_PromptReturnToCallingScreen { get; set; }

        [Category(Category_POS), DisplayName("Extra info")]
        [Description("Record Extra Info (such as how did you hear about us) at Point of Sale.")]
        [DefaultValue(false)]
        public bool POS_RecordExtraInfo { get; set; }

        /// <summary>
        /// The bottom-panel defaults describe a grid 10 columns wide and 3 rows high, room for 30
        /// buttons. Both values are plain ints, so the setter also accepts 0 or negative counts.
        /// </summary>
        [Category(Category_POSLayout), DisplayName("Columns on bottom panel")]
        [Description("The number of columns to display on the bottom button menu of the POS screen.")]
        [DefaultValue(10)]
        public int POS_MenuBottom_Columns { get; set; }
        [Category(Category_POSLayout), DisplayName("Rows on bottom panel")]
        [Description("The number of rows to display on the bottom button menu of the POS screen.")]
        [DefaultValue(3)]
        public int POS_MenuBottom_Rows { get; set; }
        /// <summary>
        /// The right-hand panel defaults to 10 rows by 1 column, a single vertical strip of ten
        /// buttons. The column count is the next property, not this one.
        /// </summary>
        [Category(Category_POSLayout), DisplayName("Rows on right hand side")]
        [Description("The number of rows to display on the vertical right-hand button menu of the POS screen.")]
        [DefaultValue(10)]
        public int POS_MenuRight_Rows { get; set; }
        [Category(Category_POSLayout), DisplayName("Columns on right hand side")]
        [Description("The number of columns to display on the vertical right-hand button menu of the POS screen.")]
        [DefaultValue(1)]
        public int POS_MenuRight_Columns { get; set; }
        /// <summary>
        /// A percentage of screen height. The default 50 gives the grid half the screen. Being a
        /// plain int, the value is not clamped to 0–100 in this class.
        /// </summary>
        [Category(Category_POSLayout), DisplayName("Grid height")]
        [Description("Percentage of the vertical height of the screen taken by the grid.")]
        [DefaultValue(50)]
        public int POS_GridHeight { get; set; }
        [Category(Category_POSLayout), DisplayName("Always show customer panel")]
        [Description("Displays the customer panel on the left side of the POS screen by default. If disabled, it will only appear when a customer is associated with a sale.")]
        [DefaultValue(false)]
        public bool POS_AlwaysShowCustomerPanel { get; set; }

        /// <summary>
        /// Hidden from property grids with Browsable(false). It is stored as an int rather than a
        /// bool, and with no DefaultValue it starts at 0.
        /// </summary>
        [Browsable(false)]
        public int POS_PrintReceipt { get; set; }

        [Category(Category_POS), DisplayName("Combine duplicate item rows")]
        [Description("If true, increments units on an existing item line if duplicate item is added to the sale. If false, a new line is added. Only applicable to some item types.")]
        [DefaultValue(false)]
        public bool POS_CombineRows { get; set; }

        [Category(Category_POS), DisplayName("Restricted item password")]
        [Description("Password required to add restricted items to a transaction.")]
        [DefaultValue("")]
        public string POS_RestrictedItemPassword { get; set; }

        /// <summary>
        /// No DefaultValue is recorded, so an editor reset has nothing to apply. The value starts
        /// at GiftVoucherPrinting.Default, the enum's zero member.
        /// </summary>
        [Category(Category_GiftVoucher), DisplayName("Gift voucher printing")]
        [Description("Select the default template style for printing gift vouchers.")]
        public GiftVoucherPrinting POS_PrintGiftVoucher { get; set; }

        /// <summary>
        /// EditorAttribute's string constructor stores these two arguments as EditorTypeName and
        /// EditorBaseTypeName without resolving them to types. 'TextArea' and the empty second
        /// value are passed as metadata to whatever renders the setting. Other text settings pass
        /// 'html', 'Html', 'text' or '3' in the second position.
        /// </summary>
        [Category(Category_POS), DisplayName("Receipt footer")]
        [Description("Text that displays on the bottom of all receipts below the payment details."), Editor("TextArea", "")]
        public string POS_ReceiptFooter { get; set; }

        [Category(Category_Admission), DisplayName("Group entry ticket prompt")]
        [Description("When the number of retail vouchers in a sale exceeds the value specified, prompts the user to print a single ticket. Not available for thermal tickets.")]
        [DefaultValue(20)]
        public int POS_GroupTicketPrompt { get; set; }

        /// <summary>
        /// Unlike its neighbours, this property has no DefaultValue and no POS_ prefix. It starts
        /// false, so kitchen docket printing is off on a new instance.
        /// </summary>
        [Category(Category_POS), DisplayName("Enable kitchen docket printing")]
        [Description("Show a dialog ater a sale is completed to generate kitchen order notes. Docket printers must be setup for the machine.")]
        public bool PrintKitchenDockets { get; set; }

        /// <summary>
        /// The value is signed. A positive number allows that much debit, a negative number
        /// requires at least that much credit, and 0 puts the limit at a zero balance. It is stored
        /// as a whole int, so a fractional amount such as 49.50 cannot be expressed.
        /// </summary>
        [Category(Category_POS), DisplayName("Maximum customer debt")]
        [Description("The maximum debt a customer is allowed to incur on their account (positive values are debit, negative minimum credit)")]
        [DefaultValue(0)]
        public int POS_MaxPersonDebt { get; set; }

        #endregion 

        #region Communication

        /// <summary>
        /// Chooses among no email, one email per booking, or one per booked person (see
        /// eThankyouEmail). None is both the starting value and the designer default.
        /// </summary>
        [Category(Category_Communication), DisplayName("'Thank you' email - send ?")]
        [Description("Whether to send thank you emails and to whom in the booking.")]
        [DefaultValue(eThankyouEmail.None)]
        public eThankyouEmail Email_Thankyou { get; set; }

        /// <summary>
        /// Stored as free text rather than a time plus a day count, so the setter accepts any
        /// string. The default literal must stay equal to Default_SendTimeThankYouEmail. For
        /// example, '21:30 | 2d' would send at 21:30 for bookings two days in the past.
        /// </summary>
        [Category(Category_Communication), DisplayName("'Thank you' email - when to send")]
        [Description("Time of day to send thank you emails and how many days ago to select the bookings for. Format is 24hr time | number of days in past e.g. '22:00 | 1d' will send emails at 10 pm tonight for all bookings that occurred for the day 1 day ago")]
        [DefaultValue("23:00 | 0d")]
        public string Email_Thankyou_SendTime { get; set; }

        /// <summary>
        /// The mirror of the thank-you send time: the day count here looks forward instead of back.
        /// For example, '08:00 | 1d' would send at 08:00 for bookings tomorrow. The default literal
        /// matches Default_SendTimeReminderEmail.
        /// </summary>
        [Category(Category_Communication), DisplayName("'Reminder' email - when to send")]
        [Description("Time of day to send reminder emails and how many days in the future to select the bookings for. Format is 24hr time | number of days in future e.g. '23:00 | 2d' will send emails at 11 pm tonight for all bookings that occur for the day in 2 days time")]
        [DefaultValue("23:00 | 2d")]
        public string Email_Reminder_SendTime { get; set; }

        /// <summary>
        /// Uses single-unit suffixes such as 2h or 1d, not the 'HH:mm | Nd' form of the two
        /// send-time settings. With '2h', a departure at 15:00 would stop receiving reminders from
        /// 13:00.
        /// </summary>
        [Category(Category_Communication), DisplayName("'Reminder' until time before departure")]
        [Description("Send remind until this time before the departure. Blank - don't use this feature. Examples: 2h or 1d")]
        [DefaultValue("1d")]
        public string Email_Reminder_Until { get; set; }

        /// <summary>
        /// A plain on/off switch that sits beside the reminder timing strings. Unlike
        /// Email_Thankyou it is a bool, not an enum, so it has no per-booking versus per-person
        /// option. It starts false.
        /// </summary>
        [Category(Category_Communication), DisplayName("'Reminder' email - send ?")]
        [Description("Send reminder emails for  bookings ?")]
        [DefaultValue(false)]
        public bool Email_SendReminder { get; set; }

        [Category(Category_Communication), DisplayName("Stock/Gift voucher dispatch email address")]
        [Description("Stock management email - Email address used to send notifications to if stock items/gift vouchers have been purchased online. Overidden by specific Business unit setting")]
        [DefaultValue("")]
        public string Email_Stock { get; set; }

        [Category(Category_Communication), DisplayName("'Order confirmations' email - attachments")]
        [Description("Whether receipt, booking and events tickets are attached to the order confirmation email when a held credit card is used")]
        [DefaultValue(true)]
        public bool Web_AttachmentsOnOrderConfirmation { get; set; }

        /// <summary>
        /// Pairs with the four Web_SendEmailToOperator_* flags further down. Their DisplayNames
        /// carry the 'Booking change notifications' label the description refers to, and each flag
        /// switches one trigger for mail sent to this address.
        /// </summary>
        [Category(Category_Communication), DisplayName("'Online booking notification' email address")]
        [Description("Sends a notification email to the address specified when bookings are made online(via E-Commerce or Online Exchange). Works in conjunction with the Booking change notifications setting to determine what action triggers the notification to send.")]
        [DefaultValue("")]
        public string Email_Operations { get; set; }

        [Category(Category_Communication), DisplayName("Null email address")]
        [Description("Email address when importing records where there is no email address. Typically a noemail@... where ... is the company email domain")]
        [DefaultValue("")]
        public string Email_NullAddress { get; set; }

        /// <summary>
        /// Units are written day-first here ('1d 0m 0y'), whereas GiftVoucher_DefaultDuration's
        /// example is year-first ('1y 6m 10d'). Each number carries its own unit letter.
        /// </summary>
        [Category(Category_Communication), DisplayName("Thank you email silence days")]
        [Description("Number of days to wait between sending Thank You Emails when a person makes many booking on closely spaced days (format: 1d 0m 0y")]
        [DefaultValue("1d 0m 0y")]
        public string Email_ThankyouSilenceDays { get; set; }

        #endregion

        #region Admission

        /// <summary>
        /// The whole list is a single string; individual card codes are separated by commas inside
        /// it, for example 'A100,A101'. There is no DefaultValue applied at construction, so a new
        /// instance holds null.
        /// </summary>
        [Category(Category_Admission), DisplayName("Stay open cards")]
        [Description("CSV list of scan codes for staff cards to open and keep open then close the gate.")]
        [DefaultValue("")]
        public string Gate_StayOpenCards { get; set; }

        [Category(Category_Admission), DisplayName("Admission ticket")]
        [Description("Choose the retail voucher to print for admission tickets if not using thermal.")]
        [DefaultValue(VoucherLayoutType.GateTicket)]
        public VoucherLayoutType Pos_VoucherLayoutType { get; set; }

        /// <summary>
        /// Another true-by-metadata flag: direct printing reads false on a new instance until the
        /// stored value or a reset sets it.
        /// </summary>
        [Category(Category_Admission), DisplayName("Use direct printing")]
        [Description("If enabled, admission tickets are sent directly to the printer using custom printer language.")]
        [DefaultValue(true)]
        public bool Pos_UseDirectVoucherPrinting { get; set; }

        /// <summary>
        /// The second Editor hint is 'html', marking this text as markup. POS_ReceiptFooter uses
        /// the same 'TextArea' editor with an empty second hint instead.
        /// </summary>
        [Category(Category_Admission), DisplayName("Disclaimer")]
        [Description("Disclaimer text to appear on the bottom of all thermal admission tickets."), Editor("TextArea", "html")]
        public string POS_RetailVoucherDisclaimer { get; set; }

        #endregion

        #region Printing

        [Category(Category_Printing), DisplayName("Boarding pass layout type")]
        [Description("The type of boarding pass to print from the departures screen")]
        [DefaultValue(BoardingPassLayoutType.BoardingPass_Style1)]
        public BoardingPassLayoutType Printing_BoardingPassLayoutType { get; set; }

        #endregion

        #region Company
        [Category(Category_Company), DisplayName("GST number")]
        [Description("")]
        [DefaultValue("")]
        public string Company_GSTNum { get; set; }
        #endregion 

        #region Reservations - bookings

        /// <summary>
        /// Unlike the zero-defaulted PLU settings around it, this setting, Pos_CashCommissionPLU
        /// and Web_PostagePlu record concrete codes (1000, 997 and 996) as designer defaults. A new
        /// instance still holds 0 for each until values are loaded.
        /// </summary>
        [Category(Category_DefaultPlu), DisplayName("Default reservations PLU code")]
        [Description("The default PLU code used when bringing reservation items to POS from the Booking or Ticketing screen.")]
        [DefaultValue(1000)]
        public int Pos_DefaultPLU { get; set; }

        [Category(Category_DefaultPlu), DisplayName("Cash commission PLU code")]
        [Description("The default PLU code of a non-stock item used for paying cash commission such as a driver commission.")]
        [DefaultValue(997)]
        public int Pos_CashCommissionPLU { get; set; }

        [Category(Category_DefaultPlu), DisplayName("Payment surcharge PLU code")]
        [Description("The PLU code of a non-stock item used when applying payment surcharges at Point of Sale.")]
        [DefaultValue(0)]
        public int Pos_PaymentSurchargePLU { get; set; }

        [Category(Category_DefaultPlu), DisplayName("Refund PLU")]
        [Description("The PLU code of a non-stock item used to automatically prompt users to apply a fee when processing refunds from the Ticketing screen.")]
        [DefaultValue(0)]
        public int POS_RefundPlu { get; set; }

        /// <summary>
        /// Listed under the PLU category by its Category attribute, although its DisplayName calls
        /// it a discount code rather than a PLU code. Like the other zero-defaulted ints, it starts
        /// at 0.
        /// </summary>
        [Category(Category_DefaultPlu), DisplayName("Build item discount code")]
        [Description("The discount code used when unpacking build items.")]
        [DefaultValue(0)]
        public int Pos_BuildItemDiscountCode { get; set; }

        /// <summary>
        /// Paired with Web_BookingsAsGiftVoucher further down, whose description points back to
        /// this setting. The flag enables the feature, and this code names the item used for it.
        /// </summary>
        [Category(Category_DefaultPlu), DisplayName("Reservation gift vouchers PLU")]
        [Description("Use this item when selling reservations as gift vouchers")]
        [DefaultValue(0)]
        public int Web_BookingGiftVoucherPlu { get; set; }

        /// <summary>
        /// Nullable, so null means no code has been set, which is distinct from PLU 0. It has no
        /// DefaultValue attribute and starts null.
        /// </summary>
        [Category(Category_DefaultPlu), DisplayName("Gift voucher write off PLU")]
        [Description("The item PLU code used when writing off a gift voucher.")]
        public int? Pos_PluForGVWriteOff { get; set; }

        #endregion

        #region Reservations - E-Commerce

        /// <summary>
        /// Shares the Shipping category with the three Web_Postage_* rate strings below and with
        /// Web_Postage_Countries, so all postage settings appear under one heading.
        /// </summary>
        [Category(Category_Shipping), DisplayName("Online postage PLU")]
        [Description("The PLU code of a non-stock item used to apply freight to retail items sold online.")]
        [DefaultValue(996)]
        public int Web_PostagePlu { get; set; }
        #endregion

        #region Product
        /// <summary>
        /// Only group 1 has a Description. Groups 2 and 3 carry just a DisplayName and a
        /// DefaultValue that repeats their caption text; all three start null on a new instance.
        /// </summary>
        [Category(Category_Product), DisplayName("Product group 1 caption"), DefaultValue("Category")]
        [Description("Specify a caption for the product group field used on some reports and setup screens. For Ticketing agents, group 1 is always 'Category'.")]
        public string Prod_GroupType1_Name { get; set; }

        [Category(Category_Product), DisplayName("Product group 2 caption"), DefaultValue("Product group 2")]
        public string Prod_GroupType2_Name { get; set; }

        [Category(Category_Product), DisplayName("Product group 3 caption"), DefaultValue("Product group 3")]
        public string Prod_GroupType3_Name { get; set; }
        #endregion

        #region Customer

        [Category(Category_CustomerManagement), DisplayName("Unlock membership expiry date")]
        [Description("If enabled, the membership expiry date field can be edited in the Manage Customer screen. ")]
        [DefaultValue(false)]
        public bool Customer_EditExpityDate { get; set; }

        /// <summary>
        /// A folder path stored as text with no DefaultValue, so a new instance holds null.
        /// </summary>
        [Category(Category_CustomerManagement), DisplayName("Graphics directory")]
        [Description("Folder where the Manage Customer screen saves customer photos.")]
        public string Customer_PicDir { get; set; }

        #endregion

        #region Logon
        /// <summary>
        /// Expects an application-relative path beginning with '/', as in the example, not a full
        /// address. Contrast Web_HomeURL further down, which takes a fully formed URL.
        /// </summary>
        [Category(Category_WebLogon), DisplayName("IBIS Online home page")]
        [Description("Default home screen for IBIS Online. Specify path in a format like '/Operations/DaySummary'")]
        public string WebApp_Default_HomePage { get; set; }

        #endregion

        #region Reservations

        [Category(Category_Reservation), DisplayName("Hide duplicate sector products")]
        [Description("If enabled, removes duplicate products from availability using the same services and sectors.")]
        [DefaultValue(false)]
        public bool Res_DeDuplicateSuperSector { get; set; }

        [Category(Category_Reservation), DisplayName("Generate revenue split report")]
        [Description("If enabled, runs a nightly function to split reservation revenue into specified GL codes for finance reports.")]
        [DefaultValue(false)]
        public bool Res_SplitRevenue { get; set; }

        #endregion

        #region Ticketing

        /// <summary>
        /// This flag and Ticket_ShowDiscountLines below both default to true in metadata, so
        /// amounts and discount lines print unless switched off. On a new instance both start false
        /// until loaded.
        /// </summary>
        [Category(Category_Ticket), DisplayName("Print monetary values on vouchers")]
        [Description("If disabled, dollar amounts are hidden on the ticket")]
        [DefaultValue(true)]
        public bool Ticket_ShowValueAmounts { get; set; }

        [Category(Category_Ticket), DisplayName("Print discount lines on vouchers")]
        [Description("If disabled, discount lines are hidden on the ticket")]
        [DefaultValue(true)]
        public bool Ticket_ShowDiscountLines { get; set; }

        [Category(Category_Ticket), DisplayName("Edit closed ticket password")]
        [Description("Specify a password to allow edits on closed or cancelled tickets (Ticketing screen).")]
        [DefaultValue("")]
        public string Ticket_PwdClosedXld { get; set; }

        /// <summary>
        /// This Editor's second hint is '3' rather than 'html' or 'text'. It is stored as given and
        /// passed to the editor as metadata.
        /// </summary>
        [Category(Category_Ticket), DisplayName("Voucher footer text"), Editor("TextArea", "3")]
        [Description("Text to appear on the bottom of thermal vouchers")]
        public string Res_TicketFooter { get; set; }


        /// <summary>
        /// Hidden from property grids and given no Category or DisplayName. Its false DefaultValue
        /// equals the CLR default, so a new instance and a reset value agree.
        /// </summary>
        [Browsable(false), DefaultValue(false)]
        public bool Prod_SeasonBelowPriceCode { get; set; }
        #endregion

        #region E-presale

        /// <summary>
        /// Each postage rate string has two comma-separated parts: a flat dollar amount, then a
        /// percentage followed by '&gt;' and a threshold. In this default, '$5' is the flat part
        /// and '3% &gt; $100' the conditional part. Each region is a separate property with its own
        /// rate.
        /// </summary>
        [Category(Category_Shipping), DisplayName("Postage - New Zealand")]
        [Description("Use format '$5, 3% > $100', where $5 is the base rate applied to all transactions and 3% is applied once the value exceeds $100.")]
        [DefaultValue("$5, 3% > $100")]
        public string Web_Postage_NewZealand { get; set; }

        [Category(Category_Shipping), DisplayName("Postage - Australia")]
        [Description("Use format like '$10, 5% > $100', where $10 is the base rate applied to all transactions and 5% is applied once the value exceeds $100.")]
        [DefaultValue("$10, 5% > $100")]
        public string Web_Postage_Australia { get; set; }

        [Category(Category_Shipping), DisplayName("Postage - International")]
        [Description("Use format like '$15, 10% > $50', where $15 is the base rate applied to all transactions and 10% is applied once the value exceeds $100.")]
        [DefaultValue("$15, 10% > $50")]
        public string Web_Postage_International { get; set; }

        /// <summary>
        /// The example uses three-letter country codes joined by commas. There is no DefaultValue,
        /// so a new instance holds null.
        /// </summary>
        [Category(Category_Shipping), DisplayName("Postage country restrictions")]
        [Description("CSV list of countries to restrict website postage to. Eg: NZL,AUS,GBR,USA")]
        public string Web_Postage_Countries { get; set; }

        [Category(Category_OnlineReservation), DisplayName("Display full departures")]
        [Description("Show departures with no spaces available on the departure list using the 'Full departures message'.")]
        [DefaultValue(true)]
        public bool Web_ShowFull { get; set; }

        [Category(Category_OnlineReservation), DisplayName("Display departed trips")]
        [Description("Show departures after the scheduled trip time has passed with the message 'Departed'.")]
        [DefaultValue(true)]
        public bool Web_ShowDeparted { get; set; }

        /// <summary>
        /// Used together with Web_ShowFull above: that flag decides whether full departures are
        /// listed, and this text replaces their booking button.
        /// </summary>
        [Category(Category_OnlineReservation), DisplayName("Full departures message")]
        [Description("If a departure is full (no space available) the specified message will replace the book now button. E.g. Sold out.")]
        [DefaultValue("Sorry, trip full")]
        public string Web_FullMessage { get; set; }

        [Category(Category_OnlineReservation), DisplayName("Departure closed message")]
        [Description("When an online departure is closed, the specified message will appear instead of the book now button.")]
        [DefaultValue("Trip closed. Please call")]
        public string Web_ClosedMessage { get; set; }

        /// <summary>
        /// Minutes before departure. With the default 90, a 14:00 departure shows as closed from
        /// 12:30. Res_AddCutoff, default 60, is meant to stay smaller than this value.
        /// </summary>
        [Category(Category_OnlineReservation), DisplayName("Closed trip time offset")]
        [Description("The number of minutes prior to departure to show the departure as closed on the website. The setting 'Increase pax offset' determines whether the booking is saveable.")]
        [DefaultValue(90)]
        public int Web_ClosedOffsetMinutes { get; set; }       
        
        /// <summary>
        /// With the default 5, a departure with eight free places displays '5+', while one with
        /// three free places displays '3'.
        /// </summary>
        [Category(Category_OnlineReservation), DisplayName("Maximum available places")]
        [Description("If the remaining spaces available on a departure exceeds the maximum number specified, a + symbol will appear after the number. E.g. 5+.")]
        [DefaultValue(5)]
        public int Web_MaxPlacesAvail { get; set; }

        [Category(Category_OnlineReservation), DisplayName("Number of days to display")]
        [Description("The number of days after the selected date to display availability.")]
        [DefaultValue(1)]
        public int Web_DisplayDays { get; set; }

        /// <summary>
        /// A comma-and-space separated list of HH:mm times. The default yields eight hourly rows,
        /// from 10:00 through 17:00.
        /// </summary>
        [Category(Category_OnlineReservation), DisplayName("Dummy availability times")]
        [Description("Used for hire products to show 'fully booked' time rows")]
        [DefaultValue("10:00, 11:00, 12:00, 13:00, 14:00, 15:00, 16:00, 17:00")]
        public string Web_DummyTimes { get; set; }

        [Category(Category_OnlineReservation), DisplayName("Dynamic promotions")]
        [Description("Show dynamic 'Auto apply' promotion on your website")]
        [DefaultValue(false)]
        public bool Web_DynamicPromotions { get; set; }

        [Category(Category_OnlineReservation), DisplayName("Attention required")]
        [Description("Set attention required for online bookings")]
        [DefaultValue(true)]
        public bool Web_AttentionRequired { get; set; }

        /// <summary>
        /// The four Web_SendEmailToOperator_* flags each switch one trigger for the operator
        /// notification sent to Email_Operations. All four are false by default, so no trigger is
        /// enabled on a new instance or after a reset.
        /// </summary>
        [Category(Category_Communication), DisplayName("'Booking change notifications' - Agent booking created")]
        [Description("An email should be sent to the operator when a booking is created by an agent via Online Exchange,Viator, Agent Portal, Rezdy or the Ibis API")]
        [DefaultValue(false)]
        public bool Web_SendEmailToOperator_AgentBookingCreated { get; set; }

        [Category(Category_Communication), DisplayName("'Booking change notifications' - Booking changed")]
        [Description("An email should be sent to the operator when a booking is changed via Ecommerce, Online Exchange,Viator, Agent Portal, Rezdy or the Ibis API (change does not include note)")]
        [DefaultValue(false)]
        public bool Web_SendEmailToOperator_BookingChanged { get; set; }

        [Category(Category_Communication), DisplayName("'Booking change notifications' - Booking created with a note or the note has changed")]
        [Description("An email should be sent to the operator when a booking is created or changed via Ecommerce, Online Exchange,Viator, Agent Portal, Rezdy or the Ibis API that has a note")]
        [DefaultValue(false)]
        public bool Web_SendEmailToOperator_BookingHasNote { get; set; }

        [Category(Category_Communication), DisplayName("'Booking change notifications' - Booking created in Ecommerce")]
        [Description("An email should be sent to the operator when a booking is created via Ecommerce")]
        [DefaultValue(false)]
        public bool Web_SendEmailToOperator_EcommerceCreated { get; set; }

        [Category(Category_Communication), DisplayName("Customer email style")]
        [Description("Style of email to send to the customer after an online sale")]
        [DefaultValue(CustomerSaleEmailRule.Booking)]
        public CustomerSaleEmailRule Email_CustomerSaleRule { get; set; }

        [Category(Category_Website), DisplayName("Upselling points"), Editor("TextArea", "html")]
        [Description("Upselling points to display when selecting a departure for a booking")]
        public string Web_USPs { get; set; }

        [Category(Category_Website), DisplayName("Disclaimer"), Editor("TextArea", "html")]
        [Description("Displays the specified terms and conditions (if text is entered), or redirects to a website if your text begins with http(s)://.")]
        public string Web_Disclaimer { get; set; }

        /// <summary>
        /// Uses the same -1 and 0 sentinels as POS_PromptUserTimeout but is an independent value,
        /// so the POS and scheduler screens can use different timeouts.
        /// </summary>
        [Category(Category_Scheduler), DisplayName("Prompt user timeout")]
        [Description("Seconds since the last pin prompt was required from the the user.Special values : -1 = never prompt, 0 = always prompt")]
        [DefaultValue(0)]
        public int Scheduler_PromptUserTimeout { get; set; }


        [Category(Category_Website), DisplayName("Email communication policy"), Editor("TextArea", "html")]
        [Description("Enter your email communication policy here, or redirect to a page on your website by specifying a fully formed URL e.g. http(s)://yourwebsite.com/privacypolicy.")]
        public string Web_EmailMeRules { get; set; }

        [Category(Category_Website), DisplayName("Reschedule instructions"), Editor("TextArea", "html")]
        [Description("Enter instructions displayed on the Cart page about rules and how to reschedule")]
        public string Web_EditCartInstructions { get; set; }


        #endregion

        #region Check-in
        /// <summary>
        /// Most check-in form settings below have no DefaultValue attribute, so their captions,
        /// blurbs and links start null on a new instance.
        /// </summary>
        [Category(Category_Checkin), DisplayName("Form settings - Pre-arrival allow edit")]
        [Description("Allow a customer to edit the other customers on a booking")]
        public bool Checkin_PreArrivalAllowEdit { get; set; }

        [Category(Category_Checkin), DisplayName("Form settings - Pre-arrival caption")]
        [Description("Heading displayed on the pre-arrival home page")]
        public string Checkin_PreArrivalCaption { get; set; }

        [Category(Category_Checkin), DisplayName("Pre-arrival text"), Editor("TextArea", "html")]
        [Description("Text/html displayed on the pre-arrival home page")]
        public string Checkin_PreArrivalBlurb { get; set; }

        [Category(Category_Checkin), DisplayName("Form Settings - On-site caption")]
        [Description("Heading displayed on the on-site home page")]
        public string Checkin_OnSiteCaption { get; set; }

        [Category(Category_Checkin), DisplayName("On-site text"), Editor("TextArea", "html")]
        [Description("Text/html displayed on the on-site home page")]
        public string Checkin_OnSiteBlurb { get; set; }

        [Category(Category_Checkin), DisplayName("On-site thank you message"), Editor("TextArea", "html")]
        [Description("Text/html displayed on the on-site thank you page")]
        public string Checkin_OnSiteThankyou { get; set; }

        [Category(Category_Checkin), DisplayName("Pre-arrival thank you message"), Editor("TextArea", "html")]
        [Description("Text/html displayed on the pre-arrival thank you page")]
        public string Checkin_PreArrivalThankyou { get; set; }

        [Category(Category_Checkin), DisplayName("Form Settings - On-site completed link")]
        [Description("http or html anchor link displayed on the on-site thank you page")]
        public string Checkin_OnSiteCompletedLink { get; set; }

        [Category(Category_Checkin), DisplayName("Signature prompt"), Editor("TextArea", "html"), DefaultValue("")]
        [Description("Text that appears above where the customer signs")]
        public string Checkin_SignPrompt { get; set; }

        [Category(Category_Checkin), DisplayName("Terms and Conditions"), Editor("TextArea", "html"), DefaultValue("")]
        [Description("The terms and conditions the customer agrees to")]
        public string Checkin_Terms { get; set; }

        [Category(Category_Checkin), DisplayName("Form settings - Allow multi-page"), DefaultValue(false)]
        [Description("Use the multipage for check-in")]
        public bool Checkin_MultiPage { get; set; }

        /// <summary>
        /// The default lists every overridable field as 'Key=' followed by '~', the separator
        /// between entries. Writing text after the '=' supplies a caption for that field, and the
        /// word hidden hides it. For example, 'Phone=Mobile~Gender=hidden~' relabels the phone
        /// field and hides gender.
        /// </summary>
        [Category(Category_Checkin), DisplayName("Form settings - Caption overrides"), DefaultValue("FirstName=~LastName=~Email=~Phone=~Gender=~Age=~WhereFrom=~HowFindUs=~Signature=~EmailMe=~Medical=~"), Editor("TextArea", "text")]
        [Description("Used to override the names on the check-in form. 'hidden' will hide the field. FirstName, LastName, Email, Phone, Gender, Age, WhereFrom, HowFindUs, Signature, Medical, EmailMe=")]
        public string Checkin_CaptionOverrides { get; set; }

        [Category(Category_Checkin), DisplayName("Form Settings - Start page caption"), DefaultValue("Start Check-in")]
        [Description("Text above the 'Booking ID or Name' field")]
        public string Checkin_OnsiteStartCaption { get; set; }

        /// <summary>
        /// A lower and an upper bound joined by a hyphen, as in the default 10-90.
        /// Checkin_WeightRange further down uses the same form, with a default of 40-110.
        /// </summary>
        [Category(Category_Checkin), DisplayName("Customer details - Age range"), DefaultValue("10-90")]
        [Description("Used to generate a numeric drop down list of ages to select. Format like: 10-90")]
        public string Checkin_AgeRange { get; set; }

        [Category(Category_Checkin), DisplayName("Report questions"), DefaultValue("")]
        [Description("Comma separated list of questions to include in the checkin report")]
        public string Checkin_ReportQuestions { get; set; }

        [Category(Category_Checkin), DisplayName("Customer details - Weight range"), DefaultValue("40-110")]
        [Description("Used to generate a numeric drop down list of weights to select. Format like: 40-110")]
        public string Checkin_WeightRange { get; set; }

        /// <summary>
        /// The entries in the default are separated by a vertical bar with spaces around it, for
        /// example 'Male | Female | Other'. Checkin_MedicalList uses the same separator.
        /// </summary>
        [Category(Category_Checkin), DisplayName("Customer details - Gender list"), DefaultValue("Male | Female | Other")]
        [Description("A vertical bar separated list eg: Male | Female | Other")]
        public string Checkin_GenderList { get; set; }

        /// <summary>
        /// Separated by vertical bars like Checkin_GenderList. In the default, one entry ends with
        /// a '^' marker that no other entry carries.
        /// </summary>
        [Category(Category_Checkin), DisplayName("Customer details - Medical list"), DefaultValue("High blood pressure | Heart conditions | Epilepsy | Pregnancy | Other (please provide detail)^ | None")]
        [Description("A vertical bar separated list of medical conditions eg: High blood pressure,Heart conditions,Epilepsy,Pregnancy,Other (please provide detail),None")]
        public string Checkin_MedicalList { get; set; }

        [Category(Category_Checkin), DisplayName("Customer details - Medical Multi line"), Editor("TextArea", "text")]
        [Description("Multi line with captions and footer. Use: #Caption for a caption <br/> *text for a checkbox and text after a section for a footer")]
        public string Checkin_MedicalMultiLine { get; set; }

        [Category(Category_Checkin), DisplayName("App settings - Use booking customer"), DefaultValue(true)]
        [Description("When auto generating checkin records, use the person who created the initial booking")]
        public bool Checkin_UseHeaderPerson { get; set; }

        /// <summary>
        /// Four disclaimer slots repeat the same caption, questions and document triple. Only slot
        /// 4 adds an age trigger (Checkin_Disclaimer4_Age). Because a caption's first letter serves
        /// as its code, two captions starting with the same letter would share a code.
        /// </summary>
        [Category(Category_CheckinDisclaimer), DisplayName("Disclaimer 1 caption")]
        [Description("Header text explaining the purpose of the agreement. First letter is used as a 'code'")]
        public string Checkin_Disclaimer1_Caption { get; set; }

        /// <summary>
        /// A comma-separated list of question names drawn from the base set, for example
        /// 'PhoneEmail,Medical'. Slots 2 to 4 use the same format.
        /// </summary>
        [Category(Category_CheckinDisclaimer), DisplayName("Disclaimer 1 questions"), Editor("TextArea", "text")]
        [Description("Comma separated list of PersonQuestions to ask. Base questions: PhoneEmail,Address,AgeGender,Marketing,Medical")]
        public string Checkin_Disclaimer1_Questions { get; set; }

        [Category(Category_CheckinDisclaimer), DisplayName("Disclaimer 1 document"), Editor("TextArea", "Html")]
        [Description("Test agreeing to. If present signature box is displayed")]
        public string Checkin_Disclaimer1_Document { get; set; }

        [Category(Category_CheckinDisclaimer), DisplayName("Disclaimer 2 caption")]
        [Description("Header text explaining the purpose of the agreement. First letter is used as a 'code'")]
        public string Checkin_Disclaimer2_Caption { get; set; }

        [Category(Category_CheckinDisclaimer), DisplayName("Disclaimer 2 questions"), Editor("TextArea", "text")]
        [Description("Comma separated list of PersonQuestions to ask. Base questions: PhoneEmail,Address,AgeGender,Marketing,Medical")]
        public string Checkin_Disclaimer2_Questions { get; set; }

        [Category(Category_CheckinDisclaimer), DisplayName("Disclaimer 2 document"), Editor("TextArea", "Html")]
        [Description("Test agreeing to. If present signature box is displayed")]
        public string Checkin_Disclaimer2_Document { get; set; }

        [Category(Category_CheckinDisclaimer), DisplayName("Disclaimer 3 caption")]
        [Description("Header text explaining the purpose of the agreement. First letter is used as a 'code'")]
        public string Checkin_Disclaimer3_Caption { get; set; }

        [Category(Category_CheckinDisclaimer), DisplayName("Disclaimer 3 questions"), Editor("TextArea", "text")]
        [Description("Comma separated list of PersonQuestions to ask. Base questions: PhoneEmail,Address,AgeGender,Marketing,Medical")]
        public string Checkin_Disclaimer3_Questions { get; set; }

        [Category(Category_CheckinDisclaimer), DisplayName("Disclaimer 3 document"), Editor("TextArea", "Html")]
        [Description("Test agreeing to. If present signature box is displayed")]
        public string Checkin_Disclaimer3_Document { get; set; }

        [Category(Category_CheckinDisclaimer), DisplayName("Disclaimer 4 caption")]
        [Description("Header text explaining the purpose of the agreement. First letter is used as a 'code'")]
        public string Checkin_Disclaimer4_Caption { get; set; }

        [Category(Category_CheckinDisclaimer), DisplayName("Disclaimer 4 questions"), Editor("TextArea", "text")]
        [Description("Comma separated list of PersonQuestions to ask. Base questions: PhoneEmail,Address,AgeGender,Marketing,Medical")]
        public string Checkin_Disclaimer4_Questions { get; set; }

        [Category(Category_CheckinDisclaimer), DisplayName("Disclaimer 4 document"), Editor("TextArea", "Html")]
        [Description("Test agreeing to. If present signature box is displayed")]
        public string Checkin_Disclaimer4_Document { get; set; }

        /// <summary>
        /// An inclusive upper age: with the default 16, a 16-year-old triggers disclaimer 4 and a
        /// 17-year-old does not. It is stored as an int and starts at 0 on a new instance.
        /// </summary>
        [Category(Category_CheckinDisclaimer), DisplayName("Disclaimer 4 trigger years"), DefaultValue(16)]
        [Description("The age less than or equal to to trigger this agreement")]
        public int Checkin_Disclaimer4_Age { get; set; }

        /// <summary>
        /// Needs a complete URL including the scheme. Web_RestCartUrl's 'home' option sends the
        /// customer to this address.
        /// </summary>
        [Category(Category_Website), DisplayName("Cart home URL")]
        [Description("Fully formed URL for where the customer will return once they have completed an online transaction")]
        [DefaultValue("https://www.vendor.example/")]
        public string Web_HomeURL { get; set; }

        /// <summary>
        /// Holds either a keyword or a URL in one string field. The 'home' keyword defers to
        /// Web_HomeURL, so both settings must be set for that option.
        /// </summary>
        [Category(Category_Website), DisplayName("Cart reset action")]
        [Description("'Cart' to stay on empty cart page, 'index' to return to the home/index selection page, 'home' to goto the home URL. Or a specific URL.")]
        [DefaultValue("Index")]
        public string Web_RestCartUrl { get; set; }

        /// <summary>
        /// With the default 50, an event with 75 free spaces displays '50+'. Setting 0 hides the
        /// number entirely instead of capping it.
        /// </summary>
        [Category(Category_Website), DisplayName("Maximum event places")]
        [Description("If the remaining spaces available for an event exceeds the maximum number specified, a + symbol will appear after the number. E.g. 50+. Set to 0 to hide the space display")]
        [DefaultValue(50)]
        public int Web_MaxEventSpace { get; set; }

        [Category(Category_Website), DisplayName("Continue shopping URL")]
        [Description("Show a button on the cart pannel which links to this page")]
        [DefaultValue("")]
        public string Web_ContinueShopping { get; set; }

        #endregion

        #region IBIS Reservations

        [Category(Category_Reservation), DisplayName("Edit checked in booking password")]
        [Description("Password to enable a booking that has been checked in to be edited")]
        public string Res_CheckinEditPwd { get; set; }

        [Category(Category_Reservation), DisplayName("Edit locked booking password")]
        [Description("Specify a password to allow a reservation to be edited that has been locked.")]
        [DefaultValue("")]
        public string Res_LockedBookingPwd { get; set; }

        [Category(Category_Reservation), DisplayName("Default region")]
        [Description("The default region for the ticketing screen")]
        [DefaultValue("")]
        public string Res_DefaultRegion { get; set; }

        /// <summary>
        /// 0 disables locking. With 3, a booking that departed on a Monday locks from Thursday and
        /// can then be edited only with Res_LockedBookingPwd.
        /// </summary>
        [Category(Category_Reservation), DisplayName("Lock booking after x days")]
        [Description("Number of days after departure to lock a booking so it can only be edited with a password. Value of 0 will not lock booking.")]
        [DefaultValue(0)]
        public int Res_LockBookingAfterXDays { get; set; }

        #endregion

        #region Reservations

        [Category(Category_Company), DisplayName("Company name")]
        [Description("Name of your company. Appears at the top of the IBIS application.")]
        [DefaultValue("")]
        public string Company_Name { get; set; }

        [Category(Category_Company), DisplayName("Company bank account number")]
        [Description("Appears in the remittance advice section of invoices generated from IBIS.")]
        [DefaultValue("")]
        public string Company_BankAcctNum { get; set; }

        /// <summary>
        /// Failures are counted within a 24-hour period. With the default 10, the eleventh failed
        /// logon in that window sets the account to not active.
        /// </summary>
        [Category(Category_Company), DisplayName("Inactivate user logon fail count")]
        [Description("If logon fails more that this number in a 24 hour period the user's account is set to 'not active'")]
        [DefaultValue(10)]
        public int Company_LogonFailCount { get; set; }

        [Category(Category_Invoicing), DisplayName("Detailed POS invoices")]
        [Description("Show increased detail in an invoice derrived from POS")]
        [DefaultValue(true)]
        public bool Invoice_SplitInvoiceByPLU { get; set; }
        #endregion 

        #region IBIS Moba Checkin

        [Category(Category_Checkin), DisplayName("Enable Check-in")]
        [Description("Specify default check-in popup to display on the booking screen.")]
        [DefaultValue(CheckInProcess.None)]
        public CheckInProcess Res_CheckInProcess { get; set; }

        /// <summary>
        /// The DefaultValue gives the raw integer 10 rather than an enum member. In
        /// eBookStatusCheckinBehaviour, 10 is ToCheckedInAfterOnline.
        /// </summary>
        [Category(Category_Checkin), DisplayName("App settings - Booking status change")]
        [Description("Specify the status that a booking is set to after online check-in is completed")]
        [DefaultValue(10)]
        public eBookStatusCheckinBehaviour Res_DefaultOnlineCheckedInStatus { get; set; }

        /// <summary>
        /// DefaultValue(0) corresponds to PaxCount, the zero member of eCheckinTriggerRule and also
        /// the starting value.
        /// </summary>
        [Category(Category_Checkin), DisplayName("App settings - Front desk completion rule")]
        [Description("The rule or field required for a person to be considered checked-in")]
        [DefaultValue(0)]
        public eCheckinTriggerRule Res_CheckinTriggerRule { get; set; }

        #endregion

        #region Tax rules
        /// <summary>
        /// The four names are numbered 0 to 3 while their DisplayNames count first to fourth. So
        /// Tax_Rule0 is labelled the first tax rule and Tax_Rule3 the fourth.
        /// </summary>
        [Category(Category_Tax), DisplayName("Name of the first tax rule"), DefaultValue("")]
        [Description("")]
        public string Tax_Rule0 { get; set; }

        [Category(Category_Tax), DisplayName("Name of the second tax rule"), DefaultValue("")]
        [Description("")]
        public string Tax_Rule1 { get; set; }

        [Category(Category_Tax), DisplayName("Name of the third tax rule"), DefaultValue("")]
        [Description("")]
        public string Tax_Rule2 { get; set; }

        [Category(Category_Tax), DisplayName("Name of the fourth tax rule"), DefaultValue("")]
        [Description("")]
        public string Tax_Rule3 { get; set; }
        #endregion

        #region Scheduler

        /// <summary>
        /// The alert fires above the threshold. With the default 4, a manager with 5 appointments
        /// triggers it and one with 4 does not.
        /// </summary>
        [Category(Category_Scheduler), DisplayName("Maximum manager appointments"), DefaultValue(Default_Scheduler_MaxManagerAppointments)]
        [Description("The number of appointments assigned to a manager above which an alert is triggered")]
        public int Scheduler_MaxManagerAppointments { get; set; }

        /// <summary>
        /// Adds up appointment minutes per manager. With the default 300, a manager holding 310
        /// minutes of appointments exceeds it.
        /// </summary>
        [Category(Category_Scheduler), DisplayName("Maximum manager time (minutes)"), DefaultValue(Default_Scheduler_MaxManagerTimeMins)]
        [Description("The total number number of minutes for appointments assigned to a manager above which an alert is triggered")]
        public int Scheduler_MaxManagerTimeMins { get; set; }
        #endregion

        #region SMS

        /// <summary>
        /// The three SMS properties are written with expanded braces but are still plain
        /// auto-properties with no logic. None has a DefaultValue, so each starts null.
        /// </summary>
        [Category(Category_Integrations), DisplayName("SMS integration API - User name")]
        [Description("The user name for the SMS integration that is used to send text messages")]
        public string Web_SMS_ApiUserName
        {
            get; set;
        }

       [Category(Category_Integrations), DisplayName("SMS integration API - Password")]
        [Description("The password for the SMS integration that is used to send text messages")]
        public string Web_SMS_ApiPassword
        {
            get; set;
        }

        [Category(Category_Integrations), DisplayName("SMS integration API - Short code")]
        [Description("Short code to use when sending text messages")]
        public string Web_SMS_ShortCode
        {
            get; set;
        }


        #endregion

        #region OnlineExchange

        [Category(Category_OnlineExchange), DisplayName("Invitation email message")]
        [Description("Message to include when sending an invite to an online exchange")]
        [DefaultValue("Please book us online using this connection")]
        public string OnlineEx_InviteMsg { get; set; }
        #endregion

        #region Online pay / payment surcharge
        /// <summary>
        /// The category is given as a literal whose text equals Category_OnlineReservation, so the
        /// setting groups with those settings. Changing that constant's text would leave this
        /// setting under the old heading. The value is a PLU code and a rate joined by '|'; a '%'
        /// or '$' sign on the rate chooses between a percentage and a flat fee.
        /// </summary>
        [Category("E-Commerce Reservations"), DisplayName("Booking fee"), DefaultValue(""), Description("PLU code and rate to use for booking fees (blank = none). In format '123|5%' or '123|$10' where 123 is the PLU code")]
        public string Web_BookingFee { get; set; }
        #endregion Online pay / payment surcharge

        #region Trip offset and pax offset

        /// <summary>
        /// With 60, a 14:00 departure stops accepting more people from 13:00. Keeping this below
        /// Web_ClosedOffsetMinutes (default 90) means the website shows the trip as closed before
        /// this cutoff is reached.
        /// </summary>
        [Category(Category_OnlineReservation), DisplayName("Increase pax offset"), DefaultValue(60)]
        [Description("The length of time in minutes ahead of the departure time when the number of people on a booking cannot be increased. This influences creating new bookings. This should be less than 'Closed trip time offset'")]
        public int Res_AddCutoff { get; set; }

        /// <summary>
        /// Independent of Res_AddCutoff even though both default to 60. Reductions and
        /// cancellations can therefore be allowed later or earlier than increases.
        /// </summary>
        [Category(Category_OnlineReservation), DisplayName("Decrease pax offset"), DefaultValue(60)]
        [Description("Time offset in minutes before the departure time when the number of people can be decreased or the booking cancelled.")]
        public int Res_DecreaseCutoff { get;set; }

        /// <summary>
        /// The third minute offset. It governs text fields only, so name, voucher and note edits
        /// can have a deadline separate from changes to the number of people.
        /// </summary>
        [Category(Category_OnlineReservation), DisplayName("Edit Booking offset"), DefaultValue(60)]
        [Description("Time offset in minutes before the departure time that text fields can be edited such as Name, Voucher, Note")]
        public int Res_EditCutoff { get; set; }
        #endregion Trip offset and pax offset

        #region Ticketing (IBIS 8) 

        /// <summary>
        /// None of the legacy ticketing settings in this region has a DefaultValue. Each starts
        /// false or null, and an editor reset has no recorded default to apply.
        /// </summary>
        [Category(Category_TicketLegacy), DisplayName("Ticketing Account")]
        [Description("Specifies the default account that ticket sales are saved under (i.e. the account creating the invoices). Also used when validating the agent account on the server. If it is the same as that passed in and it is inactive, it is made active.")]
        public string Ticket_AgentAccount { get; set; }

        [Category(Category_TicketLegacy), DisplayName("Show ExtraInfo")]
        [Description("Used to collect extra info on the ticketing screen")]
        public bool Ticket_ShowExtraInfo { get; set; }

        [Category(Category_TicketLegacy), DisplayName("Show Country")]
        [Description("Used to collect country on the ticketing screen")]
        public bool Ticket_ShowCountry { get; set; }

        [Category(Category_TicketLegacy), DisplayName("Extra Info Mandatory")]
        [Description("")]
        public bool Ticket_ExtraInfoMandatory { get; set; }

        [Category(Category_TicketLegacy), DisplayName("Auto confirm referrals")]
        [Description("If set and ticket status <= active and it is a referrral ticket, sets the status as confirmedand the sale date to the current datetime")]
        public bool Ticket_AutoconfirmReferrals { get; set; }

        [Category(Category_TicketLegacy), DisplayName("Use popup to add")]
        [Description("Use pop up to add an option (so you can set ppu, commission, etc)")]
        public bool Ticket_OptionPopup { get; set; }

        [Category(Category_TicketLegacy), DisplayName("Save temp items")]
        [Description("Options saved from ticketing can not be saved permanently")]
        public bool Ticket_NoAddFromTicketing { get; set; }

        [Category(Category_TicketLegacy), DisplayName("Lock sale type")]
        [Description("")]
        public bool Ticket_LockSaleType { get; set; }

        [Category(Category_TicketLegacy), DisplayName("Lock status")]
        [Description("Lock ticket status - Must cancel through wizard")]
        public bool Ticket_LockTicketStatus { get; set; }

        [Category(Category_TicketLegacy), DisplayName("Date on ticket")]
        [Description("if true shows the 'sale' date on the ticket receipt (which is TourBooking.BookingDate) See also https://tracker.vendor.example/f/cases/21634/")]
        public bool Ticket_SaleDateOnTicket { get; set; }

        [Category(Category_TicketLegacy), DisplayName("Save historic pwd")]
        [Description("Password to save historic ticket")]
        public string Ticket_PwdSaveHistoric { get; set; }

        [Category(Category_TicketLegacy), DisplayName("Show packages")]
        [Description("Show groups containing word 'package'")]
        public bool Ticket_ShowPackageGroups { get; set; }

        [Category(Category_TicketLegacy), DisplayName("Extra marketing info")]
        [Description("Shows the more detailed marketing popup in ticketing.")]
        public bool Ticket_CollectExtraMarketingInfo { get; set; }

        [Category(Category_TicketLegacy), DisplayName("Ticket contact")]
        [Description("On thermal tickets, if set to true it will use the contact linked to the agent for invoicing details, else it will use the company accounts contact.")]
        public bool Ticket_LocaliseInvoiceTo { get; set; }

        [Category(Category_TicketLegacy), DisplayName("Tree password")]
        [Description("Use tree password to add new operator")]
        public bool Ticket_AddOperatorPassword { get; set; }
        #endregion

        #region Reservations (IBIS 8) 

        [Category(Category_ReservationLegacy), DisplayName("Allow ticket with no payment")]
        [Description("Allow ticket printing / check-in with no payment (these should probably be separated).")]
        public bool Res_AllowPrintNoPayment { get; set; }

        /// <summary>
        /// This setting, Res_ExtraInfo and Res_CountryOrigin take one of three words (Never, Save,
        /// Print) as free text rather than an enum. A misspelt word is therefore stored as given by
        /// the setter.
        /// </summary>
        [Category(Category_ReservationLegacy), DisplayName("Require customer type")]
        [Description("Prompt to record customer type. Possible values: Never, Save, Print (on ticket print)")]
        public string Res_CustomerType { get; set; }

        [Category(Category_ReservationLegacy), DisplayName("Require extra info")]
        [Description("Prompt to record booking extra info. Possible values: Never, Save, Print (on ticket print)")]
        public string Res_ExtraInfo { get; set; }

        [Category(Category_ReservationLegacy), DisplayName("Required country of origin")]
        [Description("Prompt to record country of origin. Possible values: Never, Save, Print (on ticket print)")]
        public string Res_CountryOrigin { get; set; }

        [Category(Category_ReservationLegacy), DisplayName("Pickup required")]
        [Description("Whether the pickup field is required")]
        public bool Res_PickupRequired { get; set; }

        [Category(Category_ReservationLegacy), DisplayName("Prompt post commission")]
        [Description("If enabled. prompts user to post commission for referral and deposit sale types when taking Booking to POS. If false, you must use the post to invoice function to generate pending account records.")]
        public bool Res_AutoReferral { get; set; }

        [Category(Category_ReservationLegacy), DisplayName("Product disclaimer on ticket")]
        [Description("Product disclaimer on ticket (used main disclaimer is no product disclaimer)")]
        public bool Res_ProdDisclaimerOnTicket { get; set; }

        /// <summary>
        /// Must point to a location that every computer can reach, such as a network share. A path
        /// local to one machine would only resolve on that machine.
        /// </summary>
        [Category(Category_ReservationLegacy), DisplayName("Template directory")]
        [Description("The folder containing your Itinerary templates. The template file location must be available to all computers.")]
        public string Dir_Template { get; set; }

        [Category(Category_ReservationLegacy), DisplayName("Company Account's ContactCode")]
        [Description("The contact details that should appear on your invoices and statements.")]
        public string Company_AccountsContactCode { get; set; }

        [Category(Category_ReservationLegacy), DisplayName("Analysis exclude FOC")]
        [Description("Exclude FOC from analysis. Used by both the old analysis and the new online one.")]
        public bool Analysis_ExcludeFOC { get; set; }

        /// <summary>
        /// The six Web_Netsuite_* properties hold connection values for one integration. All are
        /// expanded-brace auto-properties without defaults, so each starts null.
        /// </summary>
        [Category(Category_Integrations), DisplayName("Netsuite integration API - Account")]
        [Description("The Account name for the Netsuite integration")]
        public string Web_Netsuite_Account
        {
            get; set;
        }

        [Category(Category_Integrations), DisplayName("Netsuite integration API - Consumer Key")]
        [Description("The Consumer Key for the Netsuite integration")]
        public string Web_Netsuite_ConsumerKey
        {
            get; set;
        }

        [Category(Category_Integrations), DisplayName("Netsuite integration API - Consumer Secret")]
        [Description("The Consumer Secret for the Netsuite integration")]
        public string Web_Netsuite_ConsumerSecret
        {
            get; set;
        }

        [Category(Category_Integrations), DisplayName("Netsuite integration API - Token Id")]
        [Description("The Token Id for the Netsuite integration")]
        public string Web_Netsuite_TokenId
        {
            get; set;
        }

        [Category(Category_Integrations), DisplayName("Netsuite integration API - Token Id")]
        [Description("The Token Secret for the Netsuite integration")]
        public string Web_Netsuite_TokenSecret
        {
            get; set;
        }

        /// <summary>
        /// Holds Key=value pairs separated by '|', in any order, for example
        /// 'DefCurrencyId=3|TaxSchedId=7'. Each value is an integer identifier.
        /// </summary>
        [Category(Category_Integrations), DisplayName("Netsuite integration API - Internal Ids")]
        [Description("Various internal Ids (integers) Format (in any order): GroupsListId=aaa|SubGroupsListId=bbb|DefCurrencyId=ccc|DefPriceLevelId=ddd|DefSubsidiaryId=eee| StandardTaxCodeId=fff|ZeroTaxCodeId=ggg|TaxSchedId=hhh|GSTSalesAccountId=iii|GSTPurchasesAccountId=jjj|InventorySavedSearchId=kkk")]
        public string Web_Netsuite_InternalIds
        {
            get; set;
        }

        #endregion 

        #region IBIS app2

        /// <summary>
        /// The base address of the e-commerce site, used when building links. It is distinct from
        /// Web_HomeURL, which is where the cart returns a customer after a transaction.
        /// </summary>
        [Category(Category_Website), DisplayName("Website URL")]
        [Description("URL for the e-commerce website. Used for references such as email links and other references")]
        public string Web_SiteURL { get; set; }

        #endregion 

        #region Robots
        /// <summary>
        /// Holds the directive list verbatim, without quotes, for example noindex,nofollow. The
        /// description states that an iframe-hosted site gets 'noindex,nofollow' whatever this
        /// value says.
        /// </summary>
        [Category(Category_Website), DisplayName("Robots meta tag")]
        [Description("Accepts values in CSV format. Common values are ''(empty), 'noindex', 'nofollow' or 'noindex,nofollow' (DO NOT include single quotations, they are not a part of supported values). Empty = allow indexing in SERPs (search engine result pages). 'noindex' = disallow indexing in SERPs. 'nofollow' = disallow search engines to follow links within the site. 'noindex,nofollow' = both at the same time. If the site is in iframe, it is automatically set to 'noindex,nofollow'")]
        public string Web_RobotMetaTag { get; set; }
        #endregion Robots

        #region SchedulerGrid

        [Category(Category_Reservation), DisplayName("Scheduler Editor"), DefaultValue(eSchedulerEditor.SchedulerBooking)]
        [Description("The screen to use when editing scheduler bookings")]
        public eSchedulerEditor Res_SchedulerEditor { get; set; }

        #endregion

        #region Captions

        /// <summary>
        /// Each caption setting holds key=value entries, each followed by '~'. The DefaultValue
        /// lists every supported key with nothing after '='. To give one caption text, the text
        /// goes after its key, for example 'product=Tours~'.
        /// </summary>
        [Category(Category_Website_Captions), DisplayName("Captions for /Activity/Selection"), DefaultValue("product=~USPs=~empty-day=~column-product=~column-date=~column-time=~column-avail=~"), Editor("TextArea", "text")]
            [Description("product, USPs, empty-day, column-product, column-date, column-time, column-avail")]
        public string Web_Caption_ActivitySelection { get; set; }

        [Category(Category_Website_Captions), DisplayName("Captions for /Activity/AddEdit"), DefaultValue("pickup=~dropoff=~note=~USPs=~column-item=~column-cost=~column-units=~column-total=~note=~promotion-code=~"), Editor("TextArea", "text")]
            [Description("pickup, dropoff, note, USPs, column-item, column-cost, column-units, column-total, note")]
        public string Web_Caption_ActivityAddEdit { get; set; }

        [Category(Category_Website_Captions), DisplayName("Captions for /Retail/Add"), DefaultValue("SoldOutMsg=~SizeColour=~Units=~AddToCart=~Details=~"), Editor("TextArea", "text")]
        [Description("SoldOutMsg, SizeColour, Units, AddToCart, Details")]
        public string Web_Caption_Retail { get; set; }

        [Category(Category_Website_Captions), DisplayName("Captions for /GiftVoucher/Add"), DefaultValue("VoucherTo=~VoucherFrom=~VoucherMessage=~AddToCart=~SampleOnlyMsg=~"), Editor("TextArea", "text")]
        [Description("VoucherTo, VoucherFrom, VoucherMessage, AddToCart, SampleOnlyMsg")]
        public string Web_Caption_GiftVoucher { get; set; }

        /// <summary>
        /// paymethods-css is the one key here whose default is not empty. Its value is a
        /// space-separated list of payment method names, which the Description repeats in brackets.
        /// </summary>
        [Category(Category_Website_Captions), DisplayName("Captions for /checkout/PayForCart"), DefaultValue("Caption=~FirstName=~LastName=~Phone=~Email=~MarketingRegion=~MarketingSource=~BookingNote=~DeliveryNote=~EmailMe=~PayMethod=~priceCaption=~paymethods-css=visa mastercard amex jcb diners unionpay alipay wechatpay account2account googlepay applepay klarna farmlands~summaryFooter=~TermsAndConditions=~bookingFees=~cartSummaryHeading=~cartSummaryHeadingMobile=~"), Editor("TextArea", "text")]
            [Description("Caption, FirstName, LastName, Phone, Email, MarketingRegion, MarketingSource, BookingNote, DeliveryNote, EmailMe, PayMethod, paymethods-css (visa mastercard amex jcb diners unionpay alipay wechatpay account2account googlepay applepay klarna farmlands), summaryFooter, TermsAndConditions, bookingFees, cartSummaryHeading, cartSummaryHeadingMobile")]
        public string Web_Caption_Checkout { get; set; }

        [Category(Category_Website_Captions), DisplayName("Captions for /Cart/Index"), DefaultValue("caption=~caption-mobile=~column-item=~column-price=~column-units=~column-total=~section-admission=~section-event=~section-retail=~section-membership=~section-giftVoucher=~section-booking=~section-giftVoucherRedemption=~section-surcharge=~promoOrGiftVoucher=~continueShopping=~resetCart=~cartEmpty=~priceCaption=~summaryFooter=~summaryPostage=~bookingFees=~edit=~reschedule=~cancel=~eitResetCart=~cartSummaryHeading=~cartSummaryHeadingMobile=~"), Editor("TextArea", "text")]
            [Description("caption, caption-mobile, column-item, column-price, column-units, column-total, section-admission, section-event, section-retail, section-membership, section-giftVoucher, section-booking, section-giftVoucherRedemption, section-surcharge, promoOrGiftVoucher, continueShopping, resetCart, cartEmpty, priceCaption, summaryFooter, summaryPostage, bookingFees, edit, reschedule, cancel, eitResetCart, cartSummaryHeading, cartSummaryHeadingMobile")]
        public string Web_Caption_Cart { get; set; }

        /// <summary>
        /// Unlike the other caption strings, every key except footer-css carries default text, for
        /// example 'giftVoucher=Gift Vouchers'.
        /// </summary>
        [Category(Category_Website_Captions), DisplayName("Menu captions"), DefaultValue("admission=Admission tickets~event=Events~retail=Retail~membership=Membership~giftVoucher=Gift Vouchers~activity=Activities~transport=Transport~appointment=Appointments~hire=Hire~package=Packages~footer-css=~"), Editor("TextArea", "text")]
            [Description("admission, event, retail, membership, giftVoucher, activity, transport, appointment, hire, package, ")]
        public string Web_Menu { get; set; }

        #endregion 

        #region API settings

        /// <summary>
        /// Each entry should be an origin (scheme, host and optional port), which is the form the
        /// Access-Control-Allow-Origin header uses. That is why a trailing slash is excluded.
        /// </summary>
        [Category(Category_Website), DisplayName("Valid CORS sites")]
        [Description("Valid URLs for Cross-Origin Resource Sharing policy (Access-Control-Allow-Origin header) for JSON endpoints. Comma-seperated list of URLs like https://www.vendor.example, https://demo.vendor.example. DO NOT include the trailing slash")]
        public string Web_CrossOriginRequests { get; set; }
        #endregion API settings

        #region Stock Management 

        /// <summary>
        /// The weekly average is the units sold over the last N weeks divided by N. With the
        /// default 12 and 240 units sold, the average is 20 units per week.
        /// </summary>
        [Category(Category_Stock), DisplayName("Weeks to use for 'Weeks of Supply' (WOS) calculations"), DefaultValue(12)]
        [Description("The number of weeks to use to get an average per week of the number of stock units sold")]
        public int Stock_NumWeeksForAvgWOS { get; set; }

        [Category(Category_Stock), DisplayName("Allow non-stock items to be included in a Supplier Purchase")]
        [Description("Used to include items such as cafe perishables in a purchase"), DefaultValue(false)]
        public bool Stock_NoStockItemsInPurchases { get; set; }

        [Category(Category_Stock), DisplayName("Use Approval required locking")]
        [Description("Locks a Purchase at status Approval Requested. Requires API integration to progress purchase"), DefaultValue(false)]
        public bool Stock_UseApprovalRequired { get; set; }

        /// <summary>
        /// A non-empty list narrows stock credits to the listed user codes, for example 'U01,U02'.
        /// There is no DefaultValue, so a new instance holds null.
        /// </summary>
        [Category(Category_Stock), DisplayName("Credit note userCode restrictions")]
        [Description("Comma separated list of user codes who can perform Stock Credits. Blank is all users")]
        public string Stock_CreditNoteUsers { get; set; }
        #endregion

        #region Webstore settings
        [Category(Category_Website), DisplayName("Filter products by business unit")]
        [Description("In the selection screen filter the product list byt the business unit of the filter product or group")]
        public bool Web_FilterProductsByBusinessUnit { get; set; }
        #endregion

        #region Web - Admission
        [Category(Category_Website_Captions), DisplayName("Captions for /Admission/Add"), DefaultValue("item=~unitCost=~units=~total=~note=~"), Editor("TextArea", "text")]
            [Description("item, unitCost, units, total, note")]
        public string Web_Caption_Admission_AddEdit { get; set; }
        #endregion

        #region Web - Appointment / Scheduler
        [Category(Category_Website_Captions), DisplayName("Captions for /Appointment/Selection"), DefaultValue("product=~price=~productPriceMobile=~date=~selectTreatment=~unitCost=~total=~"), Editor("TextArea", "text")]
            [Description("product, price, productPriceMobile, date, selectTreatment, unitCost, total")]
        public string Web_Caption_Appointment_Selection { get; set; }

        [Category(Category_Website_Captions), DisplayName("Captions for /Appointment/AddEdit"), DefaultValue("selectTreatment=~unitCost=~total=~addOns=~note=~"), Editor("TextArea", "text")]
            [Description("selectTreatment, unitCost, total, addOns, note")]
        public string Web_Caption_Appointment_AddEdit { get; set; }
        #endregion

        #region Web - Event
        [Category(Category_Website_Captions), DisplayName("Captions for /Event/Add"), DefaultValue("item=~unitCost=~units=~total=~note=~"), Editor("TextArea", "text")]
            [Description("item, unitCost, units, total, note")]
        public string Web_Caption_Event_AddEdit { get; set; }
        #endregion

        #region Web - Hire
        [Category(Category_Website_Captions), DisplayName("Captions for /Hire/Selection"), DefaultValue("Product=~NumResources=~Date"), Editor("TextArea", "text")]
            [Description("Product, NumResources, Date")]
        public string Web_Caption_Hire_Selection { get; set; }

        [Category(Category_Website_Captions), DisplayName("Captions for /Hire/AddEdit"), DefaultValue("resource=~unitCost=~units=~total=~addOns=~note=~"), Editor("TextArea", "text")]
            [Description("resource, unitCost, units, total, addOns, note")]
        public string Web_Caption_Hire_AddEdit { get; set; }
        #endregion

        #region Web - Membership
        [Category(Category_Website_Captions), DisplayName("Captions for /Membership/AddEdit"), DefaultValue("AdminNoteIndividual=~AdminNoteGroup=~AdminNoteGuardian=~firstName=~lastName=~emailAddress"), Editor("TextArea", "text")]
            [Description("AdminNoteIndividual, AdminNoteGroup, AdminNoteGuardian, firstName, lastName, emailAddress")]
        public string Web_Caption_Membership_AddEdit { get; set; }
        #endregion

        #region Web - Packages
        [Category(Category_Website_Captions), DisplayName("Captions for /Packages/Selection"), DefaultValue("date=~package"), Editor("TextArea", "text")]
            [Description("date, package")]
        public string Web_Caption_Packages_Selection { get; set; }

        [Category(Category_Website_Captions), DisplayName("Captions for /Packages/AddEdit"), DefaultValue("note=~"), Editor("TextArea", "text")]
            [Description("note")]
        public string Web_Caption_Packages_AddEdit { get; set; }
        #endregion

        #region Web - Receipt
        /// <summary>
        /// BookNumFormat takes a composite format string with a {0} placeholder, as in 'B# {0}'.
        /// Booking 42 would then render as 'B# 42'.
        /// </summary>
        [Category(Category_Website_Captions), DisplayName("Captions for /Receipt/Index"), DefaultValue("pageTitle=~pageSubTitle=~column-price=~column-units=~column-total=~BookNumFormat=~ExcessPayment=~InsufficientPayment"), Editor("TextArea", "text")]
            [Description("pageTitle, pageSubTitle, column-price, column-units, column-total, BookNumFormat (B# {0}), ExcessPayment, InsufficientPayment")]
        public string Web_Caption_Receipt { get; set; }
        #endregion

        #region Web - Transport
        [Category(Category_Website_Captions), DisplayName("Captions for /Transport/Selection"), DefaultValue("leavingFrom=~goingTo=~selectionInstruction=~leavingFromListMsg=~goingToListMsg"), Editor("TextArea", "text")]
            [Description("leavingFrom, goingTo, selectionInstruction, leavingFromListMsg, goingToListMsg")]
        public string Web_Caption_Transport_Selection { get; set; }

        [Category(Category_Website_Captions), DisplayName("Captions for /Transport/AddEdit"), DefaultValue("column-item=~column-cost=~column-units=~column-total=~pickup=~dropoff=~promotionCode=~note=~"), Editor("TextArea", "text")]
            [Description("column-item, column-cost, column-units, column-total, pickup, dropoff, promotionCode, note")]
        public string Web_Caption_Transport_AddEdit { get; set; }
        #endregion

        #region Resource planner
        /// <summary>
        /// Both resource planner column flags have only a Category and a DisplayName. The trailing
        /// comma inside each attribute list is allowed by C# and changes nothing. Both start false.
        /// </summary>
        [Category(Category_ResourcePlanner), DisplayName("Show Location column"),]
        public bool ResPlanner_ColLocation { get; set; }

        [Category(Category_ResourcePlanner), DisplayName("Show Account column"),]
        public bool ResPlanner_ColAccount { get; set; }

        #endregion Resource planner

        /// <summary>
        /// The starting number of people on a new online booking. Compare Web_MaxPeoplePerBooking,
        /// default 10, which limits how many people one booking may include.
        /// </summary>
        [Category(Category_OnlineReservation), DisplayName("Default booking pax")]
        [Description("The default number of people when making a new booking")]
        [DefaultValue(1)]
        public int Web_DefaultBookingPax { get; set; }

        [Category(Category_Website), DisplayName("Stream ecommerce events")]
        [Description("Streams checkout events to Amazon or Azure services. Requires setup")]
        [DefaultValue(false)]
        public bool Web_StreamEcommerceEvents { get; set; }

        /// <summary>
        /// Works with Web_BookingGiftVoucherPlu, the item code used when a booking is sold as a
        /// gift voucher. This flag enables the option on the website.
        /// </summary>
        [Category(Category_Website), DisplayName("Booking as Gift Vouchers"), DefaultValue(false), Description("Allow booking related product to be purchased as Gift Vouchers. Also see setting 'Reservation gift vouchers PLU' (IBIS setting)")]
        public bool Web_BookingsAsGiftVoucher { get; set; }

        [Category(Category_Website), DisplayName("Allow gift voucher redemption"), DefaultValue(false), Description("Shows the text box on the cart screen allowing a giftvoucher to be credited against a sale")]
        public bool Web_GiftVoucherRedemption { get; set; }     
        
        /// <summary>
        /// Only meaningful when Web_GiftVoucherRedemption is also true. For example, a $100 voucher
        /// applied to a $60 sale is the partial case this flag allows.
        /// </summary>
        [Category(Category_Website), DisplayName("Allow partial gift voucher redemption"), DefaultValue(false), Description("Allow the use of a gift voucher the exceeds the value of the sale ('Allow gift voucher redemption' must be true)")]
        public bool Web_GiftVoucherPartialRedemption { get; set; }

        [Category(Category_Website), DisplayName("Allow postal Gift Vouchers"), DefaultValue(false), Description("Allows for the selection of postall gift vouchers with address")]
        public bool Web_GiftVoucher_AllowPostal { get; set; }

        /// <summary>
        /// A 'd' part switches the meaning from a countdown offset to a time of day. The default
        /// '3h 0m' has no day part, so it is a three-hour offset.
        /// </summary>
        [Category(Category_OnlineReservation), DisplayName("Package cutoff time"), DefaultValue("3h 0m")]
        [Description("Calculates the dateTime when packages are no longer available. '3h 30m' for a timer based offset or '1d 3h 30m' for a time of day")]
        public string Package_CutoffOffset { get; set; }

        #region Online postal

        [Category(Category_Reservation), DisplayName("Prompt Marketing Region/Country"), DefaultValue(false), Description("The user is prompted to enter the marketing region/country when saving a booking")]
        public bool Res_PromptMarketingRegion { get; set; }

        [Category(Category_Reservation), DisplayName("Prompt Extra Info"), DefaultValue(false), Description("The user is prompted to complete the Exta Information field when saving a booking")]
        public bool Res_PromptExtraInfo { get; set; }

        #endregion

        [Category(Category_Website), DisplayName("Ask for transport")]
        [Description("Show Droplist/Checkbox asking the customer whether they require transport")]
        public bool Web_AskForTransport { get; set; }

        [Category(Category_Website), DisplayName("Maximum people per booking"), DefaultValue(10)]
        [Description("Restricts the number of people who can be included on an online booking")]
        public int Web_MaxPeoplePerBooking { get; set; }

        [Category(Category_Website_Captions), DisplayName("- Site title")]
        [Description("Show in the browser tabs and saved URL")]
        public string Web_SiteTitle { get; set; }

        [Category(Category_Website), DisplayName("Support email")]
        [Description("Email addresses (comma separated) to receive notification when there are problems in the ECommerce platform")]
        public string Web_SupportEmail { get; set; }

        /// <summary>
        /// The Measurement ID and the API secret below are used together for server-side
        /// Measurement Protocol calls. Both start null.
        /// </summary>
        [Category(Category_Website), DisplayName("Google Analytics Measurement ID")]
        [Description("Server-side Google Analytics Measurement Protocol - Measurement ID")]
        public string Web_GA_MeasurementID { get; set; }
        [Category(Category_Website), DisplayName("Google Analytics API Secret")]
        [Description("Server-side Google Analytics Measurement Protocol - Secret key")]
        public string Web_GA_ApiSecret { get; set; }

        /// <summary>
        /// The header field takes the script content, while the body field takes only a src value
        /// for the noscript iframe, not markup.
        /// </summary>
        [Category(Category_Website), DisplayName("Google Server-side GTM Snippet - Header")]
        [Description("Server-side GTM header code snippet. This field takes the whole snippet inside the <script> block.")]
        public string Web_ServerSideGTM_Header { get; set; }
        [Category(Category_Website), DisplayName("Google Server-side GTM Snippet - Body")]
        [Description("Server-side GTM body code. This field takes a value for the src attribute for the GA iframe inside the <noscript> block.")]
        public string Web_ServerSideGTM_Body { get; set; }

        /// <summary>
        /// Each entry pairs a short code beginning with '~' with its full name, joined by '=', as
        /// in ~F&amp;B=Food and Beverage.
        /// </summary>
        [Category(Category_Finance), DisplayName("Code overrides")]
        [Description("Used short codes starting with ~ as shortened names. For example ~F&B=Food and Beverage")]
        [Editor("TextArea", "text")]
        public string Finance_CodeOverrides { get; set; }

        [Category(Category_Finance), DisplayName("Email address for integration")]
        [Description("The email address to send finance integration data to")]
        public string Finance_Email { get; set; }

        [Category(Category_Company), DisplayName("Single Sign-On user recovery (migration)")]
        [Description("When migrating to Single Sign-On allow new users to specify an existing logon/password to migrate")]
        [DefaultValue(true)]
        public bool Company_SingleSignOnUserRecovery { get; set; }

        /// <summary>
        /// The result is the smaller of this cap and the real availability. With 99 and 12 places
        /// free, 12 is offered; with 150 free, 99 is offered.
        /// </summary>
        [Category(Category_OnlineReservation), DisplayName("Package maximum available"), DefaultValue(99)]
        [Description("Restricts how many people can be added to a package. Takes the less of this number of the true availability")]
        public int Web_PackageMaxAvail { get; set; }

        /// <summary>
        /// Applies the same minimum rule to API responses. Unlike Web_MaxPlacesAvail, it caps the
        /// number itself rather than adding a '+'.
        /// </summary>
        [Category(Category_ECommerceAPI), DisplayName("Maximum available on API departure request"), DefaultValue(99)]
        [Description("The maximum space displayed to API customers. Takes the less of this number of the true availability")]
        public int API_MaxPlacesAvail { get; set; }

        /// <summary>
        /// Works alongside Email_NullAddress, which supplies a placeholder address for imported
        /// records that have none.
        /// </summary>
        [Category(Category_CustomerManagement), DisplayName("Customer Email required"), DefaultValue(true)]
        [Description("Require email address when customers are added")]
        public bool Customer_EmailRequired { get; set; }

        /// <summary>
        /// When on, an incoming address equal to a stored one causes that person's details to be
        /// overwritten. Two buyers who share an address therefore end up as one person record.
        /// </summary>
        [Category(Category_Website), DisplayName("Match person by email address")]
        [Description("When adding a person from an ECommerce transaction match by email address and overwrite details")]
        public bool Web_MatchPersonByEmail { get; set; }
    }
}
