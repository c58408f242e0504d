/*
 * Holds the string constants shared by the updater and the app it installs: executable and file
 * names, module and program codes joined with a dot into screen keys, form function names, update
 * download addresses, and logging names and date formats. All members are compile-time constants
 * except LoggingDirectory, which is worked out once when the class is first used, from the folder
 * of whichever executable loaded it.
 */
using System.Windows.Forms;
using System.IO;

namespace WelraRix.Definitions.Constants
{
    internal class Constants
    {
        /// <summary>
        /// The app executable that UpdaterForm combines with the install folder to restart the app
        /// after a successful update.
        /// </summary>
        public const string WelraRixAppExe = "WelraRix.App.exe";
        /// <summary>
        /// UpdaterForm lower-cases this name and adds it to the list of files that are never
        /// deleted from a destination folder before extraction.
        /// </summary>
        public const string FileName_StockLabelReport = "StockLabelReport.repx";

        //Tills
        public const string TillName_Online = "online";

        //Program constants
        private const string Seperator = ".";
        /// <summary>
        /// Module prefixes. Only some are public; the private ones reach callers only through the
        /// screen keys built from them.
        /// </summary>
        public const string ProgModule_Pos = "ibispos";
        private const string ProgModule_Retail = "ibisretail";
        private const string ProgModule_Customer = "ibiscustomer";
        private const string ProgModule_Agent = "ibisagent";
        public const string ProgModule_Sys = "ibissys";
        public const string ProgModule_WelraRix = "welrarix";
        public const string ProgModule_IbisVb6 = "ibisvb6";
        private const string ProgModule_Tour = "ibistour";
        private const string ProgModule_Ops = "ibisops";

        /// <summary>
        /// Program codes, which form the second and any later segments of a screen key.
        /// </summary>
        public const string ProgCode_Pos = "pos";
        public const string ProgCode_Maintenance = "maintenance";
        public const string ProgCode_Eftpos = "eftpos";
        public const string ProgCode_PrintToScreen = "printtoscreen";
        public const string ProgCode_Messaging = "messaging";
        private const string ProgCode_Purchase = "purchase";
        private const string ProgCode_Credit = "credit";
        private const string ProgCode_Adjustment = "adjustment";
        private const string ProgCode_Transfer = "transfer";
        private const string ProgCode_Lookup = "lookup";
        private const string ProgCode_CustomerTourTour = "customertour_tour";
        private const string ProgCode_CustomerTourCustomer = "customertour_customer";
        private const string ProgCode_Booking = "booking";
        private const string ProgCode_ThankYouEmail = "thankyouemail";
        private const string ProgCode_BookingConfirmationEmail = "bookingconfirmationemail";
        private const string ProgCode_BookingConfirmationText = "bookingconfirmationtext";
        private const string ProgCode_ImageLibrary = "imagelibrary";
        private const string ProgCode_ProformaEmail = "proformaemail";
        private const string ProgCode_AgentVouchersEmail = "agentvouchersemail";
        private const string ProgCode_PostToAccount = "posttoaccount";
        private const string ProgCode_DriverCommission = "drivercommission";
        private const string ProgCode_ItineraryEmail = "itineraryemail";
        private const string ProgCode_PrintLabels = "labelprinter";
        private const string ProgCode_PosPlus = "nxpos";
        private const string ProgCode_Departures = "departures";
        private const string ProgCode_Ticket = "ticket";
        private const string ProgCode_Availability = "avail";
        private const string ProgCode_Search = "search";
        private const string ProgCode_ResourcePlanner = "resourceplanner";
        private const string ProgCode_SchedulerBooking = "schedulerbooking";

