/*
 * Holds the server's configurable settings as one flat object of auto-properties. Most properties
 * carry System.ComponentModel attributes that give a category, a display name, a help text and
 * often a default value, so anything reading those attributes through reflection or TypeDescriptor
 * can group, label and explain each setting. The string constants at the top feed the Category
 * attributes, because attribute arguments must be compile-time constants. Several properties are
 * typed with enums nested in this class, and the Description attributes on their members supply
 * readable labels. Nothing here loads, checks or saves values; the class only carries them, and
 * its empty constructor leaves every property at its CLR default.
 */
using System;
using System.ComponentModel;

namespace WelraRix.Server.Database.Settings
{
    /// <summary>
    /// Property names start with a prefix (Acc_, Accounts_, Web_, Broardcast_ and others) that
    /// usually matches the Category they are shown under, but not always. For example,
    /// Accounts_GeneralLedgerSplits is grouped under background tasks and Web_ActivityAvailV2 under
    /// System. The setters do no validation, so any value of the declared type can be stored,
    /// including integers outside an enum's named members.
    /// </summary>
    public class SettingsIbis
    {
        /// <summary>
        /// These are the display texts of the setting groups, shared by every Category attribute
        /// that names the constant. Editing a value regroups all those properties at once without
        /// touching the attributes. The constant name and its text need not agree:
        /// Category_Accounts displays as Finance.
        /// </summary>
        public const string Category_Accounts = "Finance";
        public const string Category_Analysis = "Analysis";
        public const string Category_Background = "Background tasks";
        public const string Category_Broadcast = "Cloud Broadcasting";
        public const string Category_Checkin = "Check-in";
        public const string Category_Communication = "Communication";
        public const string Category_Company = "Company";
        public const string Category_FinanceIntegration = "Finance Integration";
        public const string Category_HomePage = "Home pages";
        public const string Category_Logging = "Logging";
        public const string Category_OnlineExchange = "Online Exchange";
        public const string Category_POS = "Point of sale";
        public const string Category_Scheduler = "Scheduler";
        public const string Category_Storage = "Cloud Storage";
        public const string Category_System = "System";
        public const string Category_ThirdPartyIntegration = "Third party API";
        public const string Category_Website = "Website";
        public const string Category_WebsiteModules = "Website modules";
        public const string Category_WebsitePayment = "Website payment";
        /// <summary>
        /// This is a composite format string with one positional slot.
        /// string.Format(Default_GiftVoucherNameFormat, 123) yields Voucher_123.pdf. Adding a
        /// second {1} slot would make callers that pass a single argument throw FormatException.
        /// </summary>
        public const string Default_GiftVoucherNameFormat = "Voucher_{0}.pdf";
        /// <summary>
        /// This is a time of day as 24-hour text rather than a TimeSpan, so a reader must parse it.
        /// TimeSpan.Parse on this value gives one hour past midnight. No property in this class
        /// refers to the constant.
        /// </summary>
        public const string Default_NetSuite_StartTime24Hrs = "01:00";

        /// <summary>
        /// Each Acc_ExportGl* string holds one general-ledger code as free text. Nothing here
        /// checks the format or stops two clearing accounts from holding the same code. A new
        /// instance leaves them null.
        /// </summary>
        [Category(Category_Accounts)]
        [DisplayName("Export Gift Voucher discounts clearing account")]
        [Description("GL code for Nexora Gift Voucher Discounts in external accounting system")]
        public string Acc_ExportGlAllowedDiscountsAcc { get; set; }

        [Category(Category_Accounts)]
        [DisplayName("Export cash clearing account")]
        [Description("GL code for Nexora cash clearing account in external accounting system")]
        public string Acc_ExportGlCashClearingAcc { get; set; }

        [Category(Category_Accounts)]
        [DisplayName("Export commission clearing account")]
        [Description("GL code for commission clearing account in external accounting system")]
        public string Acc_ExportGlCommissionClearingAcc { get; set; }

        [Category(Category_Accounts)]
        [DisplayName("Export Customer clearing account")]
        [Description("GL code for a customer clearing account in external accounting system")]
        public string Acc_ExportGlCustomerClearingAcc { get; set; }

        /// <summary>
        /// This is the only GL-code property in the group with a DefaultValue.
        /// DefaultValueAttribute only records a value for tools that compare against it; it does
        /// not assign it. So a freshly constructed SettingsIbis still holds null here.
        /// </summary>
        [Category(Category_Accounts)]
        [DisplayName("Export debtors & creditors clearing account")]
        [Description("GL code for Nexora debtors & creditors clearing account in external accounting system")]
        [DefaultValue("ibis-exportacc")]
        public string Acc_ExportGlDebtorsAndCreditorsClearingAcc { get; set; }

        [Category(Category_Accounts)]
        [DisplayName("Export rounding clearing account")]
        [Description("GL code for Nexora rounding clearing account in external accounting system")]
        public string Acc_ExportGlRoundingClearingAcc { get; set; }

        [Category(Category_Accounts)]
        [DisplayName("Export tax clearing account")]
        [Description("GL code for Nexora tax clearing account in external accounting system")]
        public string Acc_ExportGlTaxClearingAcc { get; set; }

        [Category(Category_Accounts)]
        [DisplayName("Export ticketing account")]
        [Description("GL code for a ticketing account in external accounting system")]
        public string Acc_ExportGlTicketingClearingAcc { get; set; }

        [Category(Category_Accounts)]
        [DisplayName("Export unbalanced clearing account")]
        [Description("GL code for Nexora unbalanced clearing account in external accounting system")]
        public string Acc_ExportGlUnbalancedClearingAcc { get; set; }

        [Category(Category_Accounts)]
        [DisplayName("Export 'income in advance' clearing account")]
        [Description("GL code for Nexora income in advance clearing account in external accounting system")]
        public string Acc_ExportIncomeInAdvanceClearingAcc { get; set; }

        /// <summary>
        /// This is held as an ordinary string property like every other setting, with no hashing or
        /// protection inside this class. The DefaultValue documents a starting value but is not
        /// applied by the constructor.
        /// </summary>
        [Category(Category_Accounts)]
        [DisplayName("Edit Export scripts password")]
        [Description("Password to enable an export script to be edited")]
        [DefaultValue("<export-script-password>")]
        public string Acc_ExportScriptPassword { get; set; }

        /// <summary>
        /// The DefaultValue is the integer 3, which corresponds to LedgerMonthLock.Month_3. A
        /// freshly constructed instance holds Month_0 (value 0) instead, because enum fields start
        /// at zero. Per the enum labels, Month_3 in month M puts the lock at the start of month M
        /// minus 3. NoLocking (-1) switches the lock off.
        /// </summary>
        [Category(Category_Accounts)]
        [DisplayName("Lock ledger date")]
        [Description("Date before which no Ledger changes can be made")]
        [DefaultValue(3)]
        public LedgerMonthLock Acc_LedgerMonthLock { get; set; }

        /// <summary>
        /// The recorded default is FromLocationSoldAndTrackingCode (2). A new instance starts at
        /// FromTrackingCode (0) until a stored value is loaded over it. The same
        /// AccountsExportAreaType enum also drives Acc_SAPDivisionType, so the two exports share
        /// one set of choices.
        /// </summary>
        [Category(Category_Accounts)]
        [DisplayName("Retail item Netsuite Location")]
        [Description("Where the 'Location' setting for a Netsuite export is found in relation to a retail item")]
        [DefaultValue(AccountsExportAreaType.FromLocationSoldAndTrackingCode)]
        public AccountsExportAreaType Acc_NetSuiteLocationType { get; set; }

        /// <summary>
        /// This is a plain int with no range check, so values outside 0–23 can be stored. The
        /// DefaultValue of 0 matches what a new instance already holds.
        /// </summary>
        [Category(Category_Accounts)]
        [DisplayName("Sales day end")]
        [Description("The hour of day that the business day ends. 0 is midnight. ")]
        [DefaultValue(0)]
        public int Acc_SalesDayEndHours { get; set; }

