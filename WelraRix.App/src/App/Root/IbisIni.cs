/*
 * Gives typed read and write access to settings kept in an ini file pair, a master file and a user
 * file handed to the IniFile base. Each property maps to one section and key, takes its section
 * name from a Sections member name, and passes a fallback for absent keys. Setters write strings
 * back through SetValue. A few members do more than map: TillName falls back from Client to Pos,
 * AppVersion and AppVersionMajor read the master file and write the value back on each get, and
 * ResolveDownloadURL rewrites the stored update URL to suit the connection before returning it.
 */
using System;

using WelraRix.Utility;

namespace WelraRix.App.Root
{   //Important! IBIS Client settings that are global - use ibis.ini
    /// <summary>
    /// The class holds no fields of its own, so every property goes back through the base on each
    /// access and nothing is cached here.
    /// </summary>
    public class IbisIni : IniFile //use ibis.ini file -  not client session ini
    {
        /// <summary>
        /// Passes all three arguments straight to the IniFile base and adds nothing else.
        /// </summary>
        public IbisIni(String iniFileMaster, String iniFileUser, Boolean useIniFileUser)
            : base(iniFileMaster, iniFileUser, useIniFileUser)
        {

        }

        /// <summary>
        /// Member names are used verbatim as ini section names through ToString, so renaming a
        /// member changes which section is read and written.
        /// </summary>
        public enum Sections
        {
            Client,
            Pos,
            Logging,
            Updater,
            IniSetUp,
            Checkin,
            Nx
        }

        /// <summary>
        /// The setter stores the member name, not the number, and the getter parses names only.
        /// </summary>
        public enum UserProfile
        {
            NoUserProfileIni = 0,
            LocalUserProfileIni = 1,
            RoamingUserProfileIni = 2
        }
        public UserProfile UserProfileIni
        {
            get
            {
                // The fallback passed here is the text "NoUserProfileIni", the same name the
                // setter would write for that member.
                String userProfileText = GetValue(Sections.IniSetUp.ToString(), "UserProfileIni", UserProfile.NoUserProfileIni.ToString());
                // Enum.IsDefined with a string matches member names exactly and case-sensitively.
                // "RoamingUserProfileIni" gives RoamingUserProfileIni, but "2" or
                // "roaminguserprofileini" are not names, so either yields NoUserProfileIni rather
                // than throwing in Enum.Parse.
                return Enum.IsDefined(typeof(UserProfile), userProfileText) ? (UserProfile)Enum.Parse(typeof(UserProfile), userProfileText) : UserProfile.NoUserProfileIni;
            }
            set
            {
                SetValue(Sections.IniSetUp.ToString(), "UserProfileIni", value.ToString());
            }
        }


        /// <summary>
        /// The property is DefaultServerCode, but the key in the Client section is "DefaultServer".
        /// </summary>
        public String DefaultServerCode
        {
            get { return GetValue(Sections.Client.ToString(), "DefaultServer", "")!; }
            set { SetValue(Sections.Client.ToString(), "DefaultServer", value); }
        }
        public Boolean Maximise
        {
            // The fallback here is true, unlike most flags in this class. Setters store
            // bool.ToString(), which is "True" or "False".
            get { return GetValueAsBoolean(Sections.Client.ToString(), "Maximise", true); }
            set { SetValue(Sections.Client.ToString(), "Maximise", value.ToString()); }
        }
        public Boolean UseMessaging
        {
            get { return false; }
            set { SetValue(Sections.Logging.ToString(), "UseMessaging", value.ToString()); }
        }

        public String DirectorURL
        {
            // The section name comes from Constants.IniSection_NxVersion. NxVersion 5 is formatted
            // as "05", so the section is "WelraRix-05". Changing NxVersion moves this key to a new
            // section.
            get { return GetValue(App.Root.Constants.IniSection_NxVersion, "DirectorURL", App.Root.Constants.DirectorURL)!; }
            // Unlike the other properties, the section comes from a constant rather than the
            // Sections enum, and the fallback is Constants.DirectorURL rather than an empty
            // string.
            set { SetValue(App.Root.Constants.IniSection_NxVersion, "DirectorURL", value); }
        }

