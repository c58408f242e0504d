/*
 * Holds one business unit's web shop, booking, payment, check-in and notification options as plain
 * auto-properties with no logic of their own. The System.ComponentModel attributes on each
 * property supply the label, help text, optional category and suggested default that a
 * property-grid style editor reads through reflection. Changing a DisplayName or Description
 * changes only what users see, not the stored value. Several string settings pack structured data
 * into one value, such as tilde-separated key=value lists, so code reading them depends on the
 * separators shown in the defaults.
 */
using System.ComponentModel;
using Newtonsoft.Json;
using WelraRix.Server;
using DevExpress.Utils.Filtering;
using System.Data.SqlTypes;

namespace WelraRix.Server.Database.Settings
{
    /// <summary>
    /// DefaultValue attributes only describe a suggested value and do not assign it, so a newly
    /// constructed instance has null strings, zero ints and false bools until something applies the
    /// attributes or stored values.
    /// </summary>
    public class Setting_BusinessUnit
    {
        /// <summary>
        /// Browsable(false) hides this from the property editor, but it stays public and settable,
        /// and Json.NET does not read BrowsableAttribute, so it is still serialized.
        /// </summary>
        [Browsable(false)]
        public int Fk_BusinessUnit { get; set; }

        /// <summary>
        /// Shared category name that groups the six check-in properties in the editor, so renaming
        /// this string moves all six at once.
        /// </summary>
        private const string Category_Checkin = "Check-in";

        [DisplayName("Account for ticketing sales")]
        [Description("Use this account when selling tickets for other suppliers. Should be a Cash account")]
        public string Account_Ticketing { get; set; }

        [DisplayName("PxPay user name")]
        [Description("If using PxPay for payments this the user name supplied by DPS")]
        public string Web_PxPay_UserName { get; set; }

        [DisplayName("PxPay Password")]
        [Description("If using PxFusion for payments this the password supplied by DPS")]
        public string Web_PxPay_Password { get; set; }

        /// <summary>
        /// Only the on/off switch for this payment method; the merchant id and key below hold its
        /// credentials, and the id is an int, so an unset id reads as 0.
        /// </summary>
        [DisplayName("Afterpay - Allow Use")]
        [Description("Allow the use of Afterpay as an alternative payment method. Note there are max. and min. $ limits, so even if allowed, not all transactions may qualify")]
        [DefaultValue(false)]
        public bool Web_Allow_Afterpay { get; set; }


        [DisplayName("Afterpay - Merchant Id")]
        [Description("If using Afterpay for your website payments this is the merchant Id provided by them.")]
        public int Web_Afterpay_MerchantId { get; set; }

        [DisplayName("Afterpay - Merchant Key")]
        [Description("If using Afterpay for your website payments this the Merchant key supplied by them")]
        public string Web_Afterpay_MerchantKey { get; set; }


        /// <summary>
        /// Stored as key=caption pairs each ending in a tilde: the default entry
        /// admission=Admission tickets maps the admission key to that caption, and because the
        /// default ends with ~, splitting on ~ yields one empty final element.
        /// </summary>
        [DisplayName("Menu captions")]
        [Description("admission, event, retail, membership, giftVoucher, activity, transport, appointment, hire, package, ")]
        [DefaultValue(@"admission=Admission tickets~event=Events~retail=Retail~membership=Membership~giftVoucher=Gift Vouchers~activity=Activities~transport=Transport~appointment=Appointments~hire=Hire~package=Packages~")]
        [Editor("TextArea", "text")]
        public string Web_Menu { get; set; }

        [DisplayName("Reservation gift vouchers PLU")]
        [Description("Use this item when selling reservations as gift vouchers")]
        [DefaultValue(0)]
        public int Web_BookingGiftVoucherPlu { get; set; }

        [DisplayName("Cart home URL")]
        [Description("Fully formed URL for where the customer will return once they have completed an online transaction")]
        [DefaultValue(@"https://www.vendor.example/")]
        public string Web_HomeURL { get; set; }

        [DisplayName("Google tags code")]
        [Description("Code require to access Google Tags (used for analytics etc)")]
        public string Web_GoogleTagsID { get; set; }


        // BOOKING

        [DisplayName("Display full departures")]
        [Description("Show departures with no spaces available on the departure list using the 'Full departures message'.")]
        [DefaultValue(true)]
        public bool Web_ShowFull { get; set; }
        
        /// <summary>
        /// Together with Web_ShowFull this decides which departures appear in the list; both
        /// suggest true.
        /// </summary>
        [DisplayName("Display departed trips")]
        [Description("Show departures after the scheduled trip time has passed with the message 'Departed'.")]
        [DefaultValue(true)]
        public bool Web_ShowDeparted { get; set; }

