using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using WelraRix.App.Cache;
using WelraRix.App.Communication;
using WelraRix.App.Root;
using WelraRix.App.Session;
using WelraRix.App.Threading;

namespace WelraRix.App
{
    /// <summary>
    /// The client's parts for any code to reach: the settings root, the logged-on session with its
    /// local cache, the open screens, the server and Director connections and background work.
    /// </summary>
    public static class App
    {
        private static int _nxIdCounter;

        /// <summary>
        /// The master and user settings folders and ibis.ini; made by Program.Main first.
        /// </summary>
        internal static App_Root Root { get; set; }

        /// <summary>
        /// The session to one server, from CreateSession to DestroySession.
        /// </summary>
        public static App_Session Session { get; private set; }

        /// <summary>
        /// The local cache of the session's server data.
        /// </summary>
        internal static App_Cache Cache { get; private set; }

        /// <summary>
        /// The main window and the screens open in it, from CreateForms on.
        /// </summary>
        public static WelraRix.App.Forms.App_Forms Forms { get; private set; }

        public static App_Communication Communication { get; } = new App_Communication();

        public static App_Director Director { get; } = new App_Director();

        public static App_Threading Threading { get; } = new App_Threading();

        /// <summary>
        /// This program's version, "Major.Minor.Build.Revision".
        /// </summary>
        public static string Version
        {
            get { return WelraRix.App.App_API._Api_BASE.ApiVersion; }
        }

        public static string CurrentIbisServerCode
        {
            get { return Session?.IbisServerCode ?? ""; }
        }

        public static string CurrentUserCode
        {
            get { return Session?.UserSessionData?.UserCode ?? ""; }
        }

        /// <summary>
        /// Opens the session to the server of the code and its cache. False, with the reason, when
        /// it cannot be opened (e.g. the same server is already open on this machine).
        /// </summary>
        public static bool CreateSession(string ibisServerCode, App_Session.ConnectionMethodE connectionMethodE, out string errorResponse)
        {
            errorResponse = "";
            DestroySession();
            try
            {
                Session = new App_Session(ibisServerCode, $"WelraRix.App.{ibisServerCode}.{Environment.UserName}");
                Cache = new App_Cache(ibisServerCode);
                return true;
            }
            catch (Exception ex)
            {
                errorResponse = ex.GetBaseException().Message;
                DestroySession();
                return false;
            }
        }

        /// <summary>
        /// Closes the session and its cache; nothing happens without one.
        /// </summary>
        public static void DestroySession()
        {
            Forms = null;
            if (Cache != null)
            {
                Cache.Dispose();
                Cache = null;
            }
            if (Session != null)
            {
                Session.Dispose();
                Session = null;
            }
        }

        /// <summary>
        /// Ends the client: the session closed and the message loop left.
        /// </summary>
        public static void Shutdown()
        {
            DestroySession();
            Program.LogAppState("App - Shutdown");
            Application.Exit();
        }

        /// <summary>
        /// The main window is open: the screens are reached through it from now.
        /// </summary>
        public static void CreateForms(WelraRix.App.Forms.Shell.MainForm mainForm)
        {
            Forms = new WelraRix.App.Forms.App_Forms(mainForm);
        }

        /// <summary>
        /// The screen active in the main window, or null.
        /// </summary>
        public static Form ActiveMdiChild()
        {
            return Forms?.MdiParent?.ActiveMdiChild;
        }

        /// <summary>
        /// The text a server ini stores for the connection method; it starts with the method's
        /// number, e.g. "3 - Nx".
        /// </summary>
        public static string GetConnectionMethodDescription(App_Session.ConnectionMethodE connectionMethodE)
        {
            return $"{(int)connectionMethodE} - {connectionMethodE}";
        }

        /// <summary>
        /// A new NxID, unique across the server's machines: 10 base-36 characters of the time, the
        /// machine's ID from the logon and a counter, e.g. "0KZ3M9QX2A-0003-00A1" (20 characters).
        /// Before logon the machine is not known: then null with allowNull, else the machine name
        /// stands for it.
        /// </summary>
        public static string NewNxID(bool allowNull = false)
        {
            long machine;
            if (Session?.LogonDTO != null)
            {
                machine = Session.MachineID;
            }
            else if (allowNull)
            {
                return null;
            }
            else
            {
                machine = Environment.MachineName.GetHashCode() & 0x7FFFFFFF;
            }
            long time = (DateTime.UtcNow.Ticks - new DateTime(2000, 1, 1).Ticks) / TimeSpan.TicksPerMillisecond;
            int counter = Interlocked.Increment(ref _nxIdCounter);
            return $"{ToBase36(time, 10)}-{ToBase36(machine, 4)}-{ToBase36(counter, 4)}";
        }

        private static string ToBase36(long value, int length)
        {
            const string digits = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            var chars = new char[length];
            for (int i = length - 1; i >= 0; i--)
            {
                chars[i] = digits[(int)(value % 36)];
                value /= 36;
            }
            return new string(chars);
        }
    }
}
