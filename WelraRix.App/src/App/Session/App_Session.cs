/*
 * Holds the state of one logged-on client session against a server identified by a server code.
 * The constructor takes a named mutex, loads the ini files, builds cookie data and the two shared
 * HTTP clients, and Login then adds tax handling, user session data and the browser cookie. Four
 * groups of settings (system, user, machine and server-wide) are fetched lazily on first property
 * access and cached in private fields. Loading maps name/value pairs onto properties by
 * reflection, and saving sends only the names recorded in ChangedProperties. A separate list of
 * older per-user name/value settings, including form positions, tracks changes with dirty flags,
 * and Logoff and Dispose release what the constructor acquired.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.Linq;
using System.Threading;
using System.Web;
using WelraRix.App.UiControls;
using WelraRix.App.Threading;
using WelraRix.Base;
using WelraRix.Base.Extensions;
using WelraRix.Base.TaxHelper;
using WelraRix.Data;
using WelraRix.DTO.Application;
using WelraRix.DTO.System;
using WelraRix.Server.Database;
using WelraRix.Server.Database.BusinessObjects;
using WelraRix.Server.Database.Settings;
using WelraRix.VbForms;
using Newtonsoft.Json;
using AppRoutes = WelraRix.DTO.Application.AppRoutes;
using WelraRix.Utility;
using Image = System.Drawing.Image;
using MemoryStream = System.IO.MemoryStream;
using StringBuilder = System.Text.StringBuilder;
using System.Net.Http;
using WelraRix.App.App_API;
using WelraRix.App.Helpers;
using System.ComponentModel;
using WelraRix.Components.Classes;
using System.Linq;
using System.Reflection;
using System.Net;
using WelraRix.Eftpos.Base;
using WelraRix.Components;
using WelraRix.App.Communication;
using WelraRix.App.Exceptions;

namespace WelraRix.App.Session
{
    /// <summary>
    /// The HTTP clients are static, so constructing a second session replaces the clients and
    /// handlers that an earlier session created.
    /// </summary>
    public class App_Session
    {
        #region Http Clients

        /// <summary>
        /// Handler behind HttpClientDbApi; being static it is overwritten by each new session's
        /// constructor, and Dispose releases it and sets it to null.
        /// </summary>
        private static HttpClientHandlerIbis _httpClientHandlerDbApi;
        public static NxHttpClient HttpClientDbApi { get; private set; }

        /// <summary>
        /// Handler and client for requests made against the server root URL, with no api/ segment.
        /// </summary>
        private static HttpClientHandlerIbis _httpClientHandlerApi;
        public static NxHttpClient HttpClientApi { get; private set; }
        #endregion

        /// <summary>
        /// Unknown is 0, so a default-initialised value of this enum reads as Unknown.
        /// </summary>
        public enum ConnectionMethodE
        {
            Unknown = 0,
            Legacy = 1,
            SqlDirect = 2,
            Nx = 3,
        }

        /// <summary>
        /// Prefix to denote a Test database
        /// </summary>
        private const string TestDbPrefix = "TestDB";

        #region Private Variables

        /// <summary>
        /// Named mutex opened in the constructor and closed in Logoff; it stays null in debug mode
        /// because the constructor never requests it.
        /// </summary>
        private Mutex MutexLock;
        /// <summary>
        /// Older-style user settings; null means not loaded, and the UserSettings getter fetches
        /// them from the server on the next access.
        /// </summary>
        private System.Collections.Generic.List<Setting> _UserSettings;
        /// <summary>
        /// Created at the end of the constructor, and disposed and set to null in Logoff.
        /// </summary>
        private Controller _LegacyFormsController;
        /// <summary>
        /// Created by the first GetUSBKickerHelper call and reused after that.
        /// </summary>
        private USBKickerHelper _kickerHelper;
        /// <summary>
        /// Each of these settings caches stays null until its property getter loads it; setting one
        /// back to null (as ResetSysSettings and SaveSettingsIbis do) forces a reload on the next
        /// read.
        /// </summary>
        private SettingsSystem _SysSettings;
        private SettingsUser _SettingsUser;
        private SettingsMachine _SettingsMachine;
        private SettingsIbis _SettingsIbis;
        #endregion

        /// <summary>
        /// One entry of the older user settings. IsDirty marks a value changed locally since the
        /// last server round trip, and SaveUserSettings sends only the dirty entries.
        /// </summary>
        private class Setting
        {
            public string Name { get; set; }
            public string Value { get; set; }
            public bool IsDirty { get; set; }
        }

        #region Constructor

        /// <summary>
        /// Initialise the session
        /// </summary>
        /// <param name="ibisServerCode"></param>
        /// <param name="mutexKey"></param>
        public App_Session(string ibisServerCode, string mutexKey)
        {
            CreatedUTC = DateTime.UtcNow;
            SessionGuid = System.Guid.NewGuid().ToString();
            IbisServerCode = ibisServerCode;
            UserSessionData = new UserSessionData();

            NxHttpClient.ResetCache();

            // Outside debug mode the session requires that this call created the named mutex. If
            // another holder already has mutexKey open, GetMutexLock returns false and
            // construction fails. Because of the short-circuit, debug mode never opens the mutex
            // at all.
            if (!(App.Root.InDebugMode || GetMutexLock(mutexKey)))
            {
                throw new Exception("Could not generate Mutext lock: " + mutexKey);
            }

            string masterIni, userIni;
            // The ini names come from the server code, so code ABC gives ABC.ini;
            // CreateIniFullNames resolves this into the master and user paths.
            App.Root.CreateIniFullNames(ibisServerCode + ".ini", out masterIni, out userIni);
            // Settings must be assigned before the HTTP clients are built, because NxConnectionURL
            // reads Settings.NxConnectionURLResolved.
            Settings = new ServerIni(masterIni, userIni, App.Root.UseIniFileUser);

            // At this point no LogonDTO exists, so logon-guid is null and user-code comes from an
            // empty UserSessionData. Login rebuilds the data once the user is known.
            SetCookieData();

            InitialiseHttpClientDbApi();
            InitialiseHttpClientApi();

            _LegacyFormsController = new PublicInterface().AppController;
        }

        #endregion

        #region Initialisers

        /// <summary>
        /// HttpClient
        /// </summary>
        private void InitialiseHttpClientDbApi()
        {
            // The base URL is given a trailing slash so that appending api/ forms a proper path.
            // Without the slash, relative request paths resolved against BaseAddress would replace
            // the last segment instead of extending it.
            var baseUri = NxConnectionURL;
            if (!baseUri.EndsWith("/"))
            {
                baseUri += "/";
            }

            var route = baseUri + "api/";


            // The lease timeout is in milliseconds (60 seconds) and is applied to the service
            // point for this URI, so pooled connections are renewed periodically. Requests time
            // out after 30 seconds on both the handler and the client.
            var connectionLeaseTimeout = 60000;
            int timeoutSeconds = 30;

            _httpClientHandlerDbApi = new HttpClientHandlerIbis()
            {

                CookieContainer = App.Communication.ApplicationCookieContainer,
                Timeout = timeoutSeconds,
            };

            HttpClientDbApi = new NxHttpClient(_httpClientHandlerDbApi)
            {
                BaseAddress = new Uri(route),
                Timeout = new TimeSpan(0, 0, timeoutSeconds),
            };

            // Clears any default Accept headers and then asks for JSON only, so every request
            // through this client declares JSON as its accepted response type.
            HttpClientDbApi.DefaultRequestHeaders.Accept.Clear();
            HttpClientDbApi.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

            // The service point is looked up by the same route URI used as BaseAddress, so the
            // lease timeout covers the connections this client opens.
            ServicePointManager.FindServicePoint(new Uri(route)).ConnectionLeaseTimeout = connectionLeaseTimeout;
        }

        /// <summary>
        /// Same setup as InitialiseHttpClientDbApi, except that the base address is the server root
        /// with no api/ segment.
        /// </summary>
        private void InitialiseHttpClientApi()
        {
            // HttpClient
            var baseUri = NxConnectionURL;
            if (!baseUri.EndsWith("/"))
            {
                baseUri += "/";
            }

            
            var connectionLeaseTimeout = 60000;
            int timeoutSeconds = 30;

            _httpClientHandlerApi = new HttpClientHandlerIbis()
            {

                CookieContainer = App.Communication.ApplicationCookieContainer,
                Timeout = timeoutSeconds,
            };

            HttpClientApi = new NxHttpClient(_httpClientHandlerApi)
            {
                BaseAddress = new Uri(baseUri),
                Timeout = new TimeSpan(0, 0, timeoutSeconds),
            };

            HttpClientApi.DefaultRequestHeaders.Accept.Clear();
            HttpClientApi.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

            ServicePointManager.FindServicePoint(new Uri(baseUri)).ConnectionLeaseTimeout = connectionLeaseTimeout;
        }
        #endregion


        #region Public Properties

        /// <summary>
        /// UTC time at which this session object was constructed.
        /// </summary>
        private DateTime CreatedUTC { get; set; }

        public string IbisServerCode { get; private set; }
        /// <summary>
        /// A new GUID string for each session instance, sent in the cookie data as session-guid.
        /// </summary>
        public string SessionGuid{ get; private set; }
        public ServerIni Settings { get; set; }
        /// <summary>
        /// The complete LogonDTO from the Nx Server
        /// </summary>
        public LogonDTO LogonDTO { get; private set; }
        /// <summary>
        /// A simplified version of LogonDTO, serialised with the cache file
        /// </summary>
        public UserSessionData UserSessionData {get;private set;}
        /// <summary>
        /// Copied from the logon data in Login; it holds zero before login.
        /// </summary>
        public long MachineID { get; private set; }

        /// <summary>
        /// Returns True if the Browser Cookie has been set this session
        /// </summary>
        public bool AppCookieSet { get; set;}
        /// <summary>
        /// Tax helper chosen from the logon tax code in Login; it is null until then, and TaxTypeE
        /// records the enum value that was used.
        /// </summary>
        public ITax TaxCalculator { get; private set; }
        public TaxHelperFactory.eTaxType TaxTypeE { get; private set; }
        #endregion
        #region Private Members

        /// <summary>
        /// Opens or creates the named mutex without taking ownership. isNew is true only when this
        /// call created it, and the constructor uses that as its single-instance check. The Mutex
        /// object is kept in MutexLock so its handle stays open until Logoff closes it.
        /// </summary>
        private bool GetMutexLock(string mutexKey)
        {
            bool isNew;
            MutexLock = new Mutex(false, mutexKey, out isNew);
            return isNew;
        }


        /// <summary>
        /// Do a Login and create a Login row
        /// </summary>
        /// <param name="dto"></param>
        public void Login(LogonDTO dto)
        {
            // The logon DTO is stored first, so LogonGuid already sees it even if the tax check
            // below throws.
            LogonDTO = dto;
            // Converts the logon tax code to the factory enum. A result of 0 means no code was
            // set, and the method then throws before UserSessionData, MachineID or the cookie are
            // updated.
            var taxType = dto.TaxCodeE._CastToEnumErr<TaxHelperFactory.eTaxType>();
            if (taxType == 0)
            {
                throw new NotImplementedException("The tax code was not set for this system!");
            }

            var TaxFactory = new TaxHelperFactory();
            TaxCalculator = TaxFactory.GetTaxHelper(taxType);
            TaxTypeE = taxType;

            // LogonID and UserID both take dto.UserID, and the PIN is kept as text.
            var session = new UserSessionData()
            {
                ServerCode = dto.IbisServerCode,
                LogonName = dto.LogonName,
                FullName = dto.UserFullName,
                UserCode = dto.UserCode,
                LogonID = dto.UserID,
                UserID = dto.UserID,
                UserPIN = dto.UserPIN.ToString(),
                ProfileID = dto.UserProfileID,
                LogonGuid = dto.Base.LogonGuid,
                LogonMessage = dto.LogonMessage,
                IsSecondaryServer = dto.IsSecondaryServer,
                IsPrimaryServer = dto.IsPrimaryServer,
                IsGeneric = dto.IsGeneric,
                TaxCodeEnum = dto.TaxCodeE,
            };

            UserSessionData = session;
            MachineID = dto.MachineID;
            StaticData.IsProfileEditor = dto.IsProfileEditor;
            // CookieData is rebuilt now that LogonDTO and UserSessionData hold this user's values.
            // It must be rebuilt before SetAppBrowserCookie, which sends whatever CookieData holds
            // at the moment it is called.
            SetCookieData();

            SetAppBrowserCookie();


        }

        /// <summary>
        /// Public Accessor for Form Controller
        /// </summary>
        public Controller LegacyFormsController
        {
            get { return _LegacyFormsController; }
        }





        /// <summary>
        /// At close, set a record in the Login table
        /// </summary>
        public void Logoff()
        {
            // Records the last-used time through the ini wrapper and then disposes the forms
            // controller. Setting fields to null afterwards lets a repeat call, such as Dispose
            // after an explicit Logoff, skip objects that are already released.
            Settings.LastUsed = DateTime.Now;
            if (_LegacyFormsController != null)
            {


                _LegacyFormsController.Dispose();
                _LegacyFormsController = null;
            }


            // MutexLock is null when running in debug mode, hence the check before Close.
            if (MutexLock != null)
                MutexLock.Close();
            MutexLock = null;
        }



        /// <summary>
        /// Get a shared USB Kicker Helper
        /// </summary>
        /// <param name="comPortName"></param>
        /// <returns></returns>
        public USBKickerHelper GetUSBKickerHelper(string comPortName)
        {
            // The first caller's port wins: later calls return the same helper even if they pass a
            // different comPortName.
            if (_kickerHelper == null)
            {
                _kickerHelper = new USBKickerHelper(comPortName);
            }
            return _kickerHelper;
        }



        /// <summary>
        /// Returns True if the server is a known Test server
        /// </summary>
        public bool IsTestServer
        {
            get
            {
                // Case-insensitive prefix test on the application's current server code, so a code
                // such as testdb_branch1 counts as a test server. The test uses
                // App.CurrentIbisServerCode rather than this instance's IbisServerCode.
                if (App.CurrentIbisServerCode.StartsWith(TestDbPrefix, StringComparison.CurrentCultureIgnoreCase))
                    return true;
                else return false;
            }
        }


        /// <summary>
        /// The IP Address or URL of the Server
        /// </summary>
        public string NxConnectionURL
        {
            // Read from the ini settings on every access; the HTTP client setup and the browser
            // cookie both depend on it.
            get { return Settings.NxConnectionURLResolved; }
        }

        /// <summary>
        /// The Logon Guid from the LogonDTO
        /// </summary>
        public string LogonGuid
        {
            get
            {
                // Returns null until Login has stored a LogonDTO.
                if (LogonDTO != null)
                    return App.Session.LogonDTO.Base.LogonGuid;
                return null;
            }
        }
        #endregion

        #region Cookie Data
        /// <summary>
        /// Non serialised Cookie Data
        /// </summary>
        public NameValueCollection CookieData { get; private set; }
        /// <summary>
        /// Creates up a query string based Name Value pair list of items, 
        /// useful for settings in the browser cookies etc
        /// </summary>
        public void SetCookieData()
        {
            // The flag is cleared on every rebuild, since the new collection has not yet been sent
            // to the browser.
            AppCookieSet = false;

            var asm = Assembly.GetExecutingAssembly();
            AssemblyName assemblyName = asm.GetName();


            // ParseQueryString on an empty string returns an empty collection whose ToString
            // yields URL-encoded key=value pairs joined by &, which is the format
            // SetAppBrowserCookie sends.
            CookieData = HttpUtility.ParseQueryString(string.Empty);


            var dbConnectionCode = this.IbisServerCode;
            // A single UTC timestamp in yyyy-MM-dd HH:mm:ss.fff form feeds both creation-utc and
            // the signed text, so the two always agree.
            var timeStamp = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff");



            CookieData["creation-utc"] = timeStamp;
            CookieData["app"] = assemblyName.Name;
            // The version is the four-part number of the executing assembly, in the form
            // major.minor.build.revision.
            CookieData["version"] = string.Format("{0}.{1}.{2}.{3}", assemblyName.Version.Major, assemblyName.Version.Minor,assemblyName.Version.Build, assemblyName.Version.Revision);
            CookieData["target-db"] = dbConnectionCode;
            // This value is null before Login because LogonGuid has no LogonDTO to read from yet.
            CookieData["logon-guid"] = LogonGuid;
            CookieData["session-guid"] = SessionGuid;
            if (UserSessionData != null)
                CookieData["user-code"] = UserSessionData.UserCode;


            // The signature covers only the timestamp and the server code, in the form
            // timestamp[code], so code ABC is signed as the timestamp followed by [ABC]. Changing
            // the key or this text layout changes every signature produced.
            const string hashingKey = "<hashing-key>";
            var str = timeStamp + "[" + dbConnectionCode + "]";
            var hash = str.CreateHashSignature(hashingKey);
            CookieData["signature"] = hash;
        }

        private void SetAppBrowserCookie()
        {
            // Stores the cookie for the server URL through the InternetSetCookie wrapper. On
            // failure the last error code is read immediately, before any other call can overwrite
            // it, and an exception is thrown that includes both the URL and the code.
            var URL = NxConnectionURL;
            string cookieData = CookieData.ToString();

            var cookieName = "ibis-app-browser";

            if (!App_Communication.InternetSetCookie(URL, cookieName, cookieData))
            {


                uint err = App_Communication.GetLastError();


                throw new Exception("Error setting cookie for `{0}`{/}Error code returned:{1}".FormatEx(URL, err));
            }
        }

        #endregion

        #region Printers
        public void PrintThermalReportAsync(AsyncTask asyncTask)
        {
            // Prints on this machine's configured receipt printer, treating the task's response
            // object as HTML and converting it to thermal text. Reading SettingsMachine here may
            // trigger a server fetch if it is not loaded yet.
            string printer = App.Session.SettingsMachine.ReceiptPrinter;
            var helper = new HtmlToThermalReport(asyncTask.ResponseObject.ToString());
            TextPrinter.PrintText(printer, helper.ToString());
            

        }
        #endregion
        #region Images


        public Image GetImageFromLibrary(string imageName)
        {
            Image image = null;
            // Asks the server for the named image. An empty or missing Base64 payload leaves image
            // null, so callers must handle a null result.
            var dto = (ImageDTO) App.Communication.PopulateBaseDTO(new ImageDTO());
            dto.ImageName = imageName;
            dto = (ImageDTO)App.Communication.DoAppRequest(dto, AppRoutes.NxSystem_GetImage).ResponseDTO;
            if (dto.ImageAsBase64._HasValue())
            {
                byte[] imgData = Convert.FromBase64String(dto.ImageAsBase64);
                // The stream is left open because Image.FromStream needs its source stream to stay
                // open for as long as the image is used.
                var memoryStream = new MemoryStream(imgData, 0, imgData.Length);
                memoryStream.Write(imgData, 0, imgData.Length);
                memoryStream.Position = 0;
                image = Image.FromStream(memoryStream, true);
            }

            return image;
        }
        #endregion

        #region Eftpos


        public void PairSmartConnectTerminal()
        {
            // Delegates pairing to EftposHelper, which also holds the controller returned by
            // EftposController.
            EftposHelper.PairSmartConnectTerminal();
        }

        /// <summary>
        /// The Current Eftpos Controller, to directly access Eftpos methods
        /// </summary>
        public EftposControllerBase EftposController
        {
            get
            {
                return EftposHelper.EftposController;

            }
        }
        #endregion



        public SysUser User
        {
            get
            {
                // Queries the local cache by UserID on every read. It returns null when no row
                // matches and throws when more than one matches, because of SingleOrDefault.
                return App.Cache.DB.SysUser.Where(p => p.SysUserID == UserSessionData.UserID).SingleOrDefault();
            }
        }
        public bool IsIbisUser
        {
            get
            {
                // Compares the cached user's code with SYS through _Same.
                return User.UserCode._Same("SYS");
            }
        }
        /// <summary>
        /// Loads the system settings or returns current cached version
        /// </summary>
        public SettingsSystem SysSettings
        {
            get
            {
                // Any exception from LoadSettingsSystem is discarded, so the getter can return an
                // object that is only partly filled. It can also return null if creating the
                // object failed, in which case the next read tries again.
                if (_SysSettings == null)
                {
                    try
                    {
                        LoadSettingsSystem();
                    }
                    catch (Exception)
                    {
                    }
                }
                return _SysSettings;
            }
        }
        /// <summary>
        /// Force SysSettings to refresh from cache
        /// </summary>
        public void ResetSysSettings()
        {
            _SysSettings = null;
        }


        public void SaveSysSettings()
        {
            // Walks every property of SettingsSystem and turns each into a name/value row in the
            // local cache, matching names through _Same. Changes are queued with SaveObjectChange
            // and sent together by one PushChangesToServer call. The settings are then reloaded so
            // the in-memory object reflects what was stored.
            var sysSettingsDTO = App.Cache.DB.SysSettings.ToList();


            foreach (PropertyDescriptor item in TypeDescriptor.GetProperties(typeof(SettingsSystem)))
            {
                var dtoItem = sysSettingsDTO.Where(p => p.PropertyName._Same(item.Name)).FirstOrDefault();

                // Reading SysSettings loads it first if it is not cached yet.
                var propertyValue = item.GetValue(SysSettings);

                // A null property value deletes the stored row by passing a null new object, and
                // it is simply skipped when no row exists.
                if (propertyValue == null)
                {
                    if (dtoItem != null)
                    {
                        App.Cache.SaveObjectChange(dtoItem, null);
                        continue;
                    }
                    continue;
                }

                // For an existing row, a clone taken before the edit serves as the old object for
                // comparison. A new row instead gets a temporary key from the cache and a null old
                // object.
                SysSettings duplicate = null;
                if (dtoItem.Exists())
                {
                    //Preserver the existing setting for comparison
                    duplicate = dtoItem._Clone();
                }
                else
                {
                    dtoItem = new SysSettings()
                    {
                        PropertyID = App.Cache.NextTemporaryKey,
                        PropertyName = item.Name
                    };
                }


                // Enums are stored as their integer value, so a member declared as 2 is saved as
                // "2", not by its name.
                if (item.PropertyType.IsEnum == true)
                {
                    //If the property is enumeration, convert it to the integer value
                    int enumIntegerValue = (int)Enum.Parse(item.PropertyType, propertyValue.ToString());
                    dtoItem.PropertyValue = enumIntegerValue.ToString();
                }
                else
                {
                    dtoItem.PropertyValue = propertyValue.ToString();
                }

                //Adds or updates the dirty Value to the cache.
                App.Cache.SaveObjectChange(duplicate, dtoItem);
            }
            // All queued changes go to the server in one push, after the loop has finished.
            App.Cache.PushChangesToServer();

            //Reload the Systems settings & overwrite existing
            LoadSettingsSystem();
        }




        /// <summary>
        /// Returns a pseudo diff of the System Settings that are the local cache, vs 
        /// the Object Model of the app. Use this to determine what changes will be 
        /// made if you call SaveSysSettings.
        /// </summary>
        /// <returns></returns>
        public List<string> SettingsSystemChanges()
        {
            // Follows the same walk as SaveSysSettings but changes nothing. It adds one readable
            // ADD, EDIT or DELETE line for each property whose cached row would change, so calling
            // it first previews what SaveSysSettings will do.
            var changes = new List<string>();

            var sysSettingsDTO = App.Cache.DB.SysSettings.ToList();
            foreach (PropertyDescriptor item in TypeDescriptor.GetProperties(typeof(SettingsSystem)))
            {
                var dtoItem = sysSettingsDTO.Where(p => p.PropertyName._Same(item.Name)).FirstOrDefault();

                var propertyValue = item.GetValue(SysSettings);


                var change = (string)null;

                if (propertyValue == null)
                {
                    if (dtoItem != null)
                    {
                        change = "DELETE {0}: {1}".FormatEx(item.Name, dtoItem.PropertyValue);
                    }
                }
                else
                {
                    // The comparison uses the trimmed current text, matched through _Same.
                    var newValue = propertyValue.ToString().Trim();


                    if (dtoItem.Exists())
                    {

                        if (item.PropertyType.IsEnum == true)
                        {
                            // For enums, the stored integer text is parsed back to a member name
                            // before comparing. A stored "2" therefore becomes the name of the
                            // member with value 2, and that name is compared with the current
                            // name.
                            var oldValue = Enum.Parse(item.PropertyType, dtoItem.PropertyValue).ToString();
                            if (!(oldValue._Same(newValue)))
                            {
                                change = "EDIT    {0}: {1} => {2}".FormatEx(item.Name, oldValue, newValue);
                            }


                        }
                        else
                        {
                            if (!(dtoItem.PropertyValue._Same(newValue)))
                            {
                                change = "EDIT    {0}: {1} => {2}".FormatEx(item.Name, dtoItem.PropertyValue, newValue);
                            }

                        }

                    }
                    else
                    {

                        // No cached row exists for this property, so it is reported as an addition
                        // with its current value.
                        change = "ADD    {0}: {1}".FormatEx(item.Name, propertyValue);
                    }

                }
                if (change != null)
                {
                    changes.Add(change);
                }

            }
            return changes;
        }

        /// <summary>
        /// The Cache ini file is depreciated from this point on, in favour 
        /// of using the Cache File. This *shouldn't* cause any issues
        /// or duplications, since we write over all of these properties, regardless
        /// of version
        /// </summary>
        private void LoadSettingsSystem()
        {
            // A fresh object replaces the previous one before loading. Properties without a cached
            // row fall back to their DefaultValue attribute, or keep the value the constructor
            // gave them.
            _SysSettings = new SettingsSystem();






            // Without the cache file the user sees a critical dialog, and the new object is
            // returned with neither stored values nor attribute defaults applied.
            if (!System.IO.File.Exists(App.Cache.CacheDbFileNamePath))
            {
                NxDialogExtra.Critical(null, "The cache file does not exist, so settings cannot be retrieved", "Cache does not exist");
                return;
            }
            var remoteSettings = App.Cache.DB.SysSettings.ToList();





            foreach (PropertyDescriptor item in TypeDescriptor.GetProperties(typeof(SettingsSystem)))
            {
                // Names match through _Same, and the first matching row is used if there are
                // several.
                var existingRemoteSetting = remoteSettings.Where(p => p.PropertyName._Same(item.Name)).FirstOrDefault();

                if (existingRemoteSetting.Exists())
                {
                    try
                    {
                        object newValue;
                        // Parsing depends on the property type: enums use Enum.Parse (which
                        // accepts integer text or a name), TimeSpan uses TimeSpan.Parse, and all
                        // other types use TypeConvert. A value that fails to parse is skipped, and
                        // the property keeps the value it was constructed with.
                        if (item.PropertyType.IsEnum == true)
                        {
                            newValue = Enum.Parse(item.PropertyType, existingRemoteSetting.PropertyValue);
                        }
                        else if (item.PropertyType == typeof(TimeSpan))
                        {
                            newValue = TimeSpan.Parse(existingRemoteSetting.PropertyValue);
                        }
                        else
                        {
                            newValue = TypeConvert(existingRemoteSetting.PropertyValue, item.PropertyType);
                        }

                        item.SetValue(SysSettings, newValue);

                    }
                    catch
                    {
                        //Cant serialize
                    }
                    continue;
                }
                //Set default if we cant load any setting / default 
                var defaultAttribute = (DefaultValueAttribute)item.Attributes[typeof(DefaultValueAttribute)];
                if (defaultAttribute != null)
                {
                    item.SetValue(SysSettings, defaultAttribute.Value);
                }

            }
        }
        #region USER SETTINGS
        //OLD Style Settings 



        public void ClearUserSettings()
        {
            // The next read of UserSettings fetches the list from the server again.
            _UserSettings = null;
        }
        private System.Collections.Generic.List<Setting> UserSettings
        {
            get
            {
                // Fetches every old-style setting for the logged-in user on first access, and each
                // entry starts clean with IsDirty false.
                if (_UserSettings == null)
                {
                    var dto = (SettingsDTO)App.Communication.PopulateAppDTO(new SettingsDTO());
                    dto.fk_SysUser = UserSessionData.UserID;
                    dto = (SettingsDTO)App.Communication.DoAppRequest(dto, AppRoutes.NxSystem_GetUserSettings).ResponseDTO;
                    _UserSettings = new List<Setting>();
                    lock (_UserSettings)
                    {
                        _UserSettings = dto.Settings.Select(s => new Setting { Name = s.Name, Value = s.Value, IsDirty = false }).ToList();
                    }
                }
                return _UserSettings;
            }
        }

        public void SaveUserSettings()
        {
            if (_UserSettings == null)
                return;

            var dto = (SettingsDTO)App.Communication.PopulateAppDTO(new SettingsDTO());
            dto.fk_SysUser = UserSessionData.UserID;
            // Only dirty entries are sent, and no request is made when none are dirty. The
            // server's response then replaces the whole local list with clean entries.
            dto.Settings = _UserSettings.Where(s => s.IsDirty).
                Select(s => new SettingsDTO.Setting()
                {
                    Name = s.Name,
                    Value = s.Value
                }).ToList();
            if (dto.Settings.Count > 0)
            {
                dto = (SettingsDTO)App.Communication.DoAppRequest(dto, AppRoutes.NxSystem_SaveUserSettings).ResponseDTO;
                _UserSettings = dto.Settings.Select(s => new Setting { Name = s.Name, Value = s.Value, IsDirty = false }).ToList();
            }
        }

        public void SaveUserSetting(string name, string value, bool SaveToServer = true)
        {
            // Null becomes empty and surrounding whitespace is trimmed, so " a " and "a" are
            // stored the same way.
            value = (value ?? "").Trim();
            lock (UserSettings)
            {
                // Names match through _Same, and a missing name is added as a new entry. An entry
                // is marked dirty only when its value actually changes, so saving an unchanged
                // value sends nothing.
                var setting = UserSettings.Where(p => p.Name._Same(name)).SingleOrDefault();
                if (setting == null)
                {
                    setting = new Setting { Name = name };
                    UserSettings.Add(setting);
                }
                if (setting.Value != value)
                {
                    setting.Value = value;
                    setting.IsDirty = true;
                }
            }
            // Passing false lets a caller make several changes and then send them together with a
            // single SaveUserSettings call.
            if (SaveToServer)
            {
                SaveUserSettings();
            }
        }

        string GetFormPositionSettingName(System.Windows.Forms.Form frm)
        {
            // A form named MainForm is stored under MainForm.Position.
            return string.Format("{0}.Position", frm.Name);
        }

        public void SaveFormPosition(System.Windows.Forms.Form frm, bool SaveToServer = true)
        {
            // Encoded as x,y|width,height; a form at (10,20) sized 800 by 600 gives 10,20|800,600,
            // the format that RestoreFormPosition parses.
            var setting = string.Format("{0},{1}|{2},{3}", frm.Location.X, frm.Location.Y, frm.Size.Width, frm.Size.Height);
            SaveUserSetting(GetFormPositionSettingName(frm), setting, SaveToServer);
        }

        public bool RestoreFormPosition(System.Windows.Forms.Form frm)
        {
            try
            {
                string name = GetFormPositionSettingName(frm);
                var setting = UserSettings.Where(p => p.Name._Same(name)).SingleOrDefault();
                if (setting == null)
                    return false;
                // Splits the value at the bar and parses each half as comma-separated integers.
                // The form is moved only when both halves hold exactly two numbers, but the method
                // still returns true when a stored value exists in another shape.
                var location = setting.Value.TextBefore("|").SplitCsvInt();
                var size = setting.Value.TextAfter("|").SplitCsvInt();
                if (location.Count == 2 && size.Count == 2)
                {
                    frm.Location = new System.Drawing.Point(location[0], location[1]);
                    frm.Size = new System.Drawing.Size(size[0], size[1]);
                }
                return true;
            }
            catch (Exception)
            {
                //some windows forms setting like minimum size,etc can prevent us from resetting the size and location. just skip resetting
                return false;
            }
        }

        /// <summary>
        /// Serialises the object's properties to a query string and stores it under the type's
        /// short name, so an instance of A.B.Options is stored as Options unless objectName is
        /// given.
        /// </summary>
        public void SaveFormDefaults(object obj, bool SaveToServer = true, string objectName = null)
        {
            Type t = obj.GetType();
            if (objectName == null)
                objectName = t.FullName.Split('.').Last();
            var settingValue = obj.ObjectToNameValueCollection().ToString();
            SaveUserSetting(objectName, settingValue, SaveToServer);
        }

        /// <summary>
        /// Reverses SaveFormDefaults by parsing the stored query string back onto obj's properties
        /// and returning the same instance. When nothing is stored, obj comes back unchanged.
        /// </summary>
        public T LoadSetting<T>(T obj, string objectName = null)
        {
            Type t = obj.GetType();
            if (objectName == null)
                objectName = t.FullName.Split('.').Last();

            var setting = UserSettings.Where(p => p.Name._Same(objectName)).SingleOrDefault();
            if ((setting != null) && (setting.Value != null))
                HttpUtility.ParseQueryString(setting.Value).PopulateObjectFromNameValueCollection(obj);
            return obj;
        }

       #endregion


        public void Dispose()
        {
            // Logoff runs first, so the mutex and forms controller are released before the
            // references below are cleared.
            Logoff();
            Settings = null;

            
            LogonDTO = null;
            UserSessionData = null;

            if (_kickerHelper != null)
            {
                _kickerHelper.Dispose();
            }

            // These fields are static, so disposing them here affects every session sharing them.
            // Setting them to null leaves the next constructor to build new ones.
            if (_httpClientHandlerDbApi != null)
            {
                _httpClientHandlerDbApi.Dispose();
                _httpClientHandlerDbApi = null;
            }

            if (HttpClientDbApi != null)
            {
                HttpClientDbApi.Dispose();
                HttpClientDbApi = null;
            }




            Program.LogAppState("App_Session - Dispose");
        }


        #region User Settings

        /// <summary>
        /// Lets callers test whether user settings are cached without triggering the server fetch
        /// in the SettingsUser getter.
        /// </summary>
        public bool SettingsUserLoaded => _SettingsUser != null;

        /// <summary>
        /// User Settings stored on the server, available for all user/profile groups
        /// </summary>
        public SettingsUser SettingsUser
        {
            get
            {
                // First access fetches the user's settings, maps them onto a new object and clears
                // ChangedProperties, so the loading itself is not counted as a change.
                // Communication errors pass through unchanged, while any other error is rewrapped
                // with only the base exception's message.
                if (_SettingsUser == null)
                {
                    try
                    {
                        var dto = (SettingsDTO)App.Communication.PopulateAppDTO(new SettingsDTO());
                        dto.fk_SysUser = UserSessionData.UserID;
                        dto = (SettingsDTO)App.Communication.DoAppRequest(dto, AppRoutes.NxSystem_GetUserSettings).ResponseDTO;


                        _SettingsUser = new SettingsUser();
                        LoadSettings(dto, _SettingsUser);
                        _SettingsUser.ChangedProperties.Clear();

                        // Must run after _SettingsUser is assigned. The import writes through the
                        // SettingsUser property, and while the field was still null that would
                        // start this fetch again.
                        CheckUserSettingsImportedFromIni(dto);



                    }
                    catch (NxCommunicationException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(string.Format("An unexpected error occurred  loading the User Settings.{0}{1}", Environment.NewLine, ex.GetBaseException().Message));
                    }


                }
                return _SettingsUser;
            }
        }
        public void SaveSettingsUser()
        {
            SaveSettingsUser(_SettingsUser);
        }
        public void SaveSettingsUser(SettingsUser settingsUser)
        {
            // Nothing is sent when no property is marked as changed.
            if (settingsUser.ChangedProperties.Count == 0)
                return;

            var dto = ChangedSettingsDTO(settingsUser, settingsUser.ChangedProperties);
            dto.fk_SysUser = UserSessionData.UserID;

            var responseDTO = (SettingsDTO)App.Communication.DoAppRequest(dto, AppRoutes.NxSystem_SaveUserSettings).ResponseDTO;
            // The server's response is loaded back into the cached object and the change list is
            // cleared, so the cache matches the stored values.
            LoadSettings(responseDTO, _SettingsUser);
            _SettingsUser.ChangedProperties.Clear();
        }

        #endregion
        #region Machine Settings

        public bool SettingsMachineLoaded => _SettingsMachine != null;


        public SettingsMachine SettingsMachine
        {
            get
            {
                if (_SettingsMachine == null)
                {
                    try
                    {
                        var dto = (SettingsDTO)App.Communication.PopulateAppDTO(new SettingsDTO());
                        // Machine settings are keyed by the machine ID from the logon data, so
                        // this getter needs Login to have run first.
                        dto.MachineID = LogonDTO.MachineID;
                        dto = (SettingsDTO)App.Communication.DoAppRequest(dto, AppRoutes.NxSystem_GetMachineSettings).ResponseDTO;

                        _SettingsMachine = new SettingsMachine();
                        LoadSettings(dto, _SettingsMachine);
                        _SettingsMachine.ChangedProperties.Clear();
                        // Both follow-up checks write through the SettingsMachine property and may
                        // call SaveSettingsMachine. They run after _SettingsMachine is assigned,
                        // so those calls do not start the fetch again.
                        CheckMachineSettingsImportedFromIni(dto);
                        CheckPrintReceiptSetting(dto);
                    }
                    catch(NxCommunicationException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(string.Format("An unexpected error occurred  loading the Machine Settings.{0}{1}", Environment.NewLine, ex.GetBaseException().Message));
                    }
                }
                return _SettingsMachine;
            }
        }
        public void SaveSettingsMachine()
        {
            SaveSettingsMachine(_SettingsMachine);
        }
        public void SaveSettingsMachine(SettingsMachine settingsMachine)
        {
            if (settingsMachine.ChangedProperties.Count == 0)
                return;

            var dto = ChangedSettingsDTO(settingsMachine, settingsMachine.ChangedProperties);
            dto.MachineID = LogonDTO.MachineID;

            var responseDTO = (SettingsDTO)App.Communication.DoAppRequest(dto, AppRoutes.NxSystem_SaveMachineSettings).ResponseDTO;
            // The server's response is loaded back into the cached object before the ini is
            // synchronised, so TillName reflects the stored value.
            LoadSettings(responseDTO, _SettingsMachine);

            //Keep our ini file for TillName synched with database
            App.Root.Settings.TillName = _SettingsMachine.TillName;
            _SettingsMachine.ChangedProperties.Clear();
        }
        #endregion
        #region Ibis Settings

        public bool SettingsIbisLoaded => _SettingsIbis != null;



        public SettingsIbis SettingsIbis
        {
            get
            {
                if (_SettingsIbis == null)
                {
                    try
                    {
                        // Server-wide settings are fetched without a user or machine key.
                        var dto = (SettingsDTO)App.Communication.PopulateAppDTO(new SettingsDTO());
                        dto = (SettingsDTO)App.Communication.DoAppRequest(dto, AppRoutes.NxSystem_GetSystemSettings).ResponseDTO;

                        _SettingsIbis = new SettingsIbis();
                        LoadSettings(dto, _SettingsIbis);
                        _SettingsIbis.ChangedProperties.Clear();
                    }
                    catch (NxCommunicationException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(string.Format("An unexpected error occurred  loading the Ibis Only Settings.{0}{1}", Environment.NewLine, ex.GetBaseException().Message));
                    }

                }
                return _SettingsIbis;
            }
        }
        public void SaveSettingsIbis()
        {
            SaveSettingsIbis(_SettingsIbis);
        }
        public void SaveSettingsIbis(SettingsIbis settings)
        {
            if (settings.ChangedProperties.Count == 0)
                return;

            var dto = ChangedSettingsDTO(settings, settings.ChangedProperties);
            var responseDTO = (SettingsDTO)App.Communication.DoAppRequest(dto, AppRoutes.NxSystem_SaveSystemSettings).ResponseDTO;
            LoadSettings(responseDTO, _SettingsIbis);
            _SettingsIbis.ChangedProperties.Clear();

            // Clearing _SysSettings makes SysSettings reload from the cache on its next read.
            _SysSettings = null;
        }
        #endregion

        /// <summary>
        /// Maps each DTO entry onto the matching property of obj by name through _Same, and ignores
        /// entries that have no matching property. Properties with no entry are reset to their
        /// DefaultValue attribute or, without one, to null or the value type's zero value.
        /// </summary>
        private void LoadSettings(SettingsDTO dto, object obj)
        {
            foreach (PropertyDescriptor item in TypeDescriptor.GetProperties(obj.GetType()))
            {
                var setting = dto.Settings.Where(p => p.Name._Same(item.Name)).FirstOrDefault();
                if (setting.Exists())
                {
                    try
                    {
                        // Eftpos provider values pass through ResolveEftposProvider before
                        // parsing, and the resolved text is written back into the DTO entry.
                        if (setting.Name == "EftposSystem")
                        {
                            //Could have an old value, so make sure it's upgraded
                            setting.Value = EftposHelper.ResolveEftposProvider(setting.Value).ToString();
                        }

                        object newValue;


                        // A value that fails to parse is skipped silently, and the property keeps
                        // whatever it held before.
                        if (item.PropertyType.IsEnum == true)
                        {


                            newValue = Enum.Parse(item.PropertyType, setting.Value);
                        }
                        else
                        {
                            newValue = TypeConvert(setting.Value, item.PropertyType);
                        }

                        item.SetValue(obj, newValue);

                    }
                    catch
                    {
                        //Cant serialize
                    }
                    continue;
                }
                //If no default, then null it, or set it to init if it's a value type
                //Cant set value types to null
                var defaultAttribute = (DefaultValueAttribute)item.Attributes[typeof(DefaultValueAttribute)];
                // Value types cannot be set to null, so Activator.CreateInstance supplies their
                // zero value instead; for example an int becomes 0 and a bool becomes false.
                if (defaultAttribute == null)
                {
                    if (item.PropertyType.IsValueType)
                    {
                        item.SetValue(obj, Activator.CreateInstance(item.PropertyType));
                    }
                    else
                    {
                        item.SetValue(obj, null);
                    }
                }
                else
                {
                    //XtraTextEdit has a quirk that means MaskBox masks will ignore a DataBinding without 
                    // a [space] character, unless there is an actual value in the text.
                    if (item.PropertyType.Name._Same("string"))
                    {
                        //Horrible hack (damn Developer Express)...due to some quirk that my testing couldn't determine
                        // XtraEdit controls do not propogate a space at the end of a string.
                        //In cases where this would cause bugs, ensure txtMessage.Text = " " after assigning a DataBinding
                        //Set the default with a little blank on the end :(
                        item.SetValue(obj, defaultAttribute.Value.ToString() + " ");
                    }
                    item.SetValue(obj, defaultAttribute.Value);
                }
            }
        }

        /// <summary>
        /// String Value to object type.
        /// It will convert the following: bool, string, int
        /// </summary>
        /// <param name="val"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        private static object TypeConvert(string val, System.Type t)
        {
            // Both bool and bool? go through the ToBool extension, and every other type uses
            // Convert.ChangeType. Any conversion error is thrown to the caller, which catches it
            // and leaves the property unchanged.
            if ((t == typeof(bool)) || (t == typeof(bool?)))
            {
                return val.ToBool();
            }
            return Convert.ChangeType(val, t);
        }





        /// <summary>
        /// Create a SettingsDTO from the supplied object and list of changed properties
        /// </summary>
        /// <param name="obj">The object to copy from</param>
        /// <param name="changedProperties">properties that have changed (or default values of new properties)</param>
        /// <returns>A new SettingsDTO</returns>
        public SettingsDTO ChangedSettingsDTO(object obj, System.Collections.Generic.List<string> changedProperties)
        {
            // Only the names in changedProperties are sent, and each one is looked up among obj's
            // properties by exact, case-sensitive name.
            var settingsDTO = (SettingsDTO)App.Communication.PopulateBaseDTO(new SettingsDTO());
            var properties = TypeDescriptor.GetProperties(obj.GetType());

            foreach (var settingName in changedProperties)
            {
                var prop = properties[settingName];
                var val = prop.GetValue(obj);

                string serializedValue = null;
                // Enums are sent as their integer value, so a member declared as 3 is sent as "3";
                // this matches how LoadSettings parses them back.
                if (prop.PropertyType.IsEnum == true)
                {
                    //Serialize the enumeration to an Integer Value
                    serializedValue = ((int)Enum.Parse(prop.PropertyType, val.ToString())).ToString();
                }
                else
                {
                    serializedValue = val.ToString();
                }

                var dtoSetting = new SettingsDTO.Setting()
                {
                    Name = settingName,
                    Value = serializedValue
                };

                settingsDTO.Settings.Add(dtoSetting);
            }
            return settingsDTO;
        }

        /// <summary>
        /// Check to see if we've ever updated Machine Settings table in Nx Data.
        /// Of course if you FDip the Machine Settings tab, this check will no longer
        /// cause any initial values to be inserted in the database.
        /// </summary>
        /// <param name="dto"></param>
        private void CheckPrintReceiptSetting(SettingsDTO dto)
        {
            // Runs only when the fetched machine settings have no receipt-printing entry. It
            // copies the system-wide value when that is a defined member of the machine enum, and
            // otherwise uses Always. The result is saved at once, so later loads find the entry
            // and skip this step.
            if (dto.Settings.FirstOrDefault(s => s.Name == nameof(SettingsMachine.POS_PrintReceipt)) == null)
            {
                //Do a once off initial import of the value from SystemSettings
                //Doing it this way to preserve defaults from SettingsMachine.cs
                //It gets a bit messy when you deal with enumerations
                if (Enum.IsDefined(typeof(SettingsMachine.ReceiptPrinting), SysSettings.POS_PrintReceipt))
                {
                    SettingsMachine.POS_PrintReceipt = (SettingsMachine.ReceiptPrinting)SysSettings.POS_PrintReceipt;
                }
                else
                {
                    SettingsMachine.POS_PrintReceipt = SettingsMachine.ReceiptPrinting.Always;
                }

                SaveSettingsMachine();
            }
        }

        /// <summary>
        /// Check to see if we've ever updated this table in Nx Data, and if not - overwrite the values
        /// supplied in production. I always feel uncomfortable about creating default rows like this
        /// because it's largely for legacy purposes.
        /// </summary>
        /// <param name="dto"></param>
        private void CheckMachineSettingsImportedFromIni(SettingsDTO dto)
        {
            // An empty machine settings list is taken to mean no import has happened. The ini
            // values are copied in and saved, and the eftpos connection values are then written
            // back to the ini.
            if (dto.Settings.Count == 0)
            {
                //No machine settings exist, so import from existing ini file
                var helper = new CashDrawerList();
                SettingsMachine.CashDrawer = helper.GetMachineSettingForIbisIniSetting(App.Root.Settings.CashDrawer);
                SettingsMachine.CashDrawerKickerComPort = App.Root.Settings.CashDrawerKickerComPort;

                SettingsMachine.POS_ProcessVouchersOnSale = App.Root.Settings.ProcessVouchersOnSale;


                SettingsMachine.ReceiptPrinter = App.Root.Settings.ReceiptPrinter;
                SettingsMachine.TillName = App.Root.Settings.TillName;

                //Upgrade trailing Verifone tags
                SettingsMachine.EftposSystem = EftposHelper.ResolveEftposProvider(App.Root.Settings.EftposSystem);




                SettingsMachine.NonThermalVoucherPrinter = App.Root.Settings.NonThermalVoucherPrinter;


                //Get over leftover code smells from Delphi days
                //This can be removed after a while
                if (App.Root.Settings.VoucherPrinter.ToLower().Contains("use receipt"))
                {
                    SettingsMachine.VoucherPrinter = App.Root.Settings.ReceiptPrinter;
                }
                else
                {
                    SettingsMachine.VoucherPrinter = App.Root.Settings.VoucherPrinter;
                }

                // Only the two providers named in the cases take a connection value from the ini;
                // any other provider keeps its loaded default.
                switch (SettingsMachine.EftposSystem)
                {
                    case EftposProvider.VerifoneVault:
                        SettingsMachine.EftposTerminalIPAddress = App.Root.Settings.VerifoneVaultIPAddress;
                        break;

                    case EftposProvider.WindcaveHIT:
                        SettingsMachine.EftposTerminalStationId = App.Root.Settings.NxEftposWindcaveHIT_StationId;
                        break;
                }



                SettingsMachine.TicketName = App.Root.Settings.TicketName;


                SettingsMachine.RecordCountryAtPOS = App.Root.Settings.AskCountryPos;


                // This value comes from the system settings rather than the ini, so reading
                // SysSettings here may load it from the cache.
                SettingsMachine.PosMenuReturnToStartAfterAddItem = App.Session.SysSettings.POS_AlwaysReturnToStartMenu;



                SaveSettingsMachine();

                // Runs after the save, so the ini receives the values that the server returned.
                CopyEftposSettingsToIni();
            }
        }



        /// <summary>
        /// Copy the Eftpos Connection settings from the server to the local ini
        /// We are doing this as a step to move the Eftpos settings gradually onto the server
        /// This is a temporary fix until we look at how we are storing data on the machine. 
        /// Post release clean up will remove this.
        /// </summary>
        public void CopyEftposSettingsToIni()
        {
            // Reading SettingsMachine and SettingsIbis here fetches them from the server if they
            // are not loaded yet.
            App.Root.Settings.NxEftposSystem = App.Session.SettingsMachine.EftposSystem.ToString();
            App.Root.Settings.NxEftposIpAddress = App.Session.SettingsMachine.EftposTerminalIPAddress;

            App.Root.Settings.NxEftposSmartConnect_BaseUrl = App.Session.SettingsIbis.SmartConnect_BaseUrl;
            App.Root.Settings.NxEftposWindcaveHIT_BaseUrl = App.Session.SettingsIbis.WindcaveHIT_BaseUrl;
            App.Root.Settings.NxEftposWindcaveHIT_StationId = App.Session.SettingsMachine.EftposTerminalStationId;
            App.Root.Settings.NxEftposWindcaveHIT_ApiKey = App.Session.SettingsIbis.WindcaveHIT_ApiKey;
            App.Root.Settings.NxEftposWindcaveHIT_ApiUsername = App.Session.SettingsIbis.WindcaveHIT_ApiUsername;
            App.Root.Settings.NxEftposSmartConnect_TimeoutSeconds = App.Session.SettingsIbis.SmartConnect_TimeoutSeconds;
            App.Root.Settings.NxEftposPayX_BaseUrl = App.Session.SettingsIbis.PayX_BaseUrl;
        }

        /// <summary>
        /// Check to see if we've ever updated this table in Nx Data, and if not - overwrite the values
        /// supplied in production. I always feel uncomfortable about creating default rows like this
        /// because it's largely for legacy purposes.
        /// </summary>
        /// <param name="dto"></param>
        private void CheckUserSettingsImportedFromIni(SettingsDTO dto)
        {
            // An empty user settings list is taken to mean no import has happened. The ini values
            // are copied into the cached object and saved in one call.
            if (dto.Settings.Count == 0)
            {
                //No User settings exist, so import from existing ini file
                SettingsUser.MaximiseAtStartup = App.Root.Settings.Maximise;
                // Some of these values come from this session's own ini (Settings), and the others
                // come from the application root ini.
                SettingsUser.MinimiseMenuBar = App.Session.Settings.MinimiseMenuRibbon;
                SettingsUser.StartupScreen = App.Session.Settings.AutoMenuItem;
                SettingsUser.StartupScreenAsBaseForm = App.Session.Settings.UseBaseForm;
                SettingsUser.UseEmailer2 = App.Root.Settings.UserEmailer2;
                SettingsUser.UseHotKeys = App.Session.Settings.UseHotKeys;
                SaveSettingsUser();
            }
        }



        public BusinessUnitBO.BusinessUnit BusinessUnit { get; set; }
    }

}