        [DisplayName("Full departures message")]
        [Description("If a departure is full (no space available) the specified message will replace the book now button. E.g. Sold out.")]
        [DefaultValue(@"Sorry, trip full")]
        public string Web_FullMessage { get; set; }

        [DisplayName("Departure closed message")]
        [Description("When an online departure is closed, the specified message will appear instead of the book now button.")]
        [DefaultValue(@"Trip closed. Please call")]
        public string Web_ClosedMessage { get; set; }

        /// <summary>
        /// Counted back from departure time: with the suggested 90, a 10:00 departure shows as
        /// closed from 08:30, when Web_ClosedMessage replaces the book now button.
        /// </summary>
        [DisplayName("Closed trip time offset")]
        [Description("The number of minutes prior to departure to show the departure as closed on the website. The setting 'Increase pax offset' determines whether the booking is saveable.")]
        [DefaultValue(90)]
        public int Web_ClosedOffsetMinutes { get; set; }

        /// <summary>
        /// Caps the displayed count, not bookings: with the suggested 5, a departure with 8 places
        /// left shows 5+, while one with 3 left shows 3.
        /// </summary>
        [DisplayName("Maximum available places")]
        [Description("If the remaining spaces available on a departure exceeds the maximum number specified, a + symbol will appear after the number. E.g. 5+.")]
        [DefaultValue(5)]
        public int Web_MaxPlacesAvail { get; set; }
        
        [DisplayName("Number of days to display")]
        [Description("The number of days after the selected date to display availability.")]
        [DefaultValue(1)]
        public int Web_DisplayDays { get; set; }
        
        [DisplayName("Upselling points")]
        [Description("Upselling points to display when selecting a departure for a booking")]
        [Editor("TextArea", "html")]
        public string Web_USPs { get; set; }

        [DisplayName("Disclaimer")]
        [Description("Displays the specified terms and conditions (if text is entered), or redirects to a website if your text begins with http(s)://.")]
        [Editor("TextArea", "html")]
        public string Web_Disclaimer { get; set; }

        /// <summary>
        /// One string holds either a keyword or a URL, so code reading it must tell the two apart
        /// by value.
        /// </summary>
        [DisplayName("Cart reset action")]
        [Description("'Cart' to stay on empty cart page, 'index' to return to the home/index selection page, 'home' to goto the home URL. Or a specific URL.")]
        [DefaultValue(@"Index")]
        public string Web_RestCartUrl { get; set; }

        [DisplayName("Continue shopping URL")]
        [Description("Show a button on the cart pannel which links to this page")]
        [DefaultValue(@"")]
        public string Web_ContinueShopping { get; set; }

        [DisplayName("Website URL")]
        [Description("URL for the e-commerce website. Used for references such as email links and other references")]
        public string Web_SiteURL { get; set; }
        
        /// <summary>
        /// Browser Origin header values carry no path or trailing slash, so an entry ending in /
        /// would not equal any origin when matched as text; the example's comma-plus-space
        /// separators mean entries need trimming after splitting.
        /// </summary>
        [DisplayName("Valid CORS sites")]
        [Description("Valid URLs for Cross-Origin Resource Sharing policy (Access-Control-Allow-Origin header) for JSON endpoints. Comma-seperated list of URLs like https://vendor.example, https://demo.vendor.example. DO NOT include the trailing slash")]
        public string Web_CrossOriginRequests { get; set; }

        /// <summary>
        /// Pairs with Web_BookingGiftVoucherPlu, the int item used for such sales, per both
        /// descriptions.
        /// </summary>
        [DisplayName("Booking as Gift Vouchers")]
        [Description("Allow booking related product to be purchased as Gift Vouchers. Also see setting 'Reservation gift vouchers PLU' (IBIS setting)")]
        [DefaultValue(false)]
        public bool Web_BookingsAsGiftVoucher { get; set; }

        [DisplayName("Allow partial gift voucher redemption")]
        [Description("Allow the use of a gift voucher the exceeds the value of the sale ('Allow gift voucher redemption' must be true)")]
        [DefaultValue(false)]
        public bool Web_GiftVoucherPartialRedemption { get; set; }

        /// <summary>
        /// One string carries two forms: per its description, a value without a day part is an
        /// offset from now, while one with a day part such as 1d 3h 30m gives a time of day; the
        /// suggested 0h 0m is the offset form with zero length.
        /// </summary>
        [DisplayName("Package cutoff time")]
        [Description("Calculates the dateTime when packages are no longer available. '3h 30m' for a timer based offset or '1d 3h 30m' for a time of day")]
        [DefaultValue(@"0h 0m")]
        public string Package_CutoffOffset { get; set; }
        