        /// <summary>
        /// Here the DefaultValue, FromTrackingCode, is the zero member. That means the recorded
        /// default and a freshly constructed instance agree, unlike Acc_NetSuiteLocationType above.
        /// </summary>
        [Category(Category_Accounts)]
        [DisplayName("Retail item SAP Division")]
        [Description("Where the 'Division' setting for an SAP export is found in relation to a retail item")]
        [DefaultValue(AccountsExportAreaType.FromTrackingCode)]
        public AccountsExportAreaType Acc_SAPDivisionType { get; set; }

        /// <summary>
        /// The recorded default false equals the bool's CLR default, so a new instance already
        /// matches it.
        /// </summary>
        [Category(Category_Accounts)]
        [DisplayName("Commission as taxable expense - operator bookings only")]
        [Description("Calculates a tax credit on commission for agents who have a tax number specified against their account. Set to True if gross sales (i.e. inclusive of commission amounts) are reported as 'Sales' in the GST return, with commission reported as an expense.  Set to False if net sales (i.e. after commission is deducted) is reported as 'Sales' in the GST return, with commission not included as an expense.")]
        [DefaultValue(false)]
        public bool Acc_SettleIncGst { get; set; }

        /// <summary>
        /// The recorded default is true, but a freshly constructed instance holds false. Only a
        /// loader that applies DefaultValue attributes, or an explicit assignment, produces true.
        /// </summary>
        [Category(Category_Accounts)]
        [DisplayName("Always treat commission as taxable")]
        [Description("Maintain consistency with version 2020 where Commission uses enumeration 34 and whether commission is taxable or not (Fogbugz 25862)")]
        [DefaultValue(true)]
        public bool Accounts_AlwaysTreatCommissionAsTaxable { get; set; }

        /// <summary>
        /// Liability is member 0 of GeneralLedgerModel, so the DefaultValue and a new instance
        /// agree. Switching to Cash changes only this stored value; nothing in this class reacts to
        /// the change.
        /// </summary>
        [Category(Category_Accounts)]
        [DisplayName("General Ledger model")]
        [Description("Liability (default) - forward bookings (and associated tax) are not recognised as income until the date of travel. Cash - all bookings are recognised on the date of sale")]
        [DefaultValue(GeneralLedgerModel.Liability)]
        public GeneralLedgerModel Accounts_GeneralLedgerModel { get; set; }

        /// <summary>
        /// This Accounts_ setting is grouped under the background-tasks category rather than
        /// Finance. The recorded default false matches a new instance.
        /// </summary>
        [Category(Category_Background)]
        [DisplayName("General Ledger Split  1. Enabled ?")]
        [Description("Enables the General Ledger Split functionality. If enabled, the Maximum and Minimum server versions then come in to play")]
        [DefaultValue(false)]
        public bool Accounts_GeneralLedgerSplits { get; set; }

        /// <summary>
        /// This is nullable, so null means no start date has been set. The dd MMM yyyy format in
        /// the description applies to how the date is typed; the stored DateTime carries no format.
        /// </summary>
        [Category(Category_Accounts)]
        [DisplayName("Revenue Split Start Date")]
        [Description("Any bookings with a start date/time that is before this date will be ignored by the revenue split process.Format should be dd MMM yyyy e.g 02 Oct 2019")]
        public DateTime? Accounts_RevenueSplitDate { get; set; }

        [Category(Category_Accounts)]
        [DisplayName("Uses API for invoice settlement")]
        [Description("Uses an external accounts package for invoice settlement. Means that invoice balances are generated by the external package")]
        [DefaultValue(false)]
        public bool Accounts_UsesApiForSettlement { get; set; }

        /// <summary>
        /// This flag and Analysis_AutoGenerateRetailData are independent, so either nightly build
        /// can run without the other. Both start false in a new instance and in the recorded
        /// defaults.
        /// </summary>
        [Category(Category_Analysis)]
        [DisplayName("Build booking analysis data")]
        [Description("Run a nightly background task to build the Booking Analysis data")]
        [DefaultValue(false)]
        public bool Analysis_AutoGenerateBookingData { get; set; }

        [Category(Category_Analysis)]
        [DisplayName("Build retail analysis data")]
        [Description("Run a nightly background task to build the Retail Analysis data")]
        [DefaultValue(false)]
        public bool Analysis_AutoGenerateRetailData { get; set; }

        /// <summary>
        /// Per the description's rule, the range always starts on the first of January. A value of
        /// 3 entered during year Y starts the data on 1 January of year Y minus 3. A value of 0
        /// starts it on 1 January of the current year. The property is an int with no lower bound,
        /// so negative values can be stored.
        /// </summary>
        [Category(Category_Analysis)]
        [DisplayName("Build booking analysis start year decrement")]
        [Description("Number of years back from the current date to pull analysis data. This will start from January e.g. if it's May and you enter 1 it will pull data from 1st Jan of the previous year")]
        [DefaultValue(3)]
        public int Analysis_StartYearDecrement { get; set; }

        /// <summary>
        /// This is a base URL held as free text. Nothing here checks that it is absolute or ends
        /// with a slash, so callers combining it with a path must handle both forms.
        /// </summary>
        [Category(Category_ThirdPartyIntegration)]
        [DisplayName("Bookit Api - Base url")]
        [Description("The url to use for the BookIt Api")]
        public string BookIt_BaseUrl { get; set; }

        /// <summary>
        /// This defaults to false both by attribute and on construction, so payment notifications
        /// are only triggered once the flag is set.
        /// </summary>
        [Category(Category_ThirdPartyIntegration)]
        [DisplayName("Bookit Api - Trigger payment notifications")]
        [Description("Set to true to connect to BookIt to trigger payment notifications")]
        [DefaultValue(false)]
        public bool BookIt_TriggerPaymentNotifications { get; set; }

        /// <summary>
        /// Each Broardcast_Enable*Events flag covers one source of transaction events and can be
        /// switched independently. The three event flags record a default of false.
        /// </summary>
        [Category(Category_Broadcast)]
        [DisplayName("Enable GV streaming")]
        [Description("Enable GV Transaction Events Streaming")]
        [DefaultValue(false)]
        public bool Broardcast_EnableGvEvents { get; set; }

        /// <summary>
        /// Unlike the neighbouring Enable flags, this one has no DefaultValue attribute. Tools
        /// therefore have no recorded default to compare against, and a new instance simply holds
        /// false.
        /// </summary>
        [Category(Category_Broadcast)]
        [DisplayName("Broadcast enable Nexora Stream")]
        [Description("Broadcast to Nexora Kinesis Stream. Settings in WebConfig")]
        public bool Broardcast_EnableIbisStream { get; set; }

        [Category(Category_Broadcast)]
        [DisplayName("Enable POS streaming")]
        [Description("Enable POS Transaction Events Streaming")]
        [DefaultValue(false)]
        public bool Broardcast_EnablePosEvents { get; set; }

        [Category(Category_Broadcast)]
        [DisplayName("Enable ServiceBooking streaming")]
        [Description("Enable ServiceBooking Transaction Events Streaming")]
        [DefaultValue(false)]
        public bool Broardcast_EnableServiceBookingEvents { get; set; }

        /// <summary>
        /// Every Broardcast_ setting ending in 2 belongs to broadcast system 2 and mirrors the
        /// same-named setting without the suffix for system 1. Broardcast_System and
        /// Broardcast_System2 choose which eBroadcastSystem each set is used with.
        /// </summary>
        [Category(Category_Broadcast)]
        [DisplayName("Broadcast system 1 - Partition")]
        [Description("Partition the data is submitted to")]
        public string Broardcast_Partition { get; set; }

        [Category(Category_Broadcast)]
        [DisplayName("Broadcast system 2 - Partition")]
        [Description("Partition the data is submitted to")]
        public string Broardcast_Partition2 { get; set; }

        /// <summary>
        /// What this key means depends on the eBroadcastSystem chosen in Broardcast_System, as its
        /// description splits by service. Changing the system without changing the key leaves a
        /// value meant for the other service.
        /// </summary>
        [Category(Category_Broadcast)]
        [DisplayName("Broadcast system 1 - Private key")]
        [Description("For AWS 'SecretAccessKey'. For Azue the 'ConnectionString'")]
        public string Broardcast_PrivateKey { get; set; }

        [Category(Category_Broadcast)]
        [DisplayName("Broadcast system 2 - Private key")]
        [Description("For AWS 'SecretAccessKey'. For Azue the 'ConnectionString'")]
        public string Broardcast_PrivateKey2 { get; set; }

