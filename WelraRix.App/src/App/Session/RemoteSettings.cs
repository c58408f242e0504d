/*
 * Supplies the option lists and the settings object behind a settings editor. PrinterList and
 * PrinterListPlusThermalTxt override GetSettingList from SettingListBASE; the second calls the
 * first and appends one file path. ReportViewListBASE gives subclasses a helper that makes one
 * server request through App.Communication and reduces the reply to a list of view names, throwing
 * when the reply carries errors or no matching configuration. SettingsIbis keeps most settings in
 * private fields and raises OnPropertyChanged from a setter only when the new value differs from
 * the stored one, so each real change produces one notification. The attributes on each property
 * decide how a property grid groups, labels, describes and resets it.
 */
using WelraRix.Base.Settings;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WelraRix.DTO.System;
using WelraRix.DTO.Application;
using WelraRix.Server.Database.BusinessObjects;

namespace WelraRix.App.Session
{
    /// <summary>
    /// The first entry is an empty string so that "no printer" can be chosen; installed printer
    /// names follow in system order.
    /// </summary>
    public class PrinterList : SettingListBASE
    {
        /// <summary>
        /// Builds a new list on every call by reading PrinterSettings.InstalledPrinters at that
        /// moment, so printers added or removed while the program runs show up the next time the
        /// list is requested.
        /// </summary>
        protected override List<string> GetSettingList()
        {
            var printerList = new List<string>();
            // Adding the blank before the loop keeps it at index zero whatever the printer count;
            // on a machine with no printers the result is a list holding only this one empty
            // entry.
            printerList.Add("");
            foreach (var printer in PrinterSettings.InstalledPrinters)
            {
                // Enumerating the installed printers yields items typed as object, so ToString is
                // what turns each entry into the printer name stored in the list.
                printerList.Add(printer.ToString());
            }
            return printerList;
        }
    }
    /// <summary>
    /// Adds a full path to Thermal.txt in the application folder as an extra choice after the
    /// installed printers.
    /// </summary>
    public class PrinterListPlusThermalTxt : PrinterList
    {
        /// <summary>
        /// Recomputed on each read from Application.StartupPath, the folder of the running
        /// executable; if that folder were C:\App the value would be C:\App\Thermal.txt, with
        /// Path.Combine supplying the separator.
        /// </summary>
        private string ThermalTxtFullPath
        {
            get
            {
                return Path.Combine(Application.StartupPath, ThermalTxt);
            }
        }
        /// <summary>
        /// Being public and const, the file name can be used outside this class, and its value is
        /// copied into any code that references it when that code is compiled.
        /// </summary>
        public const string ThermalTxt = "Thermal.txt";
        protected override List<string> GetSettingList()
        {
            // The base list already holds the blank entry and the printer names, so the path lands
            // last; with two printers installed the result is blank, first printer, second
            // printer, then the path, four entries in all.
            var printerList = base.GetSettingList();
            printerList.Add(ThermalTxtFullPath);
            return printerList;
        }
    }

    /// <summary>
    /// Abstract class (base) for setting lists that display all available Report Views for an App Report Object
    /// </summary>
    public abstract class ReportViewListBASE : SettingListBASE
    {
        /// <summary>
        /// Returns the view names for one report object by asking the server for report
        /// configurations, checking the reply for errors, picking out the one configuration whose
        /// AppReportObject equals the given name, and projecting its DataList to ViewName. Names
        /// come back in DataList order, and a matching configuration with an empty DataList gives
        /// an empty list rather than an exception. Each call makes a fresh server request; nothing
        /// is cached here.
        /// </summary>
        protected List<string> GetViewsForAppReportObject(string appReportObjectName)
        {
            //get all of the reports views, server call
            var dto = (ReportConfigListDTO)App.Communication.PopulateBaseDTO(new ReportConfigListDTO());

            //this will make the server return only the details associated with that application report object
            dto.AppReportObjects.Add(appReportObjectName);
            // The DTO is replaced by the server's response, so the filter added above is not on
            // the object checked below.
            dto = (ReportConfigListDTO)App.Communication.DoAppRequest(dto, AppRoutes.NxSystem_GetReportConfigForAppReportObject).ResponseDTO;

            // Errors are checked before ReportConfigs is touched, so a failed request surfaces as
            // an exception carrying the server's error text instead of as a missing configuration.
            if (dto.HasErrors)
            {
                throw new Exception(string.Format(dto.Error));
            }
            //find the report config associated with the app report object in question
            var reportConfig = dto.ReportConfigs.Where(rc => rc.AppReportObject == appReportObjectName).SingleOrDefault();

            // SingleOrDefault above returns null when no configuration has the requested name and
            // throws InvalidOperationException when two or more do, so code past this check always
            // has exactly one match.
            if (reportConfig == null)
            {
                //didn't get back any report data, this is a server error
                throw new Exception(string.Format("No views were returned for '{0}'", appReportObjectName));
            }

            //now return only the name of the views as a list of strings
            return reportConfig.DataList.Select(p => p.ViewName).ToList();
        }
    }