        //POS
        public Boolean UseNxEftpos
        {
            get { return GetValueAsBoolean(Sections.Pos.ToString(), "UseNxEftpos", false); }
            set { SetValue(Sections.Pos.ToString(), "UseNxEftpos", value.ToString()); }
        }
        public Boolean ReconfigureEftpos
        {
            get { return GetValueAsBoolean(Sections.Pos.ToString(), "ReconfigureEftpos", false); }
            set { SetValue(Sections.Pos.ToString(), "ReconfigureEftpos", value.ToString()); }
        }
        public String EftposSystem
        {
            // This key sits in the Pos section and is independent of NxEftposSystem in the Nx
            // section, though both use the fallback "Manual".
            get { return GetValue(Sections.Pos.ToString(), "EftposSystem", "Manual")!; }
            set { SetValue(Sections.Pos.ToString(), "EftposSystem", value); }
        }
        public String VerifoneVaultIPAddress
        {
            get { return GetValue(Sections.Pos.ToString(), "VerifoneVaultIPAddress", "")!; }
            set { SetValue(Sections.Pos.ToString(), "VerifoneVaultIPAddress", value); }
        }

        public String TillName
        {
            get
            {
                // The Client section is checked first. If it has no TillName, or the value is
                // empty, the Pos section's TillName is used instead.
                String tillName = GetValue(Sections.Client.ToString(), "TillName", "")!;
                if (String.IsNullOrEmpty(tillName))
                {
                    tillName = GetValue(Sections.Pos.ToString(), "TillName", "")!;
                }
                return tillName;
            }
            // Only the Client key is written, so once a name is set here it shadows any Pos value.
            // For example, with Pos TillName "Till2" and no Client entry, the getter returns
            // "Till2". After setting "Front", it returns "Front" regardless of the Pos entry.
            set { SetValue(Sections.Client.ToString(), "TillName", value); }
        }

        ////Updates
        public Boolean UpdatesFromWeb
        {
            // UpdatesFromWeb falls back to true and UpdatesFromPath to false. They are separate
            // keys, and nothing in this class stops both from being true at once.
            get { return GetValueAsBoolean(Sections.Updater.ToString(), "UpdatesFromWeb", true); }
            set { SetValue(Sections.Updater.ToString(), "UpdatesFromWeb", value.ToString()); }
        }
        public Boolean UpdatesFromPath
        {
            get { return GetValueAsBoolean(Sections.Updater.ToString(), "UpdatesFromPath", false); }
            set { SetValue(Sections.Updater.ToString(), "UpdatesFromPath", value.ToString()); }
        }
        public String UpdateFilePath
        {
            get { return GetValue(Sections.Updater.ToString(), "UpdateFilePath", "")!; }
            set { SetValue(Sections.Updater.ToString(), "UpdateFilePath", value); }
        }