        /// <summary>
        /// The description marks this public key as used only for one of the two services, so with
        /// MicrosoftAzure selected its value is not needed.
        /// </summary>
        [Category(Category_Broadcast)]
        [DisplayName("Broadcast system 1 - Public key")]
        [Description("For AWS 'AccessKeyId. Not used for Azure")]
        public string Broardcast_PublicKey { get; set; }

        [Category(Category_Broadcast)]
        [DisplayName("Broadcast system 2 - Public key")]
        [Description("For AWS 'AccessKeyId. Not used for Azure")]
        public string Broardcast_PublicKey2 { get; set; }

        /// <summary>
        /// There is a single request key with no system-2 twin. Both broadcast systems therefore
        /// share whatever value is stored here.
        /// </summary>
        [Category(Category_Broadcast)]
        [DisplayName("Request key")]
        [Description("Key to include with all message requests")]
        public string Broardcast_RequestKey { get; set; }

        [Category(Category_Broadcast)]
        [DisplayName("Broadcast system 1 - Stream name")]
        [Description("Name of the data stream data is submitted to")]
        public string Broardcast_StreamName { get; set; }

        [Category(Category_Broadcast)]
        [DisplayName("Broadcast system 2 - Stream name")]
        [Description("Name of the data stream data is submitted to")]
        public string Broardcast_StreamName2 { get; set; }

        /// <summary>
        /// DefaultValue(0) is an int that corresponds to eBroadcastSystem.None, which is also what
        /// a new instance holds. Broadcast system 1 stays off until a service is chosen.
        /// </summary>
        [Category(Category_Broadcast)]
        [DisplayName("Broadcast system 1")]
        [Description("Online system used to broadcast system changes for integration into other systems")]
        [DefaultValue(0)]
        public eBroadcastSystem Broardcast_System { get; set; }

        /// <summary>
        /// This behaves the same as Broardcast_System but for the second set of stream, partition
        /// and key settings. The two systems can point at different services.
        /// </summary>
        [Category(Category_Broadcast)]
        [DisplayName("Broadcast system 2")]
        [Description("Online system used to broadcast system changes for integration into other systems")]
        [DefaultValue(0)]
        public eBroadcastSystem Broardcast_System2 { get; set; }

        /// <summary>
        /// This is one comma-separated string rather than a list. Whatever reads it must split on
        /// commas and trim spaces; nothing in this class does that.
        /// </summary>
        [Category(Category_Broadcast)]
        [DisplayName("Valid recipients")]
        [Description("Comma separated list of email addresses that can receive emails")]
        [DefaultValue("support@vendor.example")]
        public string Broardcast_ValidEmailsRecipients { get; set; }

        /// <summary>
        /// The Checkin_Allow* flags each switch on one kind of scan or screen and carry no
        /// DefaultValue, so a new instance starts with all of them false.
        /// </summary>
        [Category(Category_Checkin)]
        [DisplayName("Enable Admission")]
        [Description("Allow for scanning of Admission and Memberships")]
        public bool Checkin_AllowAdmission { get; set; }

        [Category(Category_Checkin)]
        [DisplayName("Enable Event")]
        [Description("Allow for scanning of Event tickets")]
        public bool Checkin_AllowEvent { get; set; }

        /// <summary>
        /// The description ties this flag to Checkin_WelcomeProducts. Turning it on with that
        /// string still null leaves the welcome screen with no products to show buttons for.
        /// </summary>
        [Category(Category_Checkin)]
        [DisplayName("Enable Welcome screen")]
        [Description("Show the welcome screen buttons. Must also setup welcome products")]
        public bool Checkin_AllowWelcome { get; set; }

        /// <summary>
        /// The DefaultValue names APFversion.Not_Used. A fresh instance holds whichever APFversion
        /// member has the value 0.
        /// </summary>
        [Category(Category_Checkin)]
        [DisplayName("APF integration API")]
        [Description("Is the Australian Parachute Federation integration API used  and version")]
        [DefaultValue(APFversion.Not_Used)]
        public APFversion Checkin_APF_Version { get; set; }

        /// <summary>
        /// The Obsolete attribute makes the compiler warn any code that reads or writes this
        /// property. Its message points callers toward the APF version setting,
        /// Checkin_APF_Version.
        /// </summary>
        [Obsolete("User APF version")]
        [Category(Category_Checkin)]
        [DisplayName("APF integration API - in use")]
        [Description("Is the Australian Parachute Federation integration API used ?")]
        public bool Checkin_APFIntegration { get; set; }

        /// <summary>
        /// This is a comma-delimited list of email domains kept as one string. Splitting and
        /// comparing against an address's domain is left to the code that reads it.
        /// </summary>
        [Category(Category_Checkin)]
        [DisplayName("APF integration API - invalid email domain")]
        [Description("Emails with domains in this comma delimited list will not be accepted as valid")]
        public string Checkin_APFInvalidEmailDomains { get; set; }

        /// <summary>
        /// This property has no Category attribute, so attribute-driven tools group it under their
        /// default category. Its placeholders use names such as {bookID}, not positional indexes,
        /// so passing the text to string.Format would throw FormatException; the tokens must be
        /// replaced some other way.
        /// </summary>
        [DisplayName("Personal Checkin URL")]
        [Description("Url for the standalone checkin website. Needs to be the full url including placeholder for the id e.g. http://localhost:59833/PreArrival/Index/{bookID}?keys={keys}")]
        public string Checkin_PersonalCheckinURL { get; set; }

        /// <summary>
        /// The category here is a string literal rather than one of the constants above. It is
        /// shared only with Printing_BoardingPassLayoutType. The recorded default is true, while a
        /// new instance holds false.
        /// </summary>
        [Category("Northwind")]
        [DisplayName("Print customer certificate")]
        [Description("Print a customer certificate when the checkin process is completed (Northwind only)")]
        [DefaultValue(true)]
        public bool Checkin_PrintCertificate { get; set; }

        /// <summary>
        /// This key is separate from Web_WeglotTranslateAPIKey, so check-in and the website can use
        /// different keys or only one of them.
        /// </summary>
        [Category(Category_Checkin)]
        [DisplayName("Weglot Tanslate API Key for Check-in")]
        [Description("Enter a valid Weglot API key to enable language selection and translation by Weglot on Check-in")]
        [DefaultValue("")]
        public string Checkin_WeglotTranslateAPIKey { get; set; }

        [Category(Category_Checkin)]
        [DisplayName("Welcome products")]
        [Description("Shows a button for each product is the selection page")]
        public string Checkin_WelcomeProducts { get; set; }

        [Category(Category_Company)]
        [DisplayName("Company code")]
        [Description("The ID for the company running the system, from the Contact table. This is in the format xxx@abc")]
        [DefaultValue("")]
        public string Company_CompanyCode { get; set; }

        /// <summary>
        /// This is a free-text rule string in the Finance category despite its lack of an Acc_
        /// prefix. It is stored as entered and not parsed here, so a malformed entry is only found
        /// by the code that parses it.
        /// </summary>
        [Category(Category_Accounts)]
        [DisplayName("Tax Code settings for Daily Sales Export")]
        [Description("Used to set the TaxCode for particular functions/settings.Format should be FunctionE=fn:Values=x,y,z:TaxCode:TC. Valid values for fn=GrossValueExGst,GrossValueGstInAdvance,FirstCharGlCode,FullGlCode")]
        public string DailySalesTaxCodeSettings { get; set; }

        /// <summary>
        /// ErrorOnly is member 0 of EmailExpansionType, so the recorded default and a new instance
        /// agree.
        /// </summary>
        [Category(Category_Communication)]
        [DisplayName("Expansion Email")]
        [Description("If the system uses expansion rules for a product, set when and how much information is in the email")]
        [DefaultValue(EmailExpansionType.ErrorOnly)]
        public EmailExpansionType Email_ExpansionType { get; set; }

        [Category(Category_Communication)]
        [DisplayName("Email source")]
        [Description("The source email address to use when the server sends an email")]
        [DefaultValue("")]
        public string Email_Source { get; set; }