    /// <summary>
    /// Every setter raises OnPropertyChanged only when the value really changes, and the name it
    /// passes must match the property name exactly; HelpUrl and OnlineEx_UseVersion2 pass the
    /// property name, not a name built from their field.
    /// </summary>
    public class SettingsIbis : Settings_BASE
    {
        /// <summary>
        /// The DefaultValue attribute below only tells designers and serializers what counts as the
        /// default; it does not assign the field, which starts as null until a value is set.
        /// </summary>
        private string _Company_CompanyCode;
        [Category("Company")]
        [DisplayName("Company code")]
        [Description("The ID for the company running the system, from the Contact table. This is in the format xxx@abc")]
        [DefaultValue("")]
        public string Company_CompanyCode
        {
            get
            {
                return this._Company_CompanyCode;
            }
            set
            {
                // The string != operator compares contents, so assigning an equal string raises
                // nothing, while changing null to an empty string does count as a change and
                // raises the event.
                if (value != this._Company_CompanyCode)
                {
                    this._Company_CompanyCode = value;
                    this.OnPropertyChanged("Company_CompanyCode");
                }
            }
        }
        /// <summary>
        /// Starts as null even though the DefaultValue attribute names a URL, so code reading
        /// HelpUrl before it is loaded gets null.
        /// </summary>
        private string _Web_IbisHelpUrl;
        [Category("Help")]
        [DisplayName("Product Help Url")]
        [Description("The Url for the Product Help Page")]
        [DefaultValue("http://helpdesk.example")]
        public string HelpUrl
        {
            get
            {
                return this._Web_IbisHelpUrl;
            }
            set
            {
                if (value != this._Web_IbisHelpUrl)
                {
                    this._Web_IbisHelpUrl = value;
                    this.OnPropertyChanged("HelpUrl");
                }
            }
        }