        /// <summary>
        /// Has no DefaultValue, so unlike most neighbouring settings it starts false with nothing
        /// suggested.
        /// </summary>
        [DisplayName("Ask for transport")]
        [Description("Show Droplist/Checkbox asking the customer whether they require transport")]
        public bool Web_AskForTransport { get; set; }
        
        [DisplayName("Maximum people per booking")]
        [Description("Restricts the number of people who can be included on an online booking")]
        [DefaultValue(10)]
        public int Web_MaxPeoplePerBooking { get; set; }

        // CHECK_IN
        [Category(Category_Checkin)]
        [DisplayName("Terms and Conditions")]
        [Description("The terms and conditions the customer agrees to")]
        [DefaultValue(@"")]
        [Editor("TextArea", "html")]
        public string Checkin_Terms { get; set; }

        [Category(Category_Checkin)]
        [DisplayName("Form settings - Pre-arrival caption")]
        [Description("Heading displayed on the pre-arrival home page")]
        public string Checkin_PreArrivalCaption { get; set; }

        [Category(Category_Checkin)]
        [DisplayName("Form Settings - On-site caption")]
        [Description("Heading displayed on the on-site home page")]
        public string Checkin_OnSiteCaption { get; set; }

        /// <summary>
        /// The default separates entries with ' | ' and the Other entry carries a trailing ^, so
        /// code splitting this list has to trim spaces and deal with that marker.
        /// </summary>
        [Category(Category_Checkin)]
        [DisplayName("Customer details - Medical list")]
        [Description("A vertical bar separated list of medical conditions eg: High blood pressure,Heart conditions,Epilepsy,Pregnancy,Other (please provide detail),None")]
        [DefaultValue(@"High blood pressure | Heart conditions | Epilepsy | Pregnancy | Other (please provide detail)^ | None")]
        public string Checkin_MedicalList { get; set; }

        /// <summary>
        /// Same tilde-terminated key=value layout as Web_Menu; in the default every value is empty,
        /// meaning no override is given, and per the description a value such as Age=hidden hides
        /// that field.
        /// </summary>
        [Category(Category_Checkin)]
        [DisplayName("Form settings - Caption overrides")]
        [Description("Used to override the names on the check-in form. 'hidden' will hide the field. FirstName, LastName, Email, Phone, Gender, Age, WhereFrom, HowFindUs, Signature, Medical, EmailMe=")]
        [DefaultValue(@"FirstName=~LastName=~Email=~Phone=~Gender=~Age=~WhereFrom=~HowFindUs=~Signature=~EmailMe=~Medical=~")]
        [Editor("TextArea", "text")]
        public string Checkin_CaptionOverrides { get; set; }

        [Category(Category_Checkin)]
        [DisplayName("Signature prompt")]
        [Description("Text that appears above where the customer signs")]
        [DefaultValue(@"")]
        [Editor("TextArea", "html")]
        public string Checkin_SignPrompt { get; set; }

        /// <summary>
        /// A single address; which online events send to it is decided by the four
        /// Web_SendEmailToOperator flags below, all suggested false.
        /// </summary>
        [DisplayName("'Online booking notification' email address")]
        [Description("Sends a notification email to the address specified when bookings are made online(via E-Commerce or Online Exchange). Works in conjunction with the Booking change notifications settings to determine what action triggers the notification to send.")]
        [DefaultValue(@"")]
        public string Email_Operations { get; set;  }


        [DisplayName("'Booking change notifications' - Agent booking created")]
        [Description("An email should be sent to the operator when a booking is created by an agent via Online Exchange,Viator, Agent Portal, Rezdy or the Ibis API")]
        [DefaultValue(false)]
        public bool Web_SendEmailToOperator_AgentBookingCreated { get; set; }

        [DisplayName("'Booking change notifications' - Booking changed")]
        [Description("An email should be sent to the operator when a booking is changed via Ecommerce, Online Exchange,Viator, Agent Portal, Rezdy or the Ibis API (change does not include note)")]
        [DefaultValue(false)]
        public bool Web_SendEmailToOperator_BookingChanged { get; set; }
        
        [DisplayName("'Booking change notifications' - Booking created with a note or the note has changed")]
        [Description("An email should be sent to the operator when a booking is created or changed via Ecommerce, Online Exchange,Viator, Agent Portal, Rezdy or the Ibis API that has a note")]
        [DefaultValue(false)]
        public bool Web_SendEmailToOperator_BookingHasNote { get; set; }

        /// <summary>
        /// Of the four notification flags, this covers only bookings created through the web shop;
        /// agent-created bookings have their own flag above.
        /// </summary>
        [DisplayName("'Booking change notifications' - Booking created in Ecommerce")]
        [Description("An email should be sent to the operator when a booking is created via Ecommerce")]
        [DefaultValue(false)]
        public bool Web_SendEmailToOperator_EcommerceCreated { get; set; }
    }
}