        /// <summary>
        /// Reads the stored update URL, swaps a built-in default for its counterpart of the other
        /// kind to match isNxConnection, persists the result and returns it. URLs that match none
        /// of the four constants pass through unchanged.
        /// </summary>
        public string ResolveDownloadURL(Boolean isNxConnection)
        {
            // The fallback differs from the UpdateWebUrl getter's empty string. When the key is
            // absent, this method therefore writes the HTTPS default, or its NxS form, into the
            // ini.
            string updateWebURL = this.GetValue(Sections.Updater.ToString(), "UpdateWebUrl", App.Root.Constants.UpdatesURLHttps)!;
            // Comparisons lowercase both sides, so a stored URL differing only in letter case
            // still counts as a default and is replaced.
            if (isNxConnection)
            {   //if ini url is one of the default update urls then use its NxS counterpart instead
                if (updateWebURL.ToLower() == App.Root.Constants.UpdatesURLHttps.ToLower()) updateWebURL = App.Root.Constants.UpdatesURLHttpsNxS;
                if (updateWebURL.ToLower() == App.Root.Constants.UpdatesURLHttp.ToLower()) updateWebURL = App.Root.Constants.UpdatesURLHttpNxS;
            }
            else
            {   //if ini url is one of the default NxS update urls then use its standard counterpart instead
                if (updateWebURL.ToLower() == App.Root.Constants.UpdatesURLHttpsNxS.ToLower()) updateWebURL = App.Root.Constants.UpdatesURLHttps;
                if (updateWebURL.ToLower() == App.Root.Constants.UpdatesURLHttpNxS.ToLower()) updateWebURL = App.Root.Constants.UpdatesURLHttp;
            }
            // Writing back means later reads of UpdateWebUrl see the swapped URL without calling
            // this method again.
            this.UpdateWebUrl = updateWebURL;
            // Returning through the getter instead of the local variable adds the trailing slash,
            // so the returned text can end in "/" even when the stored value does not.
            return this.UpdateWebUrl;
        }

        public String UpdateWebUrl
        {
            // StringEx.AddTrailingSlash is applied on read only. The setter stores the value as
            // given, so stored and returned text may differ by a final slash.
            get { return WelraRix.Base.Extensions.StringEx.AddTrailingSlash(GetValue(Sections.Updater.ToString(), "UpdateWebUrl", "")!); }
            set { SetValue(Sections.Updater.ToString(), "UpdateWebUrl", value); }
        }

        public String AppVersion
        {
            get
            {
                // Reads from the master file specifically, bypassing the user file.
                var val = GetValueFromMaster(Sections.Updater.ToString(), "AppVersion", "");
                // Each get copies the master value back through SetValue, so merely reading
                // AppVersion also updates the stored setting.
                SetValue(Sections.Updater.ToString(), "AppVersion", val!);
                return val!;
            }
        }

        public int AppVersionMajor
        {
            get
            {
                // Like AppVersion, this reads the master file, falls back to 0, and writes the
                // number back as text on every get.
                var val = GetValueAsIntFromMaster(Sections.Updater.ToString(), "AppVersionMajor", 0);
                SetValue(Sections.Updater.ToString(), "AppVersionMajor", val.ToString());
                return val;
            }
        }


        public Boolean ShowScrollBars
        {
            get { return GetValueAsBoolean(Sections.Client.ToString(), "ShowScrollBars", false); }
            set { SetValue(Sections.Client.ToString(), "ShowScrollBars", value.ToString()); }
        }
        public Boolean HideDontAnnoyTickBox
        {
            get { return GetValueAsBoolean(Sections.Client.ToString(), "HideDontAnnoyTickBox", false); }
            set { SetValue(Sections.Client.ToString(), "HideDontAnnoyTickBox", value.ToString()); }
        }

        public int DirectorVersionCheck
        {
            // Stored as an integer in the Client section, with 0 as the fallback when the key is
            // absent.
            get { return GetValueAsInt(Sections.Client.ToString(), "DirectorVersionCheck", 0); }
            set { SetValue(Sections.Client.ToString(), "DirectorVersionCheck", value.ToString()); }
        }

        //new
        public Boolean UseProxy
        {
            // UseProxy and UseProxySettingDetection are separate keys, and this class does not
            // keep them consistent with each other.
            get { return GetValueAsBoolean(Sections.Client.ToString(), "UseProxy", false); }
            set { SetValue(Sections.Client.ToString(), "UseProxy", value.ToString()); }
        }

        //new
        public Boolean UseProxySettingDetection
        {
            get { return GetValueAsBoolean(Sections.Client.ToString(), "UseProxySettingDetection", false); }
            set { SetValue(Sections.Client.ToString(), "UseProxySettingDetection", value.ToString()); }
        }