        /// <summary>
        /// No check is made against the two gateway names in the Description; any string, including
        /// null or a misspelling, is stored and announced as given.
        /// </summary>
        private string _Web_PaymentGateway;
        [Category("Website")]
        [DisplayName("Payment gateway")]
        [Description("The name of the system used to settle payment. Either 'PxFusion' or 'Stripe'")]
        public string Web_PaymentGateway
        {
            get
            {
                return this._Web_PaymentGateway;
            }
            set
            {
                if (value != this._Web_PaymentGateway)
                {
                    this._Web_PaymentGateway = value;
                    this.OnPropertyChanged("Web_PaymentGateway");
                }
            }
        }
        /// <summary>
        /// Like the other website strings without a DefaultValue attribute, this field starts as
        /// null and the grid has no stated default to reset it to.
        /// </summary>
        private string _Web_Stripe_PublishableKey;
        [Category("Website")]
        [DisplayName("Stripe publishable key")]
        [Description("If using Stripe for Website payments this is their public key")]
        public string Web_Stripe_PublishableKey
        {
            get
            {
                return this._Web_Stripe_PublishableKey;
            }
            set
            {
                if (value != this._Web_Stripe_PublishableKey)
                {
                    this._Web_Stripe_PublishableKey = value;
                    this.OnPropertyChanged("Web_Stripe_PublishableKey");
                }
            }
        }
        private string _Web_PxFusion_UserName;
        [Category("Website")]
        [DisplayName("PxFusion user name")]
        [Description("If using PxFusion for website payments this the user name supplied by DPS")]
        public string Web_PxFusion_UserName
        {
            get
            {
                return this._Web_PxFusion_UserName;
            }
            set
            {
                if (value != this._Web_PxFusion_UserName)
                {
                    this._Web_PxFusion_UserName = value;
                    this.OnPropertyChanged("Web_PxFusion_UserName");
                }
            }
        }
        private string _Web_PxFusion_Password;
        [Category("Website")]
        [DisplayName("PxFusion Password")]
        [Description("If using PxFusion for website payments this the password supplied by DPS")]
        public string Web_PxFusion_Password
        {
            get
            {
                return this._Web_PxFusion_Password;
            }
            set
            {
                if (value != this._Web_PxFusion_Password)
                {
                    this._Web_PxFusion_Password = value;
                    this.OnPropertyChanged("Web_PxFusion_Password");
                }
            }
        }
        /// <summary>
        /// The five website sale flags that start here carry no DefaultValue attribute; each
        /// backing field starts false, which is the value a freshly created instance reports.
        /// </summary>
        private bool _Web_Allow_Tickets;
        [Category("Website")]
        [DisplayName("Enable web Ticketing")]
        [Description("Allow for the sale of entry tickets items on your website. Requires setup")]
        public bool Web_Allow_Tickets
        {
            get
            {
                return this._Web_Allow_Tickets;
            }
            set
            {
                if (value != this._Web_Allow_Tickets)
                {
                    this._Web_Allow_Tickets = value;
                    this.OnPropertyChanged("Web_Allow_Tickets");
                }
            }
        }
        private bool _Web_Allow_Events;
        [Category("Website")]
        [DisplayName("Enable web Events")]
        [Description("Allow for the sale of entry Events items on your website. Requires setup")]
        public bool Web_Allow_Events
        {
            get
            {
                return this._Web_Allow_Events;
            }
            set
            {
                if (value != this._Web_Allow_Events)
                {
                    this._Web_Allow_Events = value;
                    this.OnPropertyChanged("Web_Allow_Events");
                }
            }
        }
        private bool _Web_Allow_Bookings;
        [Category("Website")]
        [DisplayName("Enable web Booking")]
        [Description("Allow for the sale of bookings on your website. Requires setup")]
        public bool Web_Allow_Bookings
        {
            get
            {
                return this._Web_Allow_Bookings;
            }
            set
            {
                if (value != this._Web_Allow_Bookings)
                {
                    this._Web_Allow_Bookings = value;
                    this.OnPropertyChanged("Web_Allow_Bookings");
                }
            }
        }
        private bool _Web_Allow_GiftVouchers;
        [Category("Website")]
        [DisplayName("Enable web Gift Vouchers")]
        [Description("Allow for the sale of gift voucher items on your website. Requires setup")]
        public bool Web_Allow_GiftVouchers
        {
            get
            {
                return this._Web_Allow_GiftVouchers;
            }
            set
            {
                if (value != this._Web_Allow_GiftVouchers)
                {
                    this._Web_Allow_GiftVouchers = value;
                    this.OnPropertyChanged("Web_Allow_GiftVouchers");
                }
            }
        }
        private bool _Web_Allow_Retail;
        [Category("Website")]
        [DisplayName("Enable web Retail")]
        [Description("Allow for the sale of retail items on your website. Requires setup")]
        public bool Web_Allow_Retail
        {
            get
            {
                return this._Web_Allow_Retail;
            }
            set
            {
                if (value != this._Web_Allow_Retail)
                {
                    this._Web_Allow_Retail = value;
                    this.OnPropertyChanged("Web_Allow_Retail");
                }
            }
        }
        /// <summary>
        /// No DefaultValue is given, so the field starts as null and the setter stores whatever
        /// code the user enters without checking its form.
        /// </summary>
        private string _Web_GoogleTagsID;
        [Category("Website")]
        [DisplayName("Google tags code")]
        [Description("Code require to access Google Tags (used for analytics etc)")]
        public string Web_GoogleTagsID
        {
            get
            {
                return this._Web_GoogleTagsID;
            }
            set
            {
                if (value != this._Web_GoogleTagsID)
                {
                    this._Web_GoogleTagsID = value;
                    this.OnPropertyChanged("Web_GoogleTagsID");
                }
            }
        }

