/*
 * Static helpers describing the machine and process the app runs on. They cover licence key
 * checking, a per-machine or per-terminal-session name, the volume serial of the Program Files
 * drive, operating-system details through WMI, a network reachability probe, process memory, and
 * adjustment of web addresses on the app's domain. The session ID is read once and cached in a
 * static field. Most helpers turn failures into a fallback value such as an empty string, -1, "0",
 * false or null instead of throwing.
 */
using WelraRix.App.Root;
using WelraRix.Base.Extensions;
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Management;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace WelraRix.App.Helpers
{
    static class EnvironmentHelper
    {
        [DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation")]
        static extern long GetVolumeInformation(string PathName, StringBuilder VolumeNameBuffer,
                                                 uint VolumeNameSize, ref uint VolumeSerialNumber,
                                                 ref uint MaximumComponentLength, ref uint FileSystemFlags,
                                                 StringBuilder FileSystemNameBuffer, uint FileSystemNameSize);

        /// <summary>
        /// A value of -1 means not yet read. The static constructor sets it, and SessionID replaces
        /// it on first access.
        /// </summary>
        static int _sessionID { get; set; }
        static EnvironmentHelper()
        {
            _sessionID = -1;
        }

        /// <summary>
        /// Returns true only when pErrMsg stays empty. An empty key fails at once. A key whose
        /// decrypted text appears inside the key itself is rejected as not encrypted. Otherwise the
        /// decrypted text must split on '.' into exactly three parts, and the first part must match
        /// pSvrCode ignoring case.
        /// </summary>
        public static bool KeyValid(string pKey, string pSvrCode, out string pErrMsg, out DateTime rValidUntil)
        {
            pErrMsg = "";
            rValidUntil = DateTime.MinValue;
            if (pKey.Length <= 0)
            {
                pErrMsg = string.Format("Licencing has not been activated for the server '{0}' on this machine.", pSvrCode);
            }
            else
            {
                var rDecrypt = StringEx.Decrypt(pKey);
                if (pKey.IndexOf(rDecrypt) >= 0)
                {
                    pErrMsg = "Invalid activation key - not encrypted";
                    return false;
                }
                else
                {
                    string[] rSplited = rDecrypt.Split('.');
                    if (rSplited.Length != 3)
                    {
                        pErrMsg = "Invalid activation key - incorrect number of elements: " + rSplited.Length;
                    }
                    else if (rSplited[0].ToLower() != pSvrCode.ToLower())
                    {
                        pErrMsg = "Invalid activation key - incorrect server code. Key code:" + rSplited[0] + "  Running on server:" + pSvrCode;
                    }
                }
                // The decrypted key is appended to the failure text. The not-encrypted case
                // returns earlier and skips this.
                if (pErrMsg.Length > 0)
                    pErrMsg = pErrMsg + "\n\nDecoded key: " + rDecrypt;
            }
            return (pErrMsg == "");
        }

        static string MachineName
        {
            get
            {
                return Environment.MachineName;
            }
        }

        static int SessionID
        {
            get
            {
                // Read lazily. A NullReferenceException from the process lookup caches 0, so later
                // calls do not retry.
                if (_sessionID < 0)
                {
                    try
                    {
                        _sessionID = Process.GetCurrentProcess().SessionId;
                    }
                    catch (System.NullReferenceException)
                    {
                        _sessionID = 0;
                    }
                }
                return _sessionID;
            }
        }

        public static bool IsTerminalServer
        {
            get { return System.Windows.Forms.SystemInformation.TerminalServerSession; }
        }
        public static string UniqueMachineName
        {
            get
            {
                string rUniqueName = "";
                if (IsTerminalServer)
                {
                    // ExpandEnvironmentVariables returns the token unchanged when CLIENTNAME is
                    // undefined, hence the comparison with the literal. The fallback joins session
                    // and machine, so session 2 on HOST gives "2_on_HOST".
                    rUniqueName = Environment.ExpandEnvironmentVariables("%CLIENTNAME%");
                    if (string.IsNullOrEmpty(rUniqueName) || rUniqueName._SameTim("%CLIENTNAME%", false))
                        rUniqueName = string.Format("{0}_on_{1}", SessionID, MachineName);
                }
                else
                {
                    rUniqueName = MachineName;
                }

                // Both branches pass through _Left with 50.
                return rUniqueName._Left(50);
            }
        }

        public static string DiskSerialNumber()
        {
            uint serialNum = 0;
            uint maxCompLen = 0;
            StringBuilder VolLabel = new StringBuilder(256);
            uint VolFlags = 0;
            StringBuilder FSName = new StringBuilder(256);

            // The first three characters of the Program Files path, such as C:\, name the volume
            // root. The call's result is not checked, so on failure the serial stays 0 and "0" is
            // returned.
            GetVolumeInformation(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles).Substring(0, 3), 
                                 VolLabel, (uint)VolLabel.Capacity, ref serialNum, ref maxCompLen, ref VolFlags, 
                                 FSName, (uint)FSName.Capacity);
            // The serial is written as uppercase hex without padding, so 255 gives "FF".
            return serialNum.ToString("X");
        }

        public static OperatingSystemInfo GetOperatingSystemInfo()
        {
            OperatingSystemInfo rInfo = new OperatingSystemInfo();

            // A failure in the host-name lookup or the WMI query leaves the remaining fields at
            // their defaults, and the object is still returned.
            try
            {
                rInfo.HostName = System.Net.Dns.GetHostName();

                System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem");
                // Only the first instance is used. If there is none, Sys is null, and the property
                // helpers catch the resulting exception and return "" or -1.
                ManagementObject Sys = searcher.Get().OfType<ManagementObject>().FirstOrDefault();

                rInfo.Version = GetManagementObjectProperty(Sys, "Caption").Trim();
                rInfo.PhysicalMemory = GetManagementObjectPropertyInt(Sys, "TotalVisibleMemorySize");
                rInfo.FreePhysicalMemory = GetManagementObjectPropertyInt(Sys, "FreePhysicalMemory");
            }
            catch
            {

            }
            return rInfo;
        }

        private static string GetManagementObjectProperty(ManagementObject mo, string propertyName)
        {
            try
            {
                return mo.GetPropertyValue(propertyName).ToString();
            }
            catch
            {
                return "";
            }
        }

        private static int GetManagementObjectPropertyInt(ManagementObject mo, string propertyName)
        {
            try
            {
                // Any failure, including a value that is missing or does not fit an int, gives -1.
                return int.Parse(mo.GetPropertyValue(propertyName).ToString());
            }
            catch
            {
                return -1;
            }
        }

        public static bool IsInternetAvailable()
        {

            try
            {
                // Any exception while opening the fixed address gives false. Both the client and
                // the stream are disposed.
                using (var client = new WebClient())
                using (client.OpenRead("http://www.google.com"))
                    return true;
            }
            catch
            {
                return false;
            }
        }

        public static int GetMemoryUsedByApp() 
        {
            var process = Process.GetCurrentProcess();
            // Paged memory in bytes is divided by 1,000,000 with integer truncation, so
            // 157,286,400 bytes gives 157.
            var managedMemory = process.PagedMemorySize64 / (1000 * 1000);

            return (int)managedMemory;
        }

        public static string ChangeUriToValidHttps(string uriName)
        {
            // Only change urls on our own domain.
            if (!uriName.Contains(App.Root.Constants.NxSDomain))
            {
                return uriName;
            }

            if (!Uri.TryCreate(uriName, UriKind.Absolute, out var uriResult))
            {
                uriName = $"https://{uriName}";
                if (Uri.TryCreate(uriName, UriKind.Absolute, out uriResult))
                {
                    return uriName;
                }

                return null;
            }

            try
            {
                if (uriResult.Scheme != Uri.UriSchemeHttp && uriResult.Scheme != Uri.UriSchemeHttps)
                {
                    return null;
                }

                return uriName;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
