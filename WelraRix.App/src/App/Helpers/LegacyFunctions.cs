/*
 * Implements the operations declared by ILegacyFunctions: printing receipts and tickets from
 * server URLs, queuing stock processing after a POS sale, opening a cash drawer, building
 * online-booking and OnlineEx URLs, and reading and writing ini settings. GetLegacySetting first
 * asks GetNxSetting for a mapped machine setting and only falls back to the ini file when there is
 * no mapping. Unmapped reads and all writes are logged when LogIniAcess is on. Most members take
 * their state from the App.Session, App.Cache and App.Root objects rather than from fields of
 * their own.
 */
using WelraRix.App.Communication;
using WelraRix.App.UiControls;
using WelraRix.Base.Extensions;
using WelraRix.DTO.Application;
using WelraRix.DTO.Public;
using WelraRix.Server.Database;
using WelraRix.Updater;
using WelraRix.Utility;
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Web;
using WelraRix.DTO.System;
using WelraRix.App.Data;
using WelraRix.App.Printing;
using WelraRix.App.Session;
using Newtonsoft.Json;
using WelraRix.App.Communication.UrlTemplates;

namespace WelraRix.App.Helpers
{
    public class LegacyFunctions : WelraRix.Components.Interfaces.ILegacyFunctions
    {
        /// <summary>
        /// Passed as the asynchronous-print flag to ThermalReport.Print in PrintReport.
        /// </summary>
        const bool Print_Async = true;

        /// <summary>
        /// data must be an object[] whose parameters start at index 1. For rptreceipt they are [1]
        /// an int key, [2] the copy type and [3] the created value. For the two ticket reports they
        /// are [1] an int key and [2] a bool summary. A wrong shape or type throws
        /// InvalidCastException or IndexOutOfRangeException.
        /// </summary>
        public bool PrintReport(string reportName, object data)
        {
            var args = (object[])data;
            UrlTemplateBase urlObj = null;

            // Each known report builds a server URL only when the matching session setting is on;
            // otherwise urlObj is still null when it reaches ThermalReport.Print. An unknown name
            // throws before anything is printed.
            switch(reportName)
            {
                case "rptreceipt":
                    if(App.Session.Settings.ReceiptsFromServer)
                    {
                        int pk = (int)args[1];
                        string copyType = args[2].ToString();
                        string created = args[3].ToString();
                        urlObj = new ReportsUrl_SaleReceipt(pk, copyType, created);
                    }
                    break;

                case "rptticket":
                    if(App.Session.Settings.TicketsFromServer)
                    {
                        int pk = (int)args[1];
                        bool summary = (bool)args[2];
                        urlObj = new ReportsUrl_Ticket(pk, summary);
                    }
                    break;

                case "rptticketcomponent":
                    if(App.Session.Settings.TicketsFromServer)
                    {
                        int pk = (int)args[1];
                        bool summary = (bool)args[2];
                        urlObj = new ReportsUrl_TicketComponent(pk, summary);
                    }
                    break;

                default:
                    throw new Exception("Report not implemented: " + reportName);
            }

            // The result of ThermalReport.Print is returned as is, and the print goes to the
            // machine's configured receipt printer.
            return ThermalReport.Print(urlObj, Print_Async, App.Session.SettingsMachine.ReceiptPrinter);
        }

        /// <summary>
        /// Returns true only when CompletePosInBackground is set and the stock request has been
        /// handed off; false means nothing was sent.
        /// </summary>
        public bool PosSaleCompleted(string tillName, int saleID)
        {
            if(App.Root.Settings.CompletePosInBackground)
            {
                //call the server to create a stock movement which subtracts the available hire stock
                var dtoStock = (StockManagementDTO)App.Cache.PopulateAppDTO(new StockManagementDTO());
                dtoStock.TillName = tillName;
                dtoStock.SaleID = saleID;

                // The request is fired without waiting, so a failure on the server side does not
                // change the true returned below.
                App.Threading.DoAppRequestAsync(dtoStock, AppRoutes.Application_StockSaleProcess);  // no need to wait for response

                return true;
            }

            return false;
        }