        /// <summary>
        /// The Description attribute is an empty string, so the grid shows no help text for this
        /// entry; the field starts as null.
        /// </summary>
        private string _Licence_GoToTags;
        [Category("Harbour Adventures")]
        [DisplayName("Licence for GoToTags")]
        [Description("")]
        public string Licence_GoToTags
        {
            get
            {
                return this._Licence_GoToTags;
            }
            set
            {
                if (value != this._Licence_GoToTags)
                {
                    this._Licence_GoToTags = value;
                    this.OnPropertyChanged("Licence_GoToTags");
                }
            }
        }

        /// <summary>
        /// Here the DefaultValue of false matches the starting value of a bool field, so a new
        /// instance and the declared default agree.
        /// </summary>
        private bool _Analysis_AutoGenerateBookingData;
        [Category("Analysis")]
        [DisplayName("Build booking analysis data")]
        [Description("Run a nightly background task to build the Booking Analysis data")]
        [DefaultValue(false)]
        public bool Analysis_AutoGenerateBookingData
        {
            get
            {
                return _Analysis_AutoGenerateBookingData;
            }
            set
            {
                if (value != this._Analysis_AutoGenerateBookingData)
                {
                    _Analysis_AutoGenerateBookingData = value;
                    OnPropertyChanged("Analysis_AutoGenerateBookingData");
                }
            }
        }

        private bool _Analysis_AutoGenerateRetailData;
        [Category("Analysis")]
        [DisplayName("Build retail analysis data")]
        [Description("Run a nightly background task to build the Retail Analysis data")]
        [DefaultValue(false)]
        public bool Analysis_AutoGenerateRetailData
        {
            get
            {
                return _Analysis_AutoGenerateRetailData;
            }
            set
            {
                if (value != this._Analysis_AutoGenerateRetailData)
                {
                    _Analysis_AutoGenerateRetailData = value;
                    OnPropertyChanged("Analysis_AutoGenerateRetailData");
                }
            }
        }

        /// <summary>
        /// The default is a base URL that ends in a slash.
        /// </summary>
        private string _SignalRHubURL;
        /// <summary>
        /// The grid groups this under Communication together with Email_Source, because grouping
        /// follows the Category attribute, not the property name.
        /// </summary>
        [Category("Communication")]
        [DisplayName("SignalR Hub")]
        [Description("Base URL of the SignalR Hub")]
        [DefaultValue("http://messagehub.example/")]
        public string SignalRHubURL
        {
            get
            {
                return _SignalRHubURL;
            }
            // The setter neither adds nor strips a trailing slash, so a value typed without one is
            // stored and announced exactly as given.
            set
            {
                if (value != this._SignalRHubURL)
                {
                    _SignalRHubURL = value;
                    OnPropertyChanged("SignalRHubURL");
                }
            }
        }

        /// <summary>
        /// Both analysis rebuild flags in this group declare a default of false, which matches the
        /// starting value of their bool fields.
        /// </summary>
        private bool _Hangfire_BuildAnalysisTable;
        [Category("Hangfire")]
        [DisplayName("Rebuild analysis")]
        [Description("Run recurring task to rebuild analysis table")]
        [DefaultValue(false)]
        public bool Hangfire_BuildAnalysisTable
        {
            get
            {
                return _Hangfire_BuildAnalysisTable;
            }
            set
            {
                if (value != this._Hangfire_BuildAnalysisTable)
                {
                    _Hangfire_BuildAnalysisTable = value;
                    OnPropertyChanged("Hangfire_BuildAnalysisTable");
                }
            }
        }

        private bool _Hangfire_BuildAnalysisRetailTable;
        [Category("Hangfire")]
        [DisplayName("Rebuild retail analysis")]
        [Description("Run recurring task to rebuild retail analysis table")]
        [DefaultValue(false)]
        public bool Hangfire_BuildAnalysisRetailTable
        {
            get
            {
                return _Hangfire_BuildAnalysisRetailTable;
            }
            set
            {
                if (value != this._Hangfire_BuildAnalysisRetailTable)
                {
                    _Hangfire_BuildAnalysisRetailTable = value;
                    OnPropertyChanged("Hangfire_BuildAnalysisRetailTable");
                }
            }
        }