        /// <summary>
        /// This is raw HTML stored as a string, like HomePage_Content. Whatever renders it emits it
        /// as given, which is why the description requires the iframe tags to be included.
        /// </summary>
        [Category(Category_HomePage)]
        [DisplayName("Executive page content (iFrame)")]
        [Description("HTML for content to include in the Home/login page. Must include the <iframe> tags")]
        public string ExecutivePage_Content { get; set; }

        /// <summary>
        /// The Finance_* settings describe a single remote connection whose kind is chosen by
        /// Finance_IntegrationType. The generic IntegrationData and SecurityData slots take
        /// different meanings depending on that choice.
        /// </summary>
        [Category(Category_FinanceIntegration)]
        [DisplayName("Authorization URL for API")]
        [Description("The URL used to access the authorization API of the remote system")]
        public string Finance_AuthURL { get; set; }

        [Category(Category_FinanceIntegration)]
        [DisplayName("Callback URL root")]
        [Description("The root of the URL used for callback functions eg 'https://nxserver.vendor.example/callback'")]
        [DefaultValue("https://nxserver.vendor.example/callback")]
        public string Finance_CallbackUrl { get; set; }

        /// <summary>
        /// The three numbered data slots are interchangeable strings. Which slot a given
        /// integration reads is decided outside this class.
        /// </summary>
        [Category(Category_FinanceIntegration)]
        [DisplayName("Integration data #1")]
        [Description("See documentation. Use varies depending on system connection")]
        public string Finance_IntegrationData1 { get; set; }

        [Category(Category_FinanceIntegration)]
        [DisplayName("Integration data #2")]
        [Description("See documentation. Use varies depending on system connection")]
        public string Finance_IntegrationData2 { get; set; }

        [Category(Category_FinanceIntegration)]
        [DisplayName("Integration data #3")]
        [Description("See documentation. Use varies depending on system connection")]
        public string Finance_IntegrationData3 { get; set; }

        /// <summary>
        /// This has no Description attribute, unlike most settings. Its default None is member 0 of
        /// eFinanceIntegration, so a new instance already has no finance integration selected.
        /// </summary>
        [Category(Category_FinanceIntegration)]
        [DisplayName("Integration system used")]
        [DefaultValue(eFinanceIntegration.None)]
        public eFinanceIntegration Finance_IntegrationType { get; set; }

        /// <summary>
        /// This carries only Category and DisplayName, so tools show no help text for it.
        /// </summary>
        [Category(Category_FinanceIntegration)]
        [DisplayName("Public name")]
        public string Finance_PublicName { get; set; }

        [Category(Category_FinanceIntegration)]
        [DisplayName("Security data #1")]
        [Description("See documentation. Use varies depending on system connection")]
        public string Finance_SecurityData1 { get; set; }

        [Category(Category_FinanceIntegration)]
        [DisplayName("Security data #2")]
        [Description("See documentation. Use varies depending on system connection")]
        public string Finance_SecurityData2 { get; set; }

        [Category(Category_FinanceIntegration)]
        [DisplayName("Security data #3")]
        [Description("See documentation. Use varies depending on system connection")]
        public string Finance_SecurityData3 { get; set; }

        [Category(Category_FinanceIntegration)]
        [DisplayName("Security data #4")]
        [Description("See documentation. Use varies depending on system connection")]
        public string Finance_SecurityData4 { get; set; }

        [Category(Category_FinanceIntegration)]
        [DisplayName("Security data #5")]
        [Description("See documentation. Use varies depending on system connection")]
        public string Finance_SecurityData5 { get; set; }

        /// <summary>
        /// Finance_SecurityData6 and Finance_SecurityData7 carry no attributes at all.
        /// Attribute-driven tools list them by property name, with no category, label or help text,
        /// unlike slots 1 to 5.
        /// </summary>
        public string Finance_SecurityData6 { get; set; }

        public string Finance_SecurityData7 { get; set; }

        /// <summary>
        /// The recorded default false matches a new instance, so debug streaming stays off unless
        /// it is set.
        /// </summary>
        [Category(Category_FinanceIntegration)]
        [DisplayName("SignalR debug")]
        [Description("Stream debug information to SignalR Finance listener. Has security implications")]
        [DefaultValue(false)]
        public bool Finance_SignalRdebug { get; set; }

        [Category(Category_FinanceIntegration)]
        [DisplayName("URL for API")]
        [Description("The URL used to access the API of the remote system")]
        public string Finance_URL { get; set; }

        /// <summary>
        /// The Hangfire_* flags each switch one recurring background job on or off. All of them
        /// record false as the default.
        /// </summary>
        [Category(Category_Background)]
        [DisplayName("Rebuild retail analysis")]
        [Description("Run recurring task to rebuild retail analysis table")]
        [DefaultValue(false)]
        public bool Hangfire_BuildAnalysisRetailTable { get; set; }

        [Category(Category_Background)]
        [DisplayName("Rebuild analysis")]
        [Description("Run recurring task to rebuild analysis table")]
        [DefaultValue(false)]
        public bool Hangfire_BuildAnalysisTable { get; set; }

        [Category(Category_Background)]
        [DisplayName("Insert missing TourBookAccounts")]
        [Description("Run recurring task to insert missing TourBookAccount records where Pos record exists")]
        [DefaultValue(false)]
        public bool Hangfire_InsertMissingTourBookAccounts { get; set; }

        /// <summary>
        /// This is a small code stored as an int. By its description, 3 means both actions, which
        /// equals 1 | 2, the values of the two single actions. Nothing bounds it, so values above 3
        /// or below 0 can be stored.
        /// </summary>
        [Category(Category_Background)]
        [DisplayName("Pos post process - update customer/person")]
        [Description("Added to manage legacy and possibly useless code. 0 = don't run, 1 = UpdateTransactionPersons, 2 = UpdateRelatedCustomerRecords, 3 = both")]
        [DefaultValue(0)]
        public int Hangfire_PosPostProcess_UpdatePerson { get; set; }

        /// <summary>
        /// This holds HTML for the home or login page in the same way ExecutivePage_Content holds
        /// it for the executive page. The two values are independent.
        /// </summary>
        [Category(Category_HomePage)]
        [DisplayName("Home page content (iFrame)")]
        [Description("HTML for content to include in the Home/login page. Must include the <iframe> tags")]
        public string HomePage_Content { get; set; }

        /// <summary>
        /// This is the only property under the literal Licencing category, so it appears in a group
        /// of its own.
        /// </summary>
        [Category("Licencing")]
        [DisplayName("Nexora modules")]
        [Description("Visit \\maintenance\\MenuModules for a list of possible modules")]
        public string Licence_IbisModules { get; set; }

        [Category(Category_ThirdPartyIntegration)]
        [DisplayName("Locker Integraton Api - base url")]
        [Description("The base url of the Locker integration API")]
        public string LockerIntegration_BaseUrl { get; set; }

        /// <summary>
        /// eLockerIntegrationType has no member with value 1, so the implementation is either None
        /// (0) or Gantner (2). A new instance holds None.
        /// </summary>
        [Category(Category_ThirdPartyIntegration)]
        [DisplayName("Locker Integraton Api - Implementation type")]
        [Description("The type of integration")]
        [DefaultValue(eLockerIntegrationType.None)]
        public eLockerIntegrationType LockerIntegration_Implementation { get; set; }

        /// <summary>
        /// This has no DefaultValue attribute; a new instance holds false, so calls are not logged
        /// until it is set.
        /// </summary>
        [Category(Category_ThirdPartyIntegration)]
        [DisplayName("Locker Integraton Api - Log Api Calls")]
        [Description("If true, will log api calls and parameters in the NxServer.Log database. If false, information on each call is not logged")]
        public bool LockerIntegration_LogApiCalls { get; set; }

        /// <summary>
        /// This holds the locker API password as an ordinary string next to its user name in
        /// LockerIntegration_UserName.
        /// </summary>
        [Category(Category_ThirdPartyIntegration)]
        [DisplayName("Locker Integraton Api - Password")]
        [Description("Password for the Api")]
        public string LockerIntegration_Password { get; set; }

        [Category(Category_ThirdPartyIntegration)]
        [DisplayName("Locker Integraton Api - User Name")]
        [Description("User name for the Api")]
        public string LockerIntegration_UserName { get; set; }

