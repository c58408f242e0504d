/*
 * Works out where the client's settings live and holds the app-wide paths, the server connection
 * list and a background timer. The constructor finds the master settings folder and reads its
 * ibis.ini once through a temporary IbisIni, only to learn the user-profile option. It then builds
 * the real Settings from the master file and, if that option asks for it, a user copy. The log,
 * cache and VB6 paths are all built from SettingsPath, so they throw until the constructor has set
 * it. Initialise must be called afterwards: it creates the folders, builds the AutoMapper
 * configuration and starts the timer that uploads errors, records usage and refreshes the cache.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using WelraRix.App.Helpers;
using WelraRix.App.Session;
using WelraRix.Base.Extensions;

namespace WelraRix.App.Root
{
    internal class App_Root
    {
        public App_Root()
        {
            Constants = new Constants();
            ResolveSettingsPathMaster();
            //step1, ibis.ini is always in the master location, need to get the userProfile setting from there, if exists
            //must use a temp ini to resolve the user profile setting 
            string iniFileMaster = System.IO.Path.Combine(SettingsPathMaster, "ibis.ini");

            // The temporary ini gets no user file and false, because the user folder is not known
            // until its UserProfile setting has been read.
            IbisIni ibisIniTemp = new IbisIni(iniFileMaster, "", false);
            //step 2, read the user profile setting and resolve path
            ResolveSettingsPathUser(ibisIniTemp.UserProfileIni);
            string iniFileUser = "";
            // With no user-profile copy, iniFileUser stays "" and Settings is built with false, so
            // only the master file is used.
            if (this.UseIniFileUser)
            { //read off the user copy
                iniFileUser = System.IO.Path.Combine(SettingsPathUser, "ibis.ini");
            }
            Settings = new IbisIni(iniFileMaster, iniFileUser, this.UseIniFileUser);
            // SettingsPath is the folder of whatever file Settings reports as its IniFileName, and
            // every GetSettingsPath property depends on it being set here.
            SettingsPath = System.IO.Path.GetDirectoryName(Settings.IniFileName)!;

        }

        public Constants Constants { get; private set; }

        public Boolean InDebugMode { get; private set; }

        public String ExePath
        {
            get
            {
                return System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath)!;
            }
        }

       


        /// <summary>
        /// True for both the local and roaming options and for any unlisted enum value; in that
        /// last case SettingsPathUser stays null.
        /// </summary>
        public Boolean UseIniFileUser { get; private set; }
        public String? SettingsPathMaster { get; private set; }
        public String? SettingsPathUser { get; private set; }
        public String? SettingsPath { get; private set; }
        public String ServerIoLogPath
        {
            get { return GetSettingsPath("ServerIO"); }
        }

        public String ExceptionLogPath
        {
            get { return GetSettingsPath("Logging"); }
        }

        /// <summary>
        /// A folder named after the current server code under SettingsPath. For example, with
        /// server code "ABC", VB6ExportPath becomes SettingsPath\ABC\Client\Export.
        /// </summary>
        private String VB6RootPath
        {
            get { return GetSettingsPath(App.CurrentIbisServerCode); }
        }
        private String VB6ClientRootPath
        {
            get { return System.IO.Path.Combine(VB6RootPath, "Client"); }
        }
        private String VB6ExportPath
        {
            get { return System.IO.Path.Combine(VB6ClientRootPath, "Export"); }
        }

        public Boolean PauseAppTimerChecks { get; set; }

        public string CachePath
        {
            get { return GetSettingsPath("Cache"); }
        }
        public IbisIni Settings { get; set; }

        /// <summary>
        /// Throws while SettingsPath is null or empty. Otherwise, for example, "C:\Ibis" with
        /// "Logging" gives "C:\Ibis\Logging".
        /// </summary>
        private String GetSettingsPath(String folderName)
        {
            if (String.IsNullOrEmpty(this.SettingsPath))
            {
                throw new Exception("SettingsPath not set");
            }
            else
            {
                return System.IO.Path.Combine(SettingsPath!, folderName);
            }
        }



        public DateTime LastErrorCheck { get; private set; }

        public DateTime LastDirectorUpload { get; private set; }

        public DateTime LastSyncCache { get; private set; }

        /// <summary>
        /// Each check in AppTimer_Tick runs only once its frequency has passed since its last run.
        /// The timer ticks every second normally and every minute while paused or after a
        /// connection error.
        /// </summary>
        private TimeSpan ErrorCheckFrequency = new TimeSpan(0, 0, 10); //every 10 second
        private TimeSpan DirectorUploadFrequency = new TimeSpan(0, 5, 0); //was 15 mins;
        private TimeSpan SyncCacheFrequency = new TimeSpan(0, 1, 0); //sync cache with database every minute
        private System.Windows.Forms.Timer? AppTimer;
        private TimeSpan AppTimerIntervalMs_Normal = new TimeSpan(0, 0, 1); //will succeed during intermittent connection failures, so doesn't have to be too infrequent
        private TimeSpan AppTimerIntervalMs_ConnectionProblem = new TimeSpan(0, 1, 0);

        /// <summary>
        /// The log and cache folders must exist before anything writes to them, and the maps must
        /// be built before any controller maps objects. The timer is created already enabled.
        /// </summary>
        public void Initialise()
        {
            CreateDirectoryIfMissing(ExceptionLogPath);
            CreateDirectoryIfMissing(ServerIoLogPath);
            CreateDirectoryIfMissing(CachePath);

            InitialiseAutoMapper();

            AppTimer = new System.Windows.Forms.Timer();
            AppTimer.Interval = (int)AppTimerIntervalMs_Normal.TotalMilliseconds;
            AppTimer.Enabled = true;
            AppTimer.Tick += AppTimer_Tick!;
        }

        public void CreateVB6Folders() //cloned from setup project
        {

            CreateDirectoryIfMissing(VB6ExportPath);

        }
        /// <summary>
        /// The Last* times start at DateTime.MinValue, so the first tick runs all three checks.
        /// While paused, each tick only slows the timer to one minute and does no work. The
        /// one-second interval is restored only by a tick that finishes without an exception.
        /// </summary>
        private void AppTimer_Tick(object sender, EventArgs e)
        {
            if (PauseAppTimerChecks)
            {
                AppTimer!.Enabled = false;
                AppTimer.Interval = (int)AppTimerIntervalMs_ConnectionProblem.TotalMilliseconds;
                AppTimer.Enabled = true;
                return;
            }
            try
            {
                if (LastErrorCheck + ErrorCheckFrequency < DateTime.Now)
                {
                    // The time is stored before the call. A failing upload therefore waits the
                    // full ten seconds before its next try instead of retrying on every tick.
                    LastErrorCheck = DateTime.Now;
                    App.Director.UploadErrors();
                }
                if (LastDirectorUpload + DirectorUploadFrequency < DateTime.Now)
                {
                    LastDirectorUpload = DateTime.Now;

                    App.Director.RecordCommunicationPerformance();
                    App.Director.RecordAppUsage();
                }
                // The cache is refreshed only once App.Forms is set.
                if (App.Forms != null && LastSyncCache + SyncCacheFrequency < DateTime.Now)
                {
                    LastSyncCache = DateTime.Now;
                    App.Cache.UpdateCache(false);
                }


                // Disabling and re-enabling applies the interval and restarts the countdown. This
                // puts the timer back to one second after a pause or a connection problem.
                AppTimer!.Enabled = false;
                AppTimer.Interval = (int)AppTimerIntervalMs_Normal.TotalMilliseconds;
                AppTimer.Enabled = true;

            }
            catch (Exception ex)
            {
                // Because the Last* times were stored before their calls, an exception skips the
                // remaining checks of this tick without making them run sooner on the next one.
                // Only connection-type errors slow the timer; any other error keeps the current
                // interval.
                ErrorHelper.WriteErrorToFile(ex);

                //NB. if UserLogin error comes from server persisting issue, cannot return control to login screen
                if ((ErrorHelper.IsConnectionTypeError(ex.GetBaseException().Message)))
                {
                    AppTimer!.Enabled = false;
                    AppTimer.Interval = (int)AppTimerIntervalMs_ConnectionProblem.TotalMilliseconds;
                    AppTimer.Enabled = true;
                }

            }

        }

        private void CreateDirectoryIfMissing(String path)
        {
            if (!System.IO.Directory.Exists(path)) { System.IO.Directory.CreateDirectory(path); }
        }

        public String SystemInfo
        {
            get { return App.CurrentIbisServerCode; }
        }

        public String NetworkDomain
        {
            get
            {
                // This literal is returned when the domain lookup throws.
                String networkDomain = "NetworkDomain";
                try
                {
                    networkDomain = System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties().DomainName;
                }
                catch
                {
                    //can fail sometimes with no network or bad DNS
                }
                return networkDomain;
            }
        }

        public String UniqueMachineName
        {
            get { return EnvironmentHelper.UniqueMachineName; }
        }

        public String UniqueMachineName2
        {
            get
            {
                // The machine and domain names are joined as "machine/domain" and passed through
                // _Left(50). In a terminal-server session the client name from %CLIENTNAME% is
                // appended after a further "/".
                string machineName = string.Format("{0}/{1}", Environment.MachineName, Environment.UserDomainName)._Left(50);
                if (System.Windows.Forms.SystemInformation.TerminalServerSession)
                    machineName += "/" + Environment.ExpandEnvironmentVariables("%CLIENTNAME%");
                return machineName;
            }
        }

        public String SessionInfo
        {
            get { return App.CurrentIbisServerCode + "ToDo: SessionInfo"; }
        }

        public void StartRemoteAssistant()
        {
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("https://get.teamviewer.com/YOUR_MODULE_ID") { UseShellExecute = true });
        }

        private void CopyServerIniToUserProfile()
        {
        }

        /// <summary>
        /// Rebuilt from disk on every get. The user folder's file names come first in the
        /// case-insensitive Union, so a name found in both folders keeps the user copy's spelling.
        /// Each remaining file becomes a ServerIni paired from the master and user folders.
        /// </summary>
        public List<ServerIni> ServerConnectionList
        {
            get
            {
                List<ServerIni> serverConnectionList = new();
                string[] iniUserFiles = Array.Empty<string>();
                string[] iniMasterFiles = new DirectoryInfo(App.Root.SettingsPathMaster!)
                    .GetFiles("*.ini")
                    .Select(o => o.Name)
                    .ToArray();

                if (App.Root.UseIniFileUser)
                {
                    iniUserFiles = new DirectoryInfo(App.Root.SettingsPathUser!)
                           .GetFiles("*.ini")
                           .Select(o => o.Name)
                           .ToArray();
                }

                // The names as the files are spelt (a case-sensitive file system finds no other spelling).
                string[] iniFiles = iniUserFiles.Union(iniMasterFiles, StringComparer.OrdinalIgnoreCase).ToArray();
                // Names are compared lowercased, so these four files are skipped whatever their
                // case.
                string[] ignoreFiles = new string[] { "ibis.ini".ToLower(), "eftpos.ini".ToLower(), "AutoUpdateCheck.ini".ToLower(), "Updater.ini".ToLower() };

                foreach (string file in iniFiles.Where(p => !ignoreFiles.Contains(p.ToLower())))
                {
                    //create filenames
                    string userIni, masterIni;
                    CreateIniFullNames(file, out masterIni, out userIni);

                    ServerIni ini = new ServerIni(masterIni, userIni, this.UseIniFileUser);
                    serverConnectionList.Add(ini);
                }
                return serverConnectionList;
            }


        }
        /// <summary>
        /// Throws when any listed connection's ServerCode matches SvrCode through _SameTim. The
        /// returned ServerIni, stamped LastUsed now, is not added to anything here;
        /// ServerConnectionList shows it only once its file exists in a settings folder.
        /// </summary>
        public ServerIni AddServerConnection(string SvrCode)
        {
            //throw exception if exists

            if (this.ServerConnectionList.Any(p => p.ServerCode._SameTim(SvrCode)))
            {
                throw new Exception("Server code already exists: " + SvrCode);
            }

            //create filenames
            string userIni, masterIni;
            CreateIniFullNames(SvrCode + ".ini", out masterIni, out userIni);
            return new ServerIni(masterIni, userIni, this.UseIniFileUser) { LastUsed = DateTime.Now };
        }

        /// <summary>
        /// FindFileInDirectoryTree looks for ibis.ini starting from the exe folder; when it is not
        /// found, the exe folder itself is the master folder.
        /// </summary>
        private void ResolveSettingsPathMaster()
        {
            string? masterPath = null;
            if (!WelraRix.Base.Extensions.FileEx.FindFileInDirectoryTree(ExePath, "ibis.ini", out masterPath))
            { masterPath = ExePath; }

            this.SettingsPathMaster = masterPath;
        }

        /// <summary>
        /// UseIniFileUser must be set before the constructor builds Settings and before
        /// CreateIniFullNames is called.
        /// </summary>
        private void ResolveSettingsPathUser(IbisIni.UserProfile userProfileSetting)
        {
            UseIniFileUser = (userProfileSetting != IbisIni.UserProfile.NoUserProfileIni);

            switch (userProfileSetting)
            {
                case IbisIni.UserProfile.NoUserProfileIni:
                    break;
                case IbisIni.UserProfile.LocalUserProfileIni:
                    this.SettingsPathUser = WelraRix.App.Helpers.PathHelper.UserDataFolder;//equivalent to %localappdata%
                    break;
                case IbisIni.UserProfile.RoamingUserProfileIni:
                    this.SettingsPathUser = WelraRix.App.Helpers.PathHelper.UserRoamingDataFolder;//equivalent to %appdata%
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Only the file name part of filePath is used. For example, "D:\old\ABC.ini" gives
        /// SettingsPathMaster\ABC.ini and SettingsPathUser\ABC.ini, or "" for the user path when
        /// there is no user copy.
        /// </summary>
        public void CreateIniFullNames(string filePath, out string masterPath, out string userPath)
        {
            string fileName = System.IO.Path.GetFileName(filePath);
            masterPath = System.IO.Path.Combine(this.SettingsPathMaster, fileName);
            userPath = this.UseIniFileUser ? System.IO.Path.Combine(this.SettingsPathUser!, fileName) : "";

        }
        internal void InitialiseAutoMapper()
        {
            // One configuration for all the maps: AutoMapper's static Initialize replaces any earlier one.
            // Each class with a static CreateObjectMappings(cfg) (the Customer, Search, POS and Scheduler controllers) adds its maps.
            AutoMapper.Mapper.Reset();
            // Only a public static CreateObjectMappings that takes exactly one
            // IMapperConfigurationExpression is found; a type without one is passed over. Every
            // type in the assembly is scanned on each call.
            AutoMapper.Mapper.Initialize(cfg =>
            {
                foreach (var type in typeof(App_Root).Assembly.GetTypes())
                {
                    var method = type.GetMethod("CreateObjectMappings", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static, null, new[] { typeof(AutoMapper.IMapperConfigurationExpression) }, null);
                    method?.Invoke(null, new object[] { cfg });
                }
            });
        }
    }

    /// <summary>
    /// Fixed product addresses, file names and the data-service version used by the update and
    /// connection code.
    /// </summary>
    public class Constants
    {
       

        public String NewsURL { get { return "https://www.vendor.example/startup/news.htm"; } }
        public String ReleaseNotesURL { get { return "https://www.vendor.example/startup/releasenotes.htm"; } }
        public String LicenseAgreementURL { get { return "https://www.vendor.example/startup/licenseagreement.htm"; } }

        //Part of update process
         public String UpdatesDirectory { get { return "Updater"; } }
         public String UpdaterExe { get { return "WelraRix.Updater.exe"; } }
         public String AppExe { get { return "WelraRix.App.exe"; } }

        //Part of DataService interface
        private int NxVersion { get { return 5; } }
        /// <summary>
        /// NxVersion 5 is formatted to two digits, giving "05", and IniSection_NxVersion becomes
        /// "WelraRix-05".
        /// </summary>
        public String NxVersionString { get { return $"{NxVersion:00}"; } } // NX5 is our current Data Service
        public String NxSDomain = ".vendor.example";

        public String DirectorURL { get { return "https://NxDirector.vendor.example"; } }
        public String NxConnectionURL { get { return "https://NxServer.vendor.example"; } }
        public String IniSection_NxVersion { get { return "WelraRix-" + NxVersionString; } }

        //UPDATE SITE URL
        //standard update website
        public String UpdatesURLHttps { get { return "https://setup.vendor.example/client/"; } }
        public String UpdatesURLHttp { get { return "http://setup.vendor.example/client/"; } }
        public String UpdatesURLHttpsNxS { get { return "https://setup.vendor.example/client/NxS"; } }
        public String UpdatesURLHttpNxS { get { return "http://setup.vendor.example/client/NxS"; } }

    }
}