        /// <summary>
        /// Like the other flags in this group, it only stores a bool and raises the change event;
        /// nothing here reads it or schedules any task.
        /// </summary>
        private bool _Hangfire_InsertMissingTourBookAccounts;
        [Category("Hangfire")]
        [DisplayName("Insert missing TourBookAccounts")]
        [Description("Run recurring task to insert missing TourBookAccount records where Pos record exists")]
        [DefaultValue(false)]
        public bool Hangfire_InsertMissingTourBookAccounts
        {
            get
            {
                return _Hangfire_InsertMissingTourBookAccounts;
            }
            set
            {
                if (value != this._Hangfire_InsertMissingTourBookAccounts)
                {
                    _Hangfire_InsertMissingTourBookAccounts = value;
                    OnPropertyChanged("Hangfire_InsertMissingTourBookAccounts");
                }
            }
        }

        private bool _Logging_RecordAppPerformance;
        [Category("Logging")]
        [DisplayName("Application Performance")]
        [Description("Send performance logs to WelraRix Director")]
        [DefaultValue(false)]
        public bool Logging_RecordAppPerformance
        {
            get
            {
                return _Logging_RecordAppPerformance;
            }
            set
            {
                if (value != this._Logging_RecordAppPerformance)
                {
                    _Logging_RecordAppPerformance = value;
                    OnPropertyChanged("Logging_RecordAppPerformance");
                }
            }
        }

        /// <summary>
        /// DefaultValue says true, but the bool field starts false, so a new instance reports false
        /// until a stored value is loaded or the property is set.
        /// </summary>
        private bool _Logging_RecordExceptions;
        [Category("Logging")]
        [DisplayName("Application Errors")]
        [Description("Send application error logs to WelraRix Director")]
        [DefaultValue(true)]
        public bool Logging_RecordExceptions
        {
            get
            {
                return _Logging_RecordExceptions;
            }
            set
            {
                if (value != this._Logging_RecordExceptions)
                {
                    _Logging_RecordExceptions = value;
                    OnPropertyChanged("Logging_RecordExceptions");
                }
            }
        }

        /// <summary>
        /// Starts as null rather than the empty string named by DefaultValue; the setter treats
        /// null and empty as different values.
        /// </summary>
        private string _Email_Source;
        [Category("Communication")]
        [DisplayName("Email source")]
        [Description("The source email address to use when the server sends an email")]
        [DefaultValue("")]
        public string Email_Source
        {
            get
            {
                return _Email_Source;
            }
            set
            {
                if (value != this._Email_Source)
                {
                    _Email_Source = value;
                    OnPropertyChanged("Email_Source");
                }
            }
        }

        /// <summary>
        /// Starts as null, not the address in DefaultValue; the setter accepts any string and does
        /// not check that it is a well-formed URL.
        /// </summary>
        private string _OnlineEx_URL;
        [Category("Online Exchange")]
        [DisplayName("URL")]
        [Description("Internet address to connect to Online Exchange. Something like https://OnlineEx.example/Navigation/NxAgent")]
        [DefaultValue("https://OnlineEx.example/Navigation/NxAgent")]
        public string OnlineEx_URL
        {
            get
            {
                return _OnlineEx_URL;
            }
            set
            {
                if (value != this._OnlineEx_URL)
                {
                    _OnlineEx_URL = value;
                    OnPropertyChanged("OnlineEx_URL");
                }
            }
        }

        /// <summary>
        /// This property has no DisplayName or Description, so the grid shows its raw name.
        /// </summary>
        private string _OnlineEx_ApiKey;
        /// <summary>
        /// Starts as null; the DefaultValue text is only what the grid treats as the default and is
        /// never assigned to the field by this class.
        /// </summary>
        [Category("Online Exchange")]
        [DefaultValue("Not defined")]
        public string OnlineEx_ApiKey
        {
            get
            {
                return _OnlineEx_ApiKey;
            }
            set
            {
                if (value != this._OnlineEx_ApiKey)
                {
                    _OnlineEx_ApiKey = value;
                    OnPropertyChanged("OnlineEx_ApiKey");
                }
            }
        }

        private bool _OnlineEx_UserVersion2;
        [Category("Online Exchange")]
        [DisplayName("Use version 2")]
        [Description("Use version 2 released in 2018 Q1")]
        [DefaultValue(false)]
        public bool OnlineEx_UseVersion2
        {
            get
            {
                return _OnlineEx_UserVersion2;
            }
            set
            {
                if (value != this._OnlineEx_UserVersion2)
                {
                    _OnlineEx_UserVersion2 = value;
                    OnPropertyChanged("OnlineEx_UseVersion2");
                }
            }
        }