        /// <summary>
        /// The three Logging_ flags are independent switches. Only Logging_RecordExceptions records
        /// true as its default.
        /// </summary>
        [Category(Category_Logging)]
        [DisplayName("Application Performance")]
        [Description("Send performance logs to WelraRix Director")]
        [DefaultValue(false)]
        public bool Logging_RecordAppPerformance { get; set; }

        [Category(Category_Logging)]
        [DisplayName("Application Usage")]
        [Description("Send application usage logs to WelraRix Director")]
        [DefaultValue(false)]
        public bool Logging_RecordAppUsage { get; set; }

        /// <summary>
        /// The recorded default is true, but a freshly constructed instance holds false. Errors are
        /// sent only once a loader applies the default or the value is set.
        /// </summary>
        [Category(Category_Logging)]
        [DisplayName("Application Errors")]
        [Description("Send application error logs to WelraRix Director")]
        [DefaultValue(true)]
        public bool Logging_RecordExceptions { get; set; }

        /// <summary>
        /// The default is the literal text Not defined rather than null. Code reading this setting
        /// may therefore meet either value when no key has been entered; a new instance holds null.
        /// </summary>
        [Category(Category_OnlineExchange)]
        [DisplayName("Agent API key")]
        [Description("Password defined for this system in Online Exchange")]
        [DefaultValue("Not defined")]
        public string OnlineEx_ApiKey { get; set; }

        [Category(Category_OnlineExchange)]
        [DisplayName("Supplier API key")]
        [Description("Password defined for this system in Online Exchange. Default is '<supplier-api-key>'")]
        [DefaultValue("<supplier-api-key>")]
        public string OnlineEx_SupplierApiKey { get; set; }

        [Category(Category_OnlineExchange)]
        [DisplayName("URL")]
        [Description("Internet address to connect to Online Exchange. Something like https://onlineex.vendor.example/Navigation/NxAgent")]
        [DefaultValue("https://onlineex.vendor.example/Navigation/NxAgent")]
        public string OnlineEx_URL { get; set; }

        /// <summary>
        /// The recorded default false matches a new instance.
        /// </summary>
        [Category(Category_OnlineExchange)]
        [DisplayName("Use version 2")]
        [Description("Use version 2 released in 2018 Q1")]
        [DefaultValue(false)]
        public bool OnlineEx_UseVersion2 { get; set; }

        /// <summary>
        /// PayX_ApiKey and PayX_BaseUrl form one POS connection. Neither has a default, so both
        /// start null.
        /// </summary>
        [Category(Category_POS)]
        [DisplayName("PayX - Api Key")]
        [Description("Key to connect to PayX API")]
        public string PayX_ApiKey { get; set; }

        [Category(Category_POS)]
        [DisplayName("PayX - Base Url")]
        [Description("Base url for the PayX API. There is the same Url for dev and live")]
        public string PayX_BaseUrl { get; set; }

        /// <summary>
        /// The recorded default is BoardingPass_Style1 (1), but a new instance holds Unknown (0),
        /// which has no Description label.
        /// </summary>
        [Category("Northwind")]
        [DisplayName("Boarding pass layout type")]
        [Description("Choose the style of boarding pass to print from the departures screen. Additional configuration is required.")]
        [DefaultValue(BoardingPassLayoutType.BoardingPass_Style1)]
        public BoardingPassLayoutType Printing_BoardingPassLayoutType { get; set; }

        /// <summary>
        /// Only the two hosts named in the description are expected, but the property accepts any
        /// string.
        /// </summary>
        [Category(Category_ThirdPartyIntegration)]
        [DisplayName("Rezdy - Connection URL")]
        [Description("Either https://connect.rezdy-staging.com or https://connect.rezdy.com for production")]
        [DefaultValue("https://connect.rezdy-staging.com")]
        public string Rezdy_ConnectionURL { get; set; }

        [Category(Category_ThirdPartyIntegration)]
        [DisplayName("Rezdy - Enable Api")]
        [Description("Set to true to enable prod syncronisation, prodavail syncronisation and bookings with Redzy")]
        [DefaultValue(false)]
        public bool Rezdy_EnableApi { get; set; }

        /// <summary>
        /// Per its description, with the value 10 a departure holding 9 or fewer people triggers a
        /// refresh, while exactly 10 does not. A new instance holds 0.
        /// </summary>
        [Category(Category_ThirdPartyIntegration)]
        [DisplayName("Rezdy - pax below trigger")]
        [Description("If the number of people on a departure drop below this level then triggera Rezdy refresh.")]
        [DefaultValue(10)]
        public int Rezdy_PaxBelowTrigger { get; set; }

        [Category(Category_ThirdPartyIntegration)]
        [DisplayName("Rezdy - Update Api key")]
        [Description("Required for Product update notifications request and Availability update notification request")]
        public string Rezdy_UpdateApiKey { get; set; }

        /// <summary>
        /// Scheduler_DayStartHour and Scheduler_DayEndHour are plain ints with no check that start
        /// comes before end or that either lies in 0–23. The recorded defaults of 7 and 20 give a
        /// 13-hour day.
        /// </summary>
        [Category(Category_Scheduler)]
        [DisplayName("Day end hour")]
        [Description("The hour of day that the business is closed and all staff have gone home")]
        [DefaultValue(20)]
        public int Scheduler_DayEndHour { get; set; }

        [Category(Category_Scheduler)]
        [DisplayName("Day start hour")]
        [Description("The hour of day that the business that the first operational staff arrive")]
        [DefaultValue(7)]
        public int Scheduler_DayStartHour { get; set; }

        /// <summary>
        /// The recorded default false matches a new instance.
        /// </summary>
        [Category(Category_Scheduler)]
        [DisplayName("Setup allow delete")]
        [Description("Use revised scheduler setup that can delete existing services")]
        [DefaultValue(false)]
        public bool Scheduler_SetupAllowDelete { get; set; }

        /// <summary>
        /// With the recorded defaults, a 7-to-20 day split into Ten_minutes slots gives 13 × 6 = 78
        /// slots. A new instance holds NotSet (0), whose numeric value is not a usable slot length.
        /// </summary>
        [Category(Category_Scheduler)]
        [DisplayName("Time slot")]
        [Description("The granularity that the scheduler is resolved to")]
        [DefaultValue(SchedulerTimeSlot.Ten_minutes)]
        public SchedulerTimeSlot Scheduler_TimeSlot { get; set; }

        /// <summary>
        /// The default template contains named tokens such as {from}, {to} and {message}. These are
        /// not positional indexes, so string.Format would throw FormatException on it and the
        /// tokens must be replaced by name.
        /// </summary>
        [Category(Category_Communication)]
        [DisplayName("Send Text URL")]
        [Description("The URL used to call a HTTP api service to send a text message")]
        [DefaultValue("https://api.smsglobal.com/http-api.php?action=sendsms&user=?????&password=?????&from={from}&to={to}&text={message}")]
        public string SendText_URL { get; set; }

        /// <summary>
        /// This is held as a string with a trailing slash in its recorded default. Nothing here
        /// enforces that slash, so callers appending a path should not assume it.
        /// </summary>
        [Category(Category_Communication)]
        [DisplayName("SignalR Hub")]
        [Description("Base URL of the SignalR Hub")]
        [DefaultValue("http://messagehub.vendor.example/")]
        public string SignalRHubURL { get; set; }

        /// <summary>
        /// This POS base URL is separate from Web_SmartConnect_BaseUrl under website payment. The
        /// two can point at different environments.
        /// </summary>
        [Category(Category_POS)]
        [DisplayName("SmartConnect Base Url")]
        [Description("Base url for the Smartconnect API. There is a different Url for dev and live.")]
        public string SmartConnect_BaseUrl { get; set; }

        /// <summary>
        /// This is a count of seconds kept as an int. The recorded 60 corresponds to
        /// TimeSpan.FromSeconds(60), one minute. Nothing stops 0 or a negative value, and a new
        /// instance holds 0.
        /// </summary>
        [Category(Category_POS)]
        [DisplayName("SmartConnect Recovery Timeout (seconds)")]
        [Description("Number of seconds to wait for a response before timing out when running a recovery in Smartconnect")]
        [DefaultValue(60)]
        public int SmartConnect_TimeoutSeconds { get; set; }