        //new
        public String ProxyAddress
        {
            get { return GetValue(Sections.Client.ToString(), "ProxyAddress", "")!; }
            set { SetValue(Sections.Client.ToString(), "ProxyAddress", value); }
        }

        //new
        public int ProxyPort
        {
            // The fallback port is 8080 when the key is absent. The setter stores the number as
            // its decimal text.
            get { return GetValueAsInt(Sections.Client.ToString(), "ProxyPort", 8080); }
            set { SetValue(Sections.Client.ToString(), "ProxyPort", value.ToString()); }
        }
        //new
        public String ReceiptPrinter
        {
            get { return GetValue(Sections.Client.ToString(), "ReceiptPrinter", "")!; }
            set { SetValue(Sections.Client.ToString(), "ReceiptPrinter", value); }
        }
        //new
        public String CashDrawer
        {
            get { return GetValue(Sections.Client.ToString(), "CashDrawer", "")!; }
            set { SetValue(Sections.Client.ToString(), "CashDrawer", value); }
        }
        //new
        public String CashDrawerKickerComPort
        {
            get { return GetValue(Sections.Client.ToString(), "CashDrawerKickerComPort", "")!; }
            set { SetValue(Sections.Client.ToString(), "CashDrawerKickerComPort", value); }
        }

        //new
        public string VoucherPrinter
        {
            get { return GetValue(Sections.Client.ToString(), "VoucherPrinter", "")!; }
            set { SetValue(Sections.Client.ToString(), "VoucherPrinter", value); }
        }

        //new
        public string NonThermalVoucherPrinter
        {
            get { return GetValue(Sections.Client.ToString(), "NonThermalVoucherPrinter", "")!; }
            set { SetValue(Sections.Client.ToString(), "NonThermalVoucherPrinter", value); }
        }

        //Completes Eftpos On Sale, but same can be used for other Point of Sale Transactions (i.e. Money and others)
        public bool CompletePosInBackground
        {
            get { return GetValueAsBoolean(Sections.Client.ToString(), "CompletePosInBackground", false); }
            set { SetValue(Sections.Client.ToString(), "CompletePosInBackground", value.ToString()); }
        }

        public bool UseDirectorRecommendations
        {
            get { return GetValueAsBoolean(Sections.Client.ToString(), "UseDirectorRecommendations", true); }
            set { SetValue(Sections.Client.ToString(), "UseDirectorRecommendations", value.ToString()); }
        }

        //http keepalive
        public bool UseHttpKeepAlive
        {
            get { return GetValueAsBoolean(Sections.Client.ToString(), "UseHttpKeepAlive", true); }
            set { SetValue(Sections.Client.ToString(), "UseHttpKeepAlive", value.ToString()); }
        }

        //UserEmailer2
        public bool UserEmailer2
        {
            get { return GetValueAsBoolean(Sections.Client.ToString(), "UserEmailer2", true); }
            set { SetValue(Sections.Client.ToString(), "UserEmailer2", value.ToString()); }
        }

        //Ask Unknown Country Codes POS
        public bool AskCountryPos
        {
            get { return GetValueAsBoolean(Sections.Pos.ToString(), "AskCountryPos", false); }
            set { SetValue(Sections.Pos.ToString(), "AskCountryPos", value.ToString()); }
        }

        //Processes Voucher Sales at PaymentForm Level
        public bool ProcessVouchersOnSale
        {
            get { return GetValueAsBoolean(Sections.Pos.ToString(), "ProcessVouchersOnSale", true); }
            set { SetValue(Sections.Pos.ToString(), "ProcessVouchersOnSale", value.ToString()); }
        }

        /// <summary>
        /// Get-only, with "System" as the fallback, so this class cannot write the key.
        /// </summary>
        public string TicketName
        {
            get { return GetValue(Sections.Client.ToString(), "TicketName", "System")!; }
        }