        /// <summary>
        /// Starts as null rather than the base URL in DefaultValue, and the setter neither checks
        /// nor normalises the address it is given.
        /// </summary>
        private string _SmartConnect_BaseUrl;
        [Category("Point of sale")]
        [DisplayName("SmartConnect Base Url")]
        [Description("Base url for the Smartconnect API. There is a different Url for dev and live.")]
        [DefaultValue("https://api.smart-connect.cloud")]
        public string SmartConnect_BaseUrl
        {
            get
            {
                return _SmartConnect_BaseUrl;
            }
            set
            {
                if (value != this._SmartConnect_BaseUrl)
                {
                    _SmartConnect_BaseUrl = value;
                    OnPropertyChanged("SmartConnect_BaseUrl");
                }
            }
        }

        /// <summary>
        /// The setter accepts any integer, including zero and negative values.
        /// </summary>
        private Int32 _SmartConnect_TimeoutSeconds;
        /// <summary>
        /// Until something sets it, the field holds 0 rather than the 60 named by DefaultValue, so
        /// a fresh instance reports a zero-second timeout.
        /// </summary>
        [Category("Point of sale")]
        [DisplayName("Timeout (seconds)")]
        [Description("Number of seconds to wait for a response before timing out when running a recovery/transaction in Windcave Smartconnect or HIT")]
        [DefaultValue(60)]
        public Int32 SmartConnect_TimeoutSeconds
        {
            get
            {
                return _SmartConnect_TimeoutSeconds;
            }
            set
            {
                if (value != this._SmartConnect_TimeoutSeconds)
                {
                    _SmartConnect_TimeoutSeconds = value;
                    OnPropertyChanged("SmartConnect_TimeoutSeconds");
                }
            }
        }

        /// <summary>
        /// The HIT and PayX settings that follow have no DefaultValue attribute; each starts as
        /// null and is stored exactly as entered.
        /// </summary>
        private string _WindcaveHIT_BaseUrl;
        [Category("Point of sale")]
        [DisplayName("Windcave HIT - Base Url")]
        [Description("Base url for the Windcave HIT API. There is a different Url for dev and live.")]
        public string WindcaveHIT_BaseUrl
        {
            get
            {
                return _WindcaveHIT_BaseUrl;
            }
            set
            {
                if (value != this._WindcaveHIT_BaseUrl)
                {
                    _WindcaveHIT_BaseUrl = value;
                    OnPropertyChanged("WindcaveHIT_BaseUrl");
                }
            }
        }

        private string _WindcaveHIT_ApiUsername;
        [Category("Point of sale")]
        [DisplayName("Windcave HIT - Api Username")]
        [Description("User name to connect to Windcave HIT")]
        public string WindcaveHIT_ApiUsername
        {
            get
            {
                return _WindcaveHIT_ApiUsername;
            }
            set
            {
                if (value != this._WindcaveHIT_ApiUsername)
                {
                    _WindcaveHIT_ApiUsername = value;
                    OnPropertyChanged("WindcaveHIT_ApiUsername");
                }
            }
        }

        private string _WindcaveHIT_ApiKey;
        [Category("Point of sale")]
        [DisplayName("Windcave HIT - Api Key")]
        [Description("Key to connect to Windcave HIT")]
        public string WindcaveHIT_ApiKey
        {
            get
            {
                return _WindcaveHIT_ApiKey;
            }
            set
            {
                if (value != this._WindcaveHIT_ApiKey)
                {
                    _WindcaveHIT_ApiKey = value;
                    OnPropertyChanged("WindcaveHIT_ApiKey");
                }
            }
        }


        private string _PayX_BaseUrl;
        [Category("Point of sale")]
        [DisplayName("PayX - Base Url")]
        [Description("Base url for the PayX API. The same url is used for dev and live.")]
        public string PayX_BaseUrl
        {
            get
            {
                return _PayX_BaseUrl;
            }
            set
            {
                if (value != this._PayX_BaseUrl)
                {
                    _PayX_BaseUrl = value;
                    OnPropertyChanged("PayX_BaseUrl");
                }
            }
        }