        #region Screen Keys
        /// <summary>
        /// Each key is module, dot, code; for example this one evaluates to "ibispos.pos".
        /// </summary>
        public const string ScreenKey_LegacyPos = ProgModule_Pos + Seperator + ProgCode_Pos;
        public const string ScreenKey_Maintenance = ProgModule_Sys + Seperator + ProgCode_Maintenance;
        public const string ScreenKey_PrintToScreen = ProgModule_IbisVb6 + Seperator + ProgCode_PrintToScreen;
        public const string ScreenKey_NxEftpos = ProgModule_WelraRix + Seperator + ProgCode_Eftpos;
        /// <summary>
        /// Purchase and Credit use three segments and share the purchase code in the middle, giving
        /// "ibisretail.purchase.purchase" and "ibisretail.purchase.credit", so the two stay
        /// distinct only by their last segment.
        /// </summary>
        public const string ScreenKey_Purchase = ProgModule_Retail + Seperator + ProgCode_Purchase + Seperator + ProgCode_Purchase;
        public const string ScreenKey_Credit = ProgModule_Retail + Seperator + ProgCode_Purchase + Seperator + ProgCode_Credit;
        public const string ScreenKey_Adjustment = ProgModule_Retail + Seperator + ProgCode_Adjustment;
        public const string ScreenKey_Transfer = ProgModule_Retail + Seperator + ProgCode_Transfer;
        public const string ScreenKey_Lookup = ProgModule_Customer + Seperator + ProgCode_Lookup;
        public const string ScreenKey_CustomerTourCustomer = ProgModule_Customer + Seperator + ProgCode_CustomerTourCustomer;
        public const string ScreenKey_CustomerTourTour = ProgModule_Tour + Seperator + ProgCode_CustomerTourTour;
        public const string ScreenKey_Booking = ProgModule_Tour + Seperator + ProgCode_Booking;
        public const string ScreenKey_ThankYouEmail = ProgModule_WelraRix + Seperator + ProgCode_ThankYouEmail;
        public const string ScreenKey_BookingConfirmationEmail = ProgModule_WelraRix + Seperator + ProgCode_BookingConfirmationEmail;
        public const string ScreenKey_BookingConfirmationText = ProgModule_WelraRix + Seperator + ProgCode_BookingConfirmationText;
        public const string ScreenKey_ImageLibrary = ProgModule_WelraRix + Seperator + ProgCode_ImageLibrary;
        public const string ScreenKey_ProformaEmail = ProgModule_WelraRix + Seperator + ProgCode_ProformaEmail;
        public const string ScreenKey_AgentVouchersEmail = ProgModule_WelraRix + Seperator + ProgCode_AgentVouchersEmail;
        public const string ScreenKey_PostToAccount = ProgModule_WelraRix + Seperator + ProgCode_PostToAccount;
        public const string ScreenKey_DriverCommission = ProgModule_WelraRix + Seperator + ProgCode_DriverCommission;
        public const string ScreenKey_ItineraryEmail = ProgModule_WelraRix + Seperator + ProgCode_ItineraryEmail;
        public const string ScreenKey_PrintLabels = ProgModule_WelraRix + Seperator + ProgCode_PrintLabels;
        public const string ScreenKey_PosPlus = ProgModule_WelraRix + Seperator + ProgCode_PosPlus;
        public const string ScreenKey_Departures = ProgModule_WelraRix + Seperator + ProgCode_Departures;
        public const string ScreenKey_Ticket = ProgModule_Agent + Seperator + ProgCode_Ticket;
        public const string ScreenKey_Availability = ProgModule_Tour + Seperator + ProgCode_Availability;
        public const string ScreenKey_Search = ProgModule_Tour + Seperator + ProgCode_Search;
        public const string ScreenKey_ResourcePlanner = ProgModule_Ops + Seperator + ProgCode_ResourcePlanner;
        public const string ScreenKey_SchedulerBooking = ProgModule_WelraRix + Seperator + ProgCode_SchedulerBooking;
        #endregion Screen Keys

        /// <summary>
        /// Function names, kept as constants so that callers and handlers match on the same
        /// spelling.
        /// </summary>
        public const string NxFormsFunction_LoadTransaction = "LoadNxTransaction";
        public const string NxFormsFunction_EftposTransactionAddedOK = "EftposTransactionAddedOK";

        /// <summary>
        /// The updater's own executable name and the folder that update archives live in.
        /// </summary>
        public const string UpdaterAppExe = "WelraRix.Updater.exe";
        public const string UpdatesDir = "Updates";
        /// <summary>
        /// The HTTPS and HTTP variants share the same base path, and both end in a slash, so a file
        /// name can be appended directly.
        /// </summary>
        public const string UpdatesURLHttps = "https://downloads.example/app/";
        public const string UpdatesURLHttp = "http://downloads.example/app/";

        /// <summary>
        /// Unlike the two addresses above, these have no trailing slash, so anything appended needs
        /// its own separator.
        /// </summary>
        public const string UpdatesURLHttpsNxS = "https://downloads.example/app/NxS";
        public const string UpdatesURLHttpNxS = "http://downloads.example/app/NxS";

        /// <summary>
        /// Public, static and writable, not const. The value is computed at type initialisation
        /// from Application.ExecutablePath, so it names the Logging folder beside the running
        /// executable. Using Logging_Directory before its declaration is allowed because that is a
        /// constant.
        /// </summary>
        public static string LoggingDirectory = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Logging_Directory);

        public const string FileName_WelraRixIcon = "WelraRix.ico";
        public const string FileName_WelraRixShortCut = "WelraRix.lnk";
        public const string FileName_IbisIni = "ibis.ini";
        public const string FileName_EftposIni = "eftpos.ini";
        /// <summary>
        /// Ini file names, which are matched by name only; the folder is chosen by the code that
        /// uses them.
        /// </summary>
        public const string FileName_AutoUpdateCheckIni = "AutoUpdateCheck.ini";
        public const string FileName_UpdaterIni = "Updater.ini";

        //Logging
        private const string Logging_Directory = "Logging";
        /// <summary>
        /// Base name for log files; the timestamp format below can be appended to it.
        /// </summary>
        public const string Logging_NxFilename = "WelraRixLog";
        /// <summary>
        /// Four-digit year, month and day, then hours, minutes and seconds joined by underscores.
        /// It has no colons, so the result is valid in a Windows file name.
        /// </summary>
        public const string Logging_FileNameDateFormat = "yyyyMMdd_HH_mm_ss";
        /// <summary>
        /// Format for timestamps inside log text, where colons are allowed.
        /// </summary>
        public const string LogDateFormat = "yyyy-MM-dd HH:mm:ss";
    }
}