        /// <summary>
        /// This is a second text-message endpoint, alongside SendText_URL. The two are stored
        /// independently.
        /// </summary>
        [Category(Category_Communication)]
        [DisplayName("SMS Carrier URL")]
        [Description("The URL used to call a HTTP api service to send a text message default value is Burst SMS")]
        [DefaultValue("https://api.transmitsms.com/")]
        public string SMS_Carrier_URL { get; set; }

        /// <summary>
        /// The recorded default is true, but a new instance holds false, so the clear process runs
        /// only once a loader applies the default or the value is set.
        /// </summary>
        [Category(Category_Background)]
        [DisplayName("Run spacelock clear process")]
        [Description("Added when Northwind and Fabrikam websities on NxServer v2023 but desktop on v2022. In this situations needs to be false")]
        [DefaultValue(true)]
        public bool SpaceLock_RunClearProcess { get; set; }

        /// <summary>
        /// The Storage_* settings describe one storage service chosen by Storage_System. The key
        /// meanings follow that choice, as with the broadcast settings.
        /// </summary>
        [Category(Category_Storage)]
        [DisplayName("Storage system - Public key")]
        [Description("Public accessor")]
        public string Storage_AccessIdentifier { get; set; }

        [Category(Category_Storage)]
        [DisplayName("Storage system - location")]
        [Description("From AWS 'Region', for Azure location")]
        public string Storage_Location { get; set; }

        [Category(Category_Storage)]
        [DisplayName("Storage system - Security key")]
        [Description("")]
        public string Storage_SecurityKey { get; set; }

        /// <summary>
        /// DefaultValue(0) corresponds to eOnlineStorage.None, so storage is off both by default
        /// and in a new instance.
        /// </summary>
        [Category(Category_Storage)]
        [DisplayName("Storage system")]
        [Description("Online system used to save data objects")]
        [DefaultValue(0)]
        public eOnlineStorage Storage_System { get; set; }

        /// <summary>
        /// The account and product filters are separate flags and can be enabled independently.
        /// Both start false.
        /// </summary>
        [Category(Category_System)]
        [DisplayName("Business unit account filter")]
        [Description("Filter accounts by Business Unit")]
        [DefaultValue(false)]
        public bool System_FilterAccountByBusinessUnit { get; set; }

        [Category(Category_System)]
        [DisplayName("Business unit product filter")]
        [Description("Filter products by Business Unit")]
        [DefaultValue(false)]
        public bool System_FilterProductByBusinessUnit { get; set; }

        /// <summary>
        /// When false, the description says database locking is used instead. This class only holds
        /// the choice.
        /// </summary>
        [Category(Category_System)]
        [DisplayName("Redis thread locking")]
        [Description("Use Redit thread waiting/locking instead of SQL DB locking")]
        [DefaultValue(false)]
        public bool System_ReditThreadLocking { get; set; }

        /// <summary>
        /// The recorded default false matches a new instance.
        /// </summary>
        [Category(Category_System)]
        [DisplayName("Retail tour commission")]
        [Description("Allow associating a tour code with a Booking => Driver/Guide and POS commission")]
        [DefaultValue(false)]
        public bool System_RetailTourCommission { get; set; }

        /// <summary>
        /// The recorded default false matches a new instance.
        /// </summary>
        [Category(Category_System)]
        [DisplayName("Use itinerary screen")]
        [Description("Use the itinerary screen to edit scheduler bookings")]
        [DefaultValue(false)]
        public bool System_UseItineraryScreen { get; set; }

        /// <summary>
        /// Web_PickupsUnique is described as working together with this setting, so it only has its
        /// described effect when this flag is true.
        /// </summary>
        [Category(Category_System)]
        [DisplayName("Availability and Space Locking V2")]
        [Description("New version for resolving Activity availability and space locking")]
        [DefaultValue(false)]
        public bool Web_ActivityAvailV2 { get; set; }

        /// <summary>
        /// This is an int, so an unset merchant id reads as 0 rather than null.
        /// </summary>
        [Category(Category_WebsitePayment)]
        [DisplayName("Afterpay - Merchant Id")]
        [Description("If using Afterpay for your website payments this is the merchant Id provided by them.")]
        public int Web_Afterpay_MerchantId { get; set; }

        /// <summary>
        /// This is held as a plain string beside the merchant id. Web_Allow_Afterpay decides
        /// whether the method is offered.
        /// </summary>
        [Category(Category_WebsitePayment)]
        [DisplayName("Afterpay - Merchant Key")]
        [Description("If using Afterpay for your website payments this the Merchant key supplied by them")]
        public string Web_Afterpay_MerchantKey { get; set; }

        /// <summary>
        /// This URL pairs with Web_Allow_AgentLogin. The description ties the button to this URL
        /// being set, while the flag covers login during check-out.
        /// </summary>
        [Category(Category_Website)]
        [DisplayName("Agent Login URL")]
        [Description("If set to a URL (or an Anchor Link) showns an 'Agent login' button on the website")]
        public string Web_AgentLoginURL { get; set; }

        /// <summary>
        /// Each Web_Allow_* module flag records false as its default, matching a new instance.
        /// Every website module stays off until enabled.
        /// </summary>
        [Category(Category_WebsiteModules)]
        [DisplayName("Enable Admission Ticketing")]
        [Description("Allow for the sale of admissiontickets items on your website. Requires setup")]
        [DefaultValue(false)]
        public bool Web_Allow_Admission { get; set; }

        [Category(Category_WebsitePayment)]
        [DisplayName("Afterpay - Allow Use")]
        [Description("Allow the use of Afterpay as an alternative payment method. Note there are max. and min. $ limits, so even if allowed, not all transactions may qualify")]
        [DefaultValue(false)]
        public bool Web_Allow_Afterpay { get; set; }

        [Category(Category_Website)]
        [DisplayName("Allow agent login")]
        [Description("Allow agent to login in the check-out portion of the website. Requires setup")]
        public bool Web_Allow_AgentLogin { get; set; }

        [Category(Category_WebsiteModules)]
        [DisplayName("Enable Appointments Bookings")]
        [Description("Allow for the sale of Appointment bookings on your website. Requires setup")]
        [DefaultValue(false)]
        public bool Web_Allow_Appointments { get; set; }

        [Category(Category_WebsiteModules)]
        [DisplayName("Enable Activity Bookings")]
        [Description("Allow for the sale of Activity bookings on your website. Requires setup")]
        [DefaultValue(false)]
        public bool Web_Allow_Bookings { get; set; }

        [Category(Category_WebsiteModules)]
        [DisplayName("Enable Events")]
        [Description("Allow for the sale of entry Events items on your website. Requires setup")]
        [DefaultValue(false)]
        public bool Web_Allow_Events { get; set; }

        [Category(Category_WebsiteModules)]
        [DisplayName("Enable Gift Vouchers")]
        [Description("Allow for the sale of Gift Vouchers on your website. Requires setup")]
        [DefaultValue(false)]
        public bool Web_Allow_GiftVouchers { get; set; }

        [Category(Category_WebsiteModules)]
        [DisplayName("Enable Hire bookings")]
        [Description("Allow for hire booking. Requires setup")]
        [DefaultValue(false)]
        public bool Web_Allow_Hire { get; set; }

        [Category(Category_WebsiteModules)]
        [DisplayName("Enable Membership")]
        [Description("Allow for the sale of membership items on your website. Requires setup")]
        [DefaultValue(false)]
        public bool Web_Allow_Membership { get; set; }

        [Category(Category_WebsiteModules)]
        [DisplayName("Enable Packages")]
        [Description("Allow for the sale of Packages on your website. Requires setup")]
        [DefaultValue(false)]
        public bool Web_Allow_Packages { get; set; }

        [Category(Category_WebsiteModules)]
        [DisplayName("Enable Retail")]
        [Description("Allow for the sale of retail items on your website. Requires setup")]
        [DefaultValue(false)]
        public bool Web_Allow_Retail { get; set; }

        [Category(Category_WebsiteModules)]
        [DisplayName("Enable Transport bookings")]
        [Description("Allow for the sale of Transport bookings on your website. Requires setup")]
        [DefaultValue(false)]
        public bool Web_Allow_Transport { get; set; }

        /// <summary>
        /// This has no DefaultValue attribute; a new instance holds false.
        /// </summary>
        [Category(Category_Website)]
        [DisplayName("Edit my Cart")]
        [Description("Allow cart editing")]
        public bool Web_AllowEditMyCart { get; set; }