        private string _PayX_ApiKey;
        [Category("Point of sale")]
        [DisplayName("PayX - Api Key")]
        [Description("Key to connect to PayX API")]
        public string PayX_ApiKey
        {
            get
            {
                return _PayX_ApiKey;
            }
            set
            {
                if (value != this._PayX_ApiKey)
                {
                    _PayX_ApiKey = value;
                    OnPropertyChanged("PayX_ApiKey");
                }
            }
        }

        /// <summary>
        /// The numbers equal the slot length in minutes, for example Fifteen_minutes = 15, and
        /// NotSet = 0 means no slot length.
        /// </summary>
        public enum SchedulerTimeSlot
        {
            /// <summary>
            /// When adding a member, keep giving it a Description label and a numeric value equal
            /// to its length in minutes, matching the members already here.
            /// </summary>
            [Description("Not set")]
            NotSet = 0,
            [Description("10 minutes")]
            Ten_minutes = 10,
            [Description("15 minutes")]
            Fifteen_minutes = 15
        }
        /// <summary>
        /// This field has no initializer, so it starts as NotSet (0) even though the DefaultValue
        /// attribute says Ten_minutes.
        /// </summary>
        private SchedulerTimeSlot _Scheduler_TimeSlot;
        /// <summary>
        /// The grid converts this property's values through EnumerationConverter instead of the
        /// standard enum converter, because the TypeConverter attribute names that type.
        /// </summary>
        [Category("Scheduler")]
        [DisplayName("Time slot")]
        [Description("The granularity that the scheduler is resolved to")]
        [DefaultValue(SchedulerTimeSlot.Ten_minutes)]
        [TypeConverter(typeof(EnumerationConverter))]
        public SchedulerTimeSlot Scheduler_TimeSlot
        {
            get
            {
                return this._Scheduler_TimeSlot;
            }
            set
            {
                // Enum values are compared by their underlying number, and C# lets a cast number
                // outside the declared members, such as 5, be stored and announced like any other.
                if (value != this._Scheduler_TimeSlot)
                {
                    this._Scheduler_TimeSlot = value;
                    this.OnPropertyChanged("Scheduler_TimeSlot");
                }
            }
        }
        /// <summary>
        /// The backing field is declared further down with the same value of 7 as the DefaultValue;
        /// keep the two in step so reset and serialisation agree.
        /// </summary>
        [Category("Scheduler")]
        [DisplayName("Day start hour")]
        [Description("The hour of day that the business that the first operational staff arrive")]
        [DefaultValue(7)]
        public int Scheduler_DayStartHour
        {
            get
            {
                return this._scheduler_DayStartHour;
            }
            // There is no range check, so values outside 0 to 23, or a start later than the end
            // hour, are stored as given.
            set
            {
                if (value != this._scheduler_DayStartHour)
                {
                    this._scheduler_DayStartHour = value;
                    this.OnPropertyChanged("Scheduler_DayStartHour");
                }
            }
        }
        /// <summary>
        /// The backing field starts at 20, matching DefaultValue; the setter does not check it
        /// against the start hour.
        /// </summary>
        [Category("Scheduler")]
        [DisplayName("Day end hour")]
        [Description("The hour of day that the business is closed and all staff have gone home")]
        [DefaultValue(20)]
        public int Scheduler_DayEndHour
        {
            get
            {
                return this._scheduler_DayEndHour;
            }
            set
            {
                if (value != this._scheduler_DayEndHour)
                {
                    this._scheduler_DayEndHour = value;
                    this.OnPropertyChanged("Scheduler_DayEndHour");
                }
            }
        }

      
        /// <summary>
        /// Starts as null; the DefaultValue text is only what the grid shows as the default and is
        /// never copied into the field by this class.
        /// </summary>
        private string _Acc_ExportScriptPassword;
        [Category("Accounts")]
        [DisplayName("Edit Export scripts password")]
        [Description("Password to enable an export script to be edited")]
        [DefaultValue("CHANGE_ME")]
        public string Acc_ExportScriptPassword
        {
            get
            {
                return _Acc_ExportScriptPassword;
            }
            set
            {
                if (value != this._Acc_ExportScriptPassword)
                {
                    _Acc_ExportScriptPassword = value;
                    OnPropertyChanged("Acc_ExportScriptPassword");
                }
            }
        }

        /// <summary>
        /// These initial values must stay equal to the DefaultValue attributes on
        /// Scheduler_DayStartHour and Scheduler_DayEndHour.
        /// </summary>
        private int _scheduler_DayStartHour = 7;
        private int _scheduler_DayEndHour = 20;