        /// <summary>
        /// errMsg is always assigned: it stays empty on success, or holds a message ending with the
        /// USB helper's LastError when OpenDrawer returns false.
        /// </summary>
        public bool OpenCashDrawerWithKicker(string comPortName, out string errMsg)
        {
            errMsg = "";
            var usbHelper = App.Session.GetUSBKickerHelper(comPortName);

            if(usbHelper.OpenDrawer())
            {
                return true;
            }

            errMsg = string.Format("An error occurred attempting to open the Cash Drawer:{0}{1}", Environment.NewLine, usbHelper.LastError);
            return false;
        }

        /// <summary>
        /// Fills the {params} placeholder in the online server's InternetAddress with an encoded
        /// query string. requestUrl has the form 'server:operator.product'. For example,
        /// 'ABC:OP1.IT2' picks the OnlineServer with SvrCode 'ABC' and sends operator=OP1 and
        /// product=IT2, while 'ABC:OP1' sends an empty product.
        /// </summary>
        public string OnlineBookingURL(string requestUrl, string agentServerCode, NameValueCollection nvc)
        {
            var onlineServer = ResolveOnlineServer(requestUrl);

            // A new GUID on every call gives each request its own TransID.
            string transId = Guid.NewGuid().ToString();

            var codes = requestUrl.TextAfter(":").Split('.').ToList();
            string productOpCode = codes[0];
            string productItCode = "";

            if(codes.Count > 1)
            {
                productItCode = codes[1];
            }

            // ParseQueryString on an empty string returns a collection whose ToString yields an
            // encoded 'key=value&...' query, which a plain NameValueCollection would not produce.
            NameValueCollection nvCollection = HttpUtility.ParseQueryString(string.Empty);

            nvCollection["TransID"] = transId;
            nvCollection["Agent"] = agentServerCode; // e.g. "${DefaultAgent}"
            nvCollection["Password"] = onlineServer.Password; //not optional
            nvCollection["operator"] = productOpCode;
            nvCollection["product"] = productItCode;

            // add extra parameters suppiled by the online booker
            foreach(string key in nvc.Keys)
            {
                // The extra parameters are copied after the fixed ones, so a key such as 'product'
                // in nvc overwrites the value set above. For a key with several values, the
                // indexer keeps only the last one.
                var values = nvc.GetValues(key);
                foreach(var value in values)
                {
                    nvCollection[key] = value;
                }
            }

            return (onlineServer.InternetAddress.Replace("{params}", nvCollection.ToString()));
        }

        /// <summary>
        /// Matches the text before ':' against SvrCode in the cached OnlineServer table and returns
        /// null when nothing matches.
        /// </summary>
        private OnlineServer ResolveOnlineServer(string requestUrl)
        {
            string domain = requestUrl.TextBefore(":");

            return App.Cache.DB.OnlineServer.Where(p => p.SvrCode == domain).FirstOrDefault();
        }

        public string ResolveOnlineURL(string requestUrl)
        {
            var onlineServer = ResolveOnlineServer(requestUrl);

            // A requestUrl whose prefix matches no SvrCode ends here and gets a fixed public
            // address instead of an exception.
            if(onlineServer == null)
            {
                return "http://www.google.com/"; // would end up here if url arrived in an invalid format
            }

            return onlineServer.InternetAddress;
        }

        /// <summary>
        /// Each call builds a new IniFile from the full names App.Root derives from iniFileMaster,
        /// so a screen lookup whose first read is empty creates a second instance.
        /// </summary>
        private IniFile ResolveIniFile(string iniFileMaster)
        {
            string iniFileName, iniName;
            App.Root.CreateIniFullNames(iniFileMaster, out iniFileName, out iniName);
            return new IniFile(iniFileName, iniName, App.Root.UseIniFileUser);
        }