        public string NxEftposSystem
        {
            // All Nx-prefixed properties below live in the Nx section, separate from the similarly
            // named Pos keys above.
            get { return GetValue(Sections.Nx.ToString(), "NxEftposSystem", "Manual")!; }
            set { SetValue(Sections.Nx.ToString(), "NxEftposSystem", value); }
        }

        public string NxEftposIpAddress
        {
            get { return GetValue(Sections.Nx.ToString(), "NxEftposIpAddress", "")!; }
            set { SetValue(Sections.Nx.ToString(), "NxEftposIpAddress", value); }
        }

        public string NxEftposSmartConnect_BaseUrl
        {
            get { return GetValue(Sections.Nx.ToString(), "NxEftposSmartConnect_BaseUrl", "")!; }
            set { SetValue(Sections.Nx.ToString(), "NxEftposSmartConnect_BaseUrl", value); }
        }

        public string NxEftposWindcaveHIT_BaseUrl
        {
            get { return GetValue(Sections.Nx.ToString(), "NxEftposWindcaveHIT_BaseUrl", "")!; }
            set { SetValue(Sections.Nx.ToString(), "NxEftposWindcaveHIT_BaseUrl", value); }
        }

        public string NxEftposWindcaveHIT_ApiKey
        {
            get { return GetValue(Sections.Nx.ToString(), "NxEftposWindcaveHIT_ApiKey", "")!; }
            set { SetValue(Sections.Nx.ToString(), "NxEftposWindcaveHIT_ApiKey", value); }
        }

        public string NxEftposWindcaveHIT_ApiUsername
        {
            get { return GetValue(Sections.Nx.ToString(), "NxEftposWindcaveHIT_ApiUsername", "")!; }
            set { SetValue(Sections.Nx.ToString(), "NxEftposWindcaveHIT_ApiUsername", value); }
        }

        public string NxEftposWindcaveHIT_StationId
        {
            get { return GetValue(Sections.Nx.ToString(), "NxEftposWindcaveHIT_StationId", "")!; }
            set { SetValue(Sections.Nx.ToString(), "NxEftposWindcaveHIT_StationId", value); }
        }

        public int NxEftposSmartConnect_TimeoutSeconds
        {
            // The fallback is 120. Unlike the other Nx settings, the value is read as an integer.
            get { return GetValueAsInt(Sections.Nx.ToString(), "NxEftposSmartConnect_TimeoutSeconds", 120); }
            set { SetValue(Sections.Nx.ToString(), "NxEftposSmartConnect_TimeoutSeconds", value.ToString()); }
        }

       

        public string NxEftposPayX_BaseUrl
        {
            get { return GetValue(Sections.Nx.ToString(), "NxEftposPayX_BaseUrl", "")!; }
            set { SetValue(Sections.Nx.ToString(), "NxEftposPayX_BaseUrl", value); }
        }

        public string SOLRINIACheckin_CertPrinter
        {
            // The property names do not match the keys. These three Checkin properties read and
            // write the keys Tkt_PrintCert, Tkt_PrintPass and Tkt_PrintPV, so search the ini for
            // those.
            get { return GetValue(Sections.Checkin.ToString(), "Tkt_PrintCert", "")!; }
            set { SetValue(Sections.Checkin.ToString(), "Tkt_PrintCert", value); }
        }

        public string SOLRINIACheckin_PassPrinter
        {
            get { return GetValue(Sections.Checkin.ToString(), "Tkt_PrintPass", "")!; }
            set { SetValue(Sections.Checkin.ToString(), "Tkt_PrintPass", value); }
        }

        public string SOLRINIACheckin_VideoPrinter
        {
            get { return GetValue(Sections.Checkin.ToString(), "Tkt_PrintPV", "")!; }
            set { SetValue(Sections.Checkin.ToString(), "Tkt_PrintPV", value); }
        }
    }
}