        /// <summary>
        /// An auto-property raises no change event, unlike the other settings, and starts at 0
        /// rather than the DefaultValue of 1.
        /// </summary>
        [Category("Website")]
        [DisplayName("Membership version")]
        [Description("Use membership based on person tales. Set to 2")]
        [DefaultValue(1)]
        public int Web_MembershipVersion { get; set; }

        /// <summary>
        /// Declared default false agrees with the bool field's starting value, so a new instance
        /// reports the stated default.
        /// </summary>
        private bool _System_UseItineraryScreen;
        [Category("System")]
        [DisplayName("Use itinerary screen")]
        [Description("Use the itinerary screen to edit scheduler bookings")]
        [DefaultValue(false)]
        public bool System_UseItineraryScreen
        {
            get
            {
                return _System_UseItineraryScreen;
            }
            set
            {
                if (value != this._System_UseItineraryScreen)
                {
                    _System_UseItineraryScreen = value;
                    OnPropertyChanged("System_UseItineraryScreen");
                }
            }
        }

        /// <summary>
        /// An auto-property with no change event; it starts at the enum's zero value, which may not
        /// be the stated default of None.
        /// </summary>
        [Category("Third party API")]
        [DisplayName("Locker Integraton Api - Implementation type")]
        [Description("The type of integration")]
        [DefaultValue(LockerBO.eLockerIntegrationType.None)]
        public LockerBO.eLockerIntegrationType LockerIntegration_Implementation { get; set; }

        /// <summary>
        /// This and the product filter below are separate flags; setting one neither reads nor
        /// changes the other.
        /// </summary>
        private bool _System_FilterAccountByBusinessUnit;
        [Category("System")]
        [DisplayName("Business unit account filter")]
        [Description("Filter accounts by Business Unit")]
        [DefaultValue(false)]
        public bool System_FilterAccountByBusinessUnit
        {
            get
            {
                return _System_FilterAccountByBusinessUnit;
            }
            set
            {
                if (value != this._System_FilterAccountByBusinessUnit)
                {
                    _System_FilterAccountByBusinessUnit = value;
                    OnPropertyChanged("System_FilterAccountByBusinessUnit");
                }
            }
        }

        private bool _System_FilterProductByBusinessUnit;
        [Category("System")]
        [DisplayName("Business unit product filter")]
        [Description("Filter products by Business Unit")]
        [DefaultValue(false)]
        public bool System_FilterProductByBusinessUnit
        {
            get
            {
                return _System_FilterProductByBusinessUnit;
            }
            set
            {
                if (value != this._System_FilterProductByBusinessUnit)
                {
                    _System_FilterProductByBusinessUnit = value;
                    OnPropertyChanged("System_FilterProductByBusinessUnit");
                }
            }
        }

        /// <summary>
        /// Defaults to false in both the attribute and the field, and the setter only stores the
        /// flag and raises the change event.
        /// </summary>
        private bool _System_RetailTourCommission;
        [Category("System")]
        [DisplayName("Retail tour commission")]
        [Description("Allow associating a tour code with a Booking => Driver/Guide and POS commission")]
        [DefaultValue(false)]
        public bool System_RetailTourCommission
        {
            get
            {
                return _System_RetailTourCommission;
            }
            set
            {
                if (value != this._System_RetailTourCommission)
                {
                    _System_RetailTourCommission = value;
                    OnPropertyChanged("System_RetailTourCommission");
                }
            }
        }

        /// <summary>
        /// Despite its Web_ prefix, the grid lists this under System, because grouping comes from
        /// the Category attribute; its field and DefaultValue both start false.
        /// </summary>
        private bool _Web_ActivityAvailV2;
        [Category("System")]
        [DisplayName("Availability and Space Locking V2")]
        [Description("New version for resolving Activity availability and space locking")]
        [DefaultValue(false)]
        public bool Web_ActivityAvailV2
        {
            get
            {
                return _Web_ActivityAvailV2;
            }
            set
            {
                if (value != this._Web_ActivityAvailV2)
                {
                    _Web_ActivityAvailV2 = value;
                    OnPropertyChanged("Web_ActivityAvailV2");
                }
            }
        }

    }
}