        public string GetLegacySetting(string iniFileMaster, string section, string key, string defaultValue)
        {
            string val = "";

            // section is lower-cased only to choose a branch; the original text is what is passed
            // to the ini file.
            switch(section.ToLower())
            {
                // [screens] and [screenposition] fall back to each other: a key that is empty in
                // the requested section is read from the other one. defaultValue is not passed to
                // either read.
                case "screens":
                    {
                        // e.g. check [screens] for some keys and if not found, fallback to [screenposition]

                        val = ResolveIniFile(iniFileMaster).GetValue(section, key);

                        if(string.IsNullOrEmpty(val))
                        {
                            val = ResolveIniFile(iniFileMaster).GetValue("screenposition", key);
                        }
                    }
                    break;
                case "screenposition":
                    {
                        //then check "screenposition" for the keys
                        //if not present, fallback to "screens"
                        val = ResolveIniFile(iniFileMaster).GetValue(section, key);

                        if(string.IsNullOrEmpty(val))
                        {
                            val = ResolveIniFile(iniFileMaster).GetValue("screens", key);
                        }

                    }
                    break;
                default:
                    {
                        // Only an ini file named 'ibis' (compared with _Same and true) keeps its
                        // name as the key prefix. Any other file becomes '*', which matches no
                        // case in GetNxSetting, so its keys always fall through to the ini read.
                        string source = Path.GetFileNameWithoutExtension(iniFileMaster);

                        // is it an Ibis client setting?
                        if(!source._Same("ibis", true))
                        {
                            source = "*";
                        }

                        // For example, 'Ibis.ini' with section 'Client' and key 'TillName' gives
                        // 'Ibis.Client.TillName'. GetNxSetting lower-cases this to
                        // 'ibis.client.tillname' and answers from the machine's TillName without
                        // reading the file.
                        string compoundKey = "{0}.{1}.{2}".FormatEx(source, section, key);

                        var ikv = GetNxSetting(compoundKey);
                        if(ikv == null)
                        {
                            // defaultValue is used only here, for keys that have no
                            // machine-setting mapping.
                            val = ResolveIniFile(iniFileMaster).GetValue(section, key, defaultValue);
                        }
                        else
                        {
                            val = ikv.Value;
                        }
                    }
                    break;
            }

            return val;
        }

        /// <summary>
        /// Wraps a found value so that GetNxSetting can tell no mapping (null) apart from a mapped
        /// setting whose value is null or empty.
        /// </summary>
        class LookupResult
        {
            internal LookupResult(string val)
            {
                this.Value = val;
            }

            public string Value { get; set; }
        }

        LookupResult GetNxSetting(string compoundKey)
        {
            if(compoundKey == null)
            {
                return null;
            }

            // Lower-casing and trimming lets 'IBIS.Client.TillName ' match the same case as
            // 'ibis.client.tillname'.
            compoundKey = compoundKey.ToLower().Trim();

            switch(compoundKey)
            {
                case "ibis.client.tillname":
                    return new LookupResult(App.Session.SettingsMachine.TillName);

                // the machine setting for CashDrawer is a string value that's valid as Ibis Legacy
                case "ibis.client.cashdrawer":

                    CashDrawerList drawers = new CashDrawerList();
                    // CashDrawerList converts the machine's CashDrawer setting into the string
                    // form the ini setting used.
                    return new LookupResult(drawers.GetIbisIniSettingForMachineSetting(App.Session.SettingsMachine.CashDrawer));

                case "ibis.client.receiptprinter":
                    return new LookupResult(App.Session.SettingsMachine.ReceiptPrinter);

                case "ibis.client.ticketname":
                    return new LookupResult(App.Session.SettingsMachine.TicketName);

                case "ibis.client.nonthermalvoucherprinter":
                    return new LookupResult(App.Session.SettingsMachine.NonThermalVoucherPrinter);

                case "ibis.client.cashdrawerkickercomport":
                    return new LookupResult(App.Session.SettingsMachine.CashDrawerKickerComPort);

                case "ibis.pos.pos_printreceipt":
                    // The enum is returned as its underlying number in text, not as its name.
                    return new LookupResult(((int)App.Session.SettingsMachine.POS_PrintReceipt).ToString());
            }

            // This is to see what values are being asked for and not having a matching machine setting
            WriteIniAccessToLog(compoundKey, true);

            // Returning null sends GetLegacySetting to the ini file; the miss is logged first when
            // LogIniAcess is on.
            return null;
        }

        /// <summary>
        /// When true, ini reads that missed the machine-setting map, and all ini writes, are
        /// appended to IniLogging.txt.
        /// </summary>
        public bool LogIniAcess { get; set; }

        void WriteIniAccessToLog(string key, bool read)
        {
            if(LogIniAcess)
            {
                string text = read ? "Not in machine setting, read from ini." : "Write ini";
                // Each entry is one tab-separated line: the local time in the 'r' (RFC1123)
                // pattern, the action text, then the key. The file sits in the application's
                // startup folder and grows with every logged call.
                string newChangeLog = string.Format("{0:r}\t{1}\t{2}{3}", DateTime.Now, text, key, Environment.NewLine);
                File.AppendAllText(Path.Combine(Application.StartupPath, "IniLogging.txt"), newChangeLog);
            }
        }