        /// <summary>
        /// Web_CurrencyCode and Web_CurrencyName are separate strings. Setting one does not fill in
        /// the other.
        /// </summary>
        [Category(Category_Website)]
        [DisplayName("Currency Code")]
        [Description("If blank defaults to New Zealand unless overridden by setting in WebConfig. example: NZD, AUD")]
        public string Web_CurrencyCode { get; set; }

        [Category(Category_Website)]
        [DisplayName("Currency Name")]
        [Description("If blank defaults to New Zealand unless overridden by setting in WebConfig")]
        public string Web_CurrencyName { get; set; }

        /// <summary>
        /// This is the only property carrying an EditorAttribute, which names its editor by two
        /// strings rather than by type.
        /// </summary>
        [Category(Category_Website)]
        [DisplayName(".well-known directory files")]
        [Description("CSV list of directories and files within the /.well-known/ directory. Values should be in the following manner. e.g. pki-validation/abcdxxxx.txt")]
        [Editor("TextArea", "text")]
        public string Web_Files_WellKnown { get; set; }

        /// <summary>
        /// This has no DefaultValue attribute; a new instance holds false.
        /// </summary>
        [Category(Category_Website)]
        [DisplayName("Force Enable GTM")]
        [Description("GTM containers are disabled by default in UAT and DEV environments. Setting this to true will enable it. Applies to all GTM containers, customer's and Nexora internal, both client-side and server-side.")]
        public bool Web_ForceEnableGTM { get; set; }

        /// <summary>
        /// The API secret and measurement id below are a pair for internal server-side tracking.
        /// Both record an empty string as their default.
        /// </summary>
        [Category(Category_Website)]
        [DisplayName("Google Analytics API Secret (Nexora Internal)")]
        [Description("Server-side Google Analytics Measurement Protocol for Nexora internal tracking - Secret key")]
        [DefaultValue("")]
        public string Web_GA_IbisApiSecret { get; set; }

        [Category(Category_Website)]
        [DisplayName("Google Analytics Measurement ID (Nexora Internal)")]
        [Description("Server-side Google Analytics Measurement Protocol for Nexora internal tracking - Measurement ID")]
        [DefaultValue("")]
        public string Web_GA_IbisMeasurementID { get; set; }

        [Category(Category_Website)]
        [DisplayName("CookieYes Key")]
        [Description("Enter a valid CookieYes website key to enable GDPR compliant cookie consent manager by CookieYes")]
        public string Web_GDPR_CookieYesApiKey { get; set; }

        /// <summary>
        /// This is the customer-facing container id, separate from the internal
        /// Web_IbisServerSideGTM_* snippets.
        /// </summary>
        [Category(Category_Website)]
        [DisplayName("Google Tag Manager Container ID")]
        [Description("Enables Google Tag Manager container (used to implement Google Analytics etc)")]
        public string Web_GoogleTagsID { get; set; }

        /// <summary>
        /// The body field takes only an iframe src value, while the header field below takes a
        /// whole script snippet. The two are filled in differently.
        /// </summary>
        [Category(Category_Website)]
        [DisplayName("Google Server-side GTM Snippet - Body (Nexora Internal)")]
        [Description("Server-side GTM body code for Nexora internal tracking. This field takes a value for the src attribute for the GA iframe inside the <noscript> block.")]
        public string Web_IbisServerSideGTM_Body { get; set; }

        [Category(Category_Website)]
        [DisplayName("Google Server-side GTM Snippet - Header (Nexora Internal)")]
        [Description("Server-side GTM header code snippet for Nexora internal tracking. This field takes the whole snippet inside the <script> block.")]
        public string Web_IbisServerSideGTM_Header { get; set; }

        /// <summary>
        /// The recorded default is 1, but a new instance holds 0, which is neither of the versions
        /// the description mentions.
        /// </summary>
        [Category(Category_Website)]
        [DisplayName("Membership Version")]
        [Description("Use membership based on person tables. Set to 2")]
        [DefaultValue(1)]
        public int Web_MembershipVersion { get; set; }

        /// <summary>
        /// The recorded default is Windcave (2), but a new instance holds PxPay (0), the first
        /// member of eWebPaymentSystem.
        /// </summary>
        [Category(Category_WebsitePayment)]
        [DisplayName("Payment System")]
        [Description("The system used to pay for/settle carts")]
        [DefaultValue(eWebPaymentSystem.Windcave)]
        public eWebPaymentSystem Web_PaymentSystem { get; set; }

        /// <summary>
        /// This is kept as text so it can hold either one number or a comma list of minutes.
        /// Parsing happens wherever the value is read.
        /// </summary>
        [Category(Category_WebsitePayment)]
        [DisplayName("Payment timeout")]
        [Description("If blank system default (around 7 mins) or value for timeout. If a comma list like 5,5,20 then 5 minutes for day1 and 2 then 20 minutes for booking further ahead")]
        public string Web_PaymentTimeout { get; set; }

        [Category(Category_System)]
        [DisplayName("Pickups unique")]
        [Description("Used with 'Availability and Space Locking V2', makes the pickup list unique")]
        [DefaultValue(false)]
        public bool Web_PickupsUnique { get; set; }

        /// <summary>
        /// Web_PxPay_Password and Web_PxPay_UserName are the credentials for the PxPay choice of
        /// Web_PaymentSystem.
        /// </summary>
        [Category(Category_WebsitePayment)]
        [DisplayName("PxPay Password")]
        [Description("If using PxFusion for payments this the password supplied by DPS")]
        public string Web_PxPay_Password { get; set; }

        [Category(Category_WebsitePayment)]
        [DisplayName("PxPay Name")]
        [Description("If using PxPay for payments this the user name supplied by DPS")]
        public string Web_PxPay_UserName { get; set; }

        /// <summary>
        /// This has a website-payment default of its own, separate from the POS
        /// SmartConnect_BaseUrl, which has none.
        /// </summary>
        [Category(Category_WebsitePayment)]
        [DisplayName("SmartConnect Base Url")]
        [Description("Base url for the Smartconnect API. Live: https://api.smart-connect.cloud, Dev: https://api-dev.smart-connect.cloud")]
        [DefaultValue("https://api-dev.smart-connect.cloud")]
        public string Web_SmartConnect_BaseUrl { get; set; }

        /// <summary>
        /// The recorded default is 20, but a new instance holds 0, which by this setting's
        /// description means no space locks are granted. The value -1 is a third distinct mode, so
        /// negative numbers are meaningful here.
        /// </summary>
        [Category(Category_Website)]
        [DisplayName("Space Locking - maximum requests")]
        [Description("Maximum number of times a space-lock will be granted. Default=20, 0 = none (space check on used details and payment), -1 = payment only")]
        [DefaultValue(20)]
        public int Web_SpaceLock_MaxCount { get; set; }

        /// <summary>
        /// Per the description, on a payment of 200, '3%' removes 6 and '$5' removes 5. The text
        /// must be parsed by whatever applies the fee.
        /// </summary>
        [Category(Category_WebsitePayment)]
        [DisplayName("Nexora Stripe Fee")]
        [Description("Either a figure like '3%', a fixed fee like '$5' for the amount removed for the amount to be paid to the operator")]
        public string Web_Stripe_IbisFee { get; set; }

        /// <summary>
        /// Web_Stripe_PublishableKey, Web_Stripe_RefreshToken and Web_Stripe_UserId belong together
        /// for one settler's account. None has a default.
        /// </summary>
        [Category(Category_WebsitePayment)]
        [DisplayName("Stripe Publishable Key")]
        [Description("If using Stripe for Website payments this is the settler's public key")]
        public string Web_Stripe_PublishableKey { get; set; }

        [Category(Category_WebsitePayment)]
        [DisplayName("Stripe Refresh Token")]
        [Description("A token used to gain an access token to make a Stripe API call on behalf of a settler.")]
        public string Web_Stripe_RefreshToken { get; set; }

        [Category(Category_WebsitePayment)]
        [DisplayName("Stripe User ID")]
        [Description("What Stripe refers to as the settler.")]
        public string Web_Stripe_UserId { get; set; }

        /// <summary>
        /// The recorded default false matches a new instance.
        /// </summary>
        [Category(Category_Website)]
        [DisplayName("Use iframe")]
        [Description("Set to true to hide visual items for display in an iframe")]
        [DefaultValue(false)]
        public bool Web_UseIFrame { get; set; }

        /// <summary>
        /// The recorded default false matches a new instance.
        /// </summary>
        [Category(Category_Website)]
        [DisplayName("Content local")]
        [Description("Don't use https://resources.vendor.example/. Get images and files locally, managed by FileManager and Image manager")]
        [DefaultValue(false)]
        public bool Web_ContentLocal { get; set; }

        [Category(Category_Website)]
        [DisplayName("Weglot Tanslate API Key")]
        [Description("Enter a valid Weglot API key to enable language selection and translation by Weglot on E-Commerce")]
        [DefaultValue("")]
        public string Web_WeglotTranslateAPIKey { get; set; }

        /// <summary>
        /// The three Web_Windcave_*ID strings are wallet identifiers for the drop-in payment UI.
        /// None has a default.
        /// </summary>
        [Category(Category_WebsitePayment)]
        [DisplayName("Windcave Apple Pay ID")]
        [Description("Apple payment ID supplied by Windcave")]
        public string Web_Windcave_ApplePayID { get; set; }

        [Category(Category_WebsitePayment)]
        [DisplayName("Windcave - Google ID assigned by Google")]
        [Description("In DropUI 'googleMerchantId' 00000000 for dev. See https://www.windcave.com/developer-ecommerce-drop-in#google_pay_registration")]
        public string Web_Windcave_GooglePayGoogleID { get; set; }

        [Category(Category_WebsitePayment)]
        [DisplayName("Windcave - Google ID assigned by Windcave")]
        [Description("In DropUI 'merchantId' See https://www.windcave.com/developer-ecommerce-drop-in#creating_the_drop_in_component")]
        public string Web_Windcave_GooglePayWindcaveID { get; set; }

        /// <summary>
        /// Web_Windcave_Password and Web_Windcave_UserName are the credentials used when
        /// Web_PaymentSystem is Windcave.
        /// </summary>
        [Category(Category_WebsitePayment)]
        [DisplayName("Windcave Password")]
        [Description("If using Windcave DropUI for payments this the user name supplied by Windcave")]
        public string Web_Windcave_Password { get; set; }

        /// <summary>
        /// This is a comma list kept as one string. The recorded default splits into two methods,
        /// card and unionpay. A new instance holds null rather than that list.
        /// </summary>
        [Category(Category_WebsitePayment)]
        [DisplayName("Windcave pay Methods")]
        [Description("Blank for everything, else CSV list containing: card,account2account,alipay,applepay,googlepay,paypal,unionpay,wechat,ach,ideal,afterpay,swish,clicktopay,klarna,zip")]
        [DefaultValue("card,unionpay")]
        public string Web_Windcave_PayMethods { get; set; }

        [Category(Category_WebsitePayment)]
        [DisplayName("Windcave Name")]
        [Description("If using Windcave DropUI for payments this the user name supplied by Windcave")]
        public string Web_Windcave_UserName { get; set; }

        /// <summary>
        /// WindcaveHIT_ApiKey, WindcaveHIT_ApiUsername and WindcaveHIT_BaseUrl form one POS
        /// connection. All three start null.
        /// </summary>
        [Category(Category_POS)]
        [DisplayName("Windcave HIT - Api Key")]
        [Description("Key to connect to Windcave HIT")]
        public string WindcaveHIT_ApiKey { get; set; }

        [Category(Category_POS)]
        [DisplayName("Windcave HIT - Api Username")]
        [Description("User name to connect to Windcave HIT")]
        public string WindcaveHIT_ApiUsername { get; set; }

        [Category(Category_POS)]
        [DisplayName("Windcave HIT - Base Url")]
        [Description("Base url for the Windcave HIT API. There is a different Url for dev and live")]
        public string WindcaveHIT_BaseUrl { get; set; }

        /// <summary>
        /// The constructor assigns nothing, so every DefaultValue attribute above is ignored at
        /// construction. Strings start null, bools false, ints 0 and enums at their zero value.
        /// </summary>
        public SettingsIbis()
        {
        }

        /// <summary>
        /// This is nested, so code outside refers to it as SettingsIbis.AccountsExportAreaType.
        /// Values 0 to 2 are contiguous, and each Description gives its label.
        /// </summary>
        public enum AccountsExportAreaType
        {
            [Description("From tracking code")]
            FromTrackingCode = 0,
            [Description("From contact linked to location sold")]
            FromLocationSold = 1,
            [Description("From tracking code + location sold")]
            FromLocationSoldAndTrackingCode = 2,
        }

        /// <summary>
        /// Unknown (0) has no Description. It is what an unset property of this type holds.
        /// </summary>
        public enum BoardingPassLayoutType
        {
            Unknown = 0,
            [Description("Style #1")]
            BoardingPass_Style1 = 1,
        }

        /// <summary>
        /// ErrorOnly is 0, so it is both the recorded default and the value of an unset property.
        /// </summary>
        public enum EmailExpansionType
        {
            [Description("Send only for errors")]
            ErrorOnly = 0,
            [Description("Send always")]
            Always = 1,
        }

        /// <summary>
        /// Liability is 0, matching the recorded default on Accounts_GeneralLedgerModel.
        /// </summary>
        public enum GeneralLedgerModel
        {
            [Description("Liability")]
            Liability = 0,
            [Description("Cash")]
            Cash = 1,
        }

        /// <summary>
        /// Each Month_n value equals n, the number of months back per its label, so (int)Month_3 is
        /// 3. NoLocking is -1 so that it sits outside that count.
        /// </summary>
        public enum LedgerMonthLock
        {
            [Description("No month lock")]
            NoLocking = -1,
            [Description("1st of the current month")]
            Month_0 = 0,
            [Description("1st of last month")]
            Month_1 = 1,
            [Description("Start of 2 months ago")]
            Month_2 = 2,
            [Description("Start of 3 months ago (default)")]
            Month_3 = 3,
            [Description("Start of 4 months ago")]
            Month_4 = 4,
            [Description("Start of 5 months ago")]
            Month_5 = 5,
            [Description("start of 6 months ago")]
            Month_6 = 6,
        }

        /// <summary>
        /// The underlying values equal the slot length in minutes, so (int)Fifteen_minutes is 15.
        /// NotSet is 0.
        /// </summary>
        public enum SchedulerTimeSlot
        {
            [Description("Not set")]
            NotSet = 0,
            [Description("10 minutes")]
            Ten_minutes = 10,
            [Description("15 minutes")]
            Fifteen_minutes = 15,
        }

        /// <summary>
        /// None is 0, the value both broadcast system properties start with.
        /// </summary>
        public enum eBroadcastSystem
        {
            None = 0,
            [Description("Amazon Kinesis")]
            AmazonKinesis = 1,
            [Description("Microsoft Azure Events")]
            MicrosoftAzure = 2,
        }

        /// <summary>
        /// These members have no Description attributes, so their names are the only labels. Values
        /// run from 0 to 7 with no gaps.
        /// </summary>
        public enum eFinanceIntegration
        {
            None = 0,
            Netsuite = 1,
            Theta = 2,
            SapEmail = 3,
            XeroEmail = 4,
            BusinessCentralEmail = 5,
            MYOBEmail = 6,
            XeroFull = 7,
        }

        /// <summary>
        /// There is no member with value 1, so casting 1 to this type gives an unnamed value.
        /// </summary>
        public enum eLockerIntegrationType
        {
            None = 0,
            Gantner = 2,
        }

        /// <summary>
        /// None is 0, the default for Storage_System. The other members carry Description labels.
        /// </summary>
        public enum eOnlineStorage
        {
            None = 0,
            [Description("Amazon S3")]
            AmazonKinesis = 1,
            [Description("Microsoft Azure")]
            MicrosoftAzure = 2,
        }

        /// <summary>
        /// These members have no Description attributes. PxPay is 0, so it is the value an unset
        /// Web_PaymentSystem holds.
        /// </summary>
        public enum eWebPaymentSystem
        {
            PxPay = 0,
            Stripe = 1,
            Windcave = 2,
        }
    }
}