        /// <summary>
        /// Writes straight to the resolved ini file and then logs the file name with section.key;
        /// the result is always true. Keys that GetLegacySetting answers from machine settings are
        /// not changed by this write.
        /// </summary>
        public bool SaveLegacySetting(string iniFileMaster, string section, string key, string value)
        {
            var ini = ResolveIniFile(iniFileMaster);
            ini.SetValue(section, key, value);

            string msg = string.Format("{0}  {1}.{2}", ini.IniFileName, section, key);
            WriteIniAccessToLog(msg, false);

            return true;
        }

        public string GetUniqueMachineName()
        {
            return App.Root.UniqueMachineName;
        }

        /// <summary>
        /// Asks CancelBookingHelper for a cancel-reason key, stores it in pk_CancelReason, and
        /// returns true only when the key is above zero.
        /// </summary>
        public bool GetCancellationReason(int pk_TourBooking, ref string reason, ref int pk_CancelReason)
        {
            //call to get the reason from the booking stock movement
            var helper = new CancelBookingHelper();

            var pk = helper.GetCancellationReason();

            pk_CancelReason = pk;
            return pk > 0;
        }

        /// <summary>
        /// Finds the current till in the cached Device table and then its Location, throwing when
        /// either is missing. For example, an OnlineEx_URL ending in '/NxAgent', method 'Book' and
        /// code 'SVR:123' give '.../Book/123?api-key=...&amp;agent-code=&lt;location
        /// OnlineName&gt;&amp;ibis-system-code=...&amp;app=WelraRix.App.&lt;version&gt;'.
        /// </summary>
        public string GetOnlineExUrl(string onlineExCode, string method)
        {
            var till = App.Session.SettingsMachine.TillName;
            var dev = App.Cache.DB.Device.Where(p => p.DeviceName == till).FirstOrDefault();

            if(dev == null)
            {
                throw new Exception( "Could not find till '{0}' in device table".FormatEx(till));
            }

            var loc = App.Cache.DB.Location.Where(p => p.PrimaryKey == dev.Fk_Location).FirstOrDefault();

            if(loc == null)
            {
                throw new Exception("Could not find location PrimaryKey='{0}'".FormatEx(dev.Fk_Location));
            }

            return 
                string.Concat(
                    App.Session.SettingsIbis.OnlineEx_URL.Replace("/NxAgent", "/" + method) + "/" + onlineExCode.TextAfter(":"),               
                    "?api-key={0}&agent-code={1}&ibis-system-code={2}&app=WelraRix.App.{3}".FormatEx(App.Session.SettingsIbis.OnlineEx_ApiKey, loc.OnlineName, App.Session.IbisServerCode, App.Version));
        }

        public void IsServerPrimaryOrSecondary(out bool isPrimary, out bool isSecondary)
        {
            isPrimary = App.Session.UserSessionData.IsPrimaryServer;
            isSecondary = App.Session.UserSessionData.IsSecondaryServer;
        }

        /// <summary>
        /// All four outputs start empty and stay empty unless a matching note exists for the
        /// booking and parses.
        /// </summary>
        public void GetDetailsFromOnlineExNote(int tourBookID, out string companyName, out string companyPhone, out string companyEmail, out string productName)
        {
            companyName = "";
            companyPhone = "";
            companyEmail = "";
            productName = "";
            var sql = $"SELECT BookNote FROM TourBookNote WHERE TourBookID = {tourBookID} AND NoteTypeE = 110;";
            var bkNoteDS = App.Cache.Query(sql);

            // Only the first matching row is read.
            if(bkNoteDS.Tables[0].Rows.Count > 0)
            {
                string bkNote = bkNoteDS.Tables[0].Rows[0]["BookNote"].ToString();
                AgentBookingDTO agentBooking = null;

                // Any failure while parsing or reading is swallowed. The outputs are set in order,
                // so a note with a Company but no Product sets the three company values and leaves
                // productName empty.
                try
                {
                    agentBooking = bkNote._Deserialise<AgentBookingDTO>();
                    companyName = agentBooking.Company.Name;
                    companyPhone = agentBooking.Company.Phone;
                    companyEmail = agentBooking.Company.EmailAddress;
                    productName = agentBooking.Product.Name;
                }
                catch { }
                
            }
        }
    }
}
