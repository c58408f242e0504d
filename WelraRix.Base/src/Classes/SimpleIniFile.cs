using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WelraRix.Base.Classes
{
    /// <summary>
    /// Reads and writes one INI file through the profile functions. IniFilePath must be
    /// set before use, e.g. by FindIniFile.
    /// </summary>
    public partial class SimpleIniFile
    {
        public SimpleIniFile()
        {
        }

        // INI Files: WritePrivateProfileString and GetPrivateProfileString are in
        // SimpleIniFile.Profile.cs. Reads use a 255-character buffer, so stored values longer
        // than 254 characters come back cut short.

        public virtual String IniFilePath { get; set; }

        public void SetValue(string pSection, string pKey, string pValue)
        {
            // Writes only when the stored text differs, so repeating the same value leaves the
            // file untouched.
            if (this.GetValue(pSection, pKey) != pValue)
            {
                WritePrivateProfileString(pSection, pKey, pValue, IniFilePath);
            }
        }

        public void SetValue(string pSection, string pKey, bool pValue)
        {
            // bool.ToString gives "True" or "False", which GetValueAsBoolean reads back through
            // the leading "t" or "f".
            string aValue = pValue.ToString();
            if (this.GetValue(pSection, pKey) != aValue)
            {
                WritePrivateProfileString(pSection, pKey, aValue, IniFilePath);
            }
        }

        public String GetValue(string pSection, string pKey)
        {
            return GetValue(pSection, pKey, "");
        }

        public bool TagExists(string pSection, string pKey)
        {
            StringBuilder lSB = new StringBuilder(255);
            // A nonzero count means a non-empty value; a key present with an empty value counts as
            // missing.
            return GetPrivateProfileString(pSection, pKey, "", lSB, 255, IniFilePath) != 0;
        }

        public String GetValue(String Section, String Key, String defaultValue)
        {
            StringBuilder temp = new StringBuilder(255);
            int i = GetPrivateProfileString(Section, Key, "", temp,
                                            255, IniFilePath);
            // Zero covers both a missing key and an empty value. A non-empty default is then
            // written into the file so it shows up there next time.
            if (i == 0)
            {
                if (defaultValue.Length > 0)
                {
                    SetValue(Section, Key, defaultValue);
                }
                return defaultValue;
            }
            else
            {
                return temp.ToString();
            }
        }

        public bool GetValueAsBoolean(string pSection, string pKey)
        {
            // Checking first stops the default path from writing "False" into the file for a
            // missing key.
            if (TagExists(pSection, pKey))
            {
                return GetValueAsBoolean(pSection, pKey, false);
            }
            return false;
        }

        public bool GetValueAsBoolean(String pSection, String pKey, bool defaultValue)
        {
            string lDefault = defaultValue.ToString();
            string lVal = GetValue(pSection, pKey, lDefault).ToLower();
            // Case-insensitive prefix test: "True", "yes" and "1" give true; anything else,
            // including "0", "no" and empty, gives false.
            return lVal.StartsWith("t") | lVal.StartsWith("y") | lVal.StartsWith("1");
        }

        public int GetValueAsInt(string pSection, string pKey)
        {
            // Checking first stops a "0" default from being written into the file.
            if (TagExists(pSection, pKey))
            {
                return GetValueAsInt(pSection, pKey, 0);
            }
            return 0;
        }

        public int GetValueAsInt(String pSection, String pKey, int defaultValue)
        {
            string lDefault = defaultValue.ToString();
            string lVal = GetValue(pSection, pKey, lDefault).ToLower();
            int retVal = 0;
            // Unparseable text yields 0, not the default; e.g. "abc" gives 0 even when the default
            // is 5.
            int.TryParse(lVal, out retVal);
            return retVal;
        }

        public DateTime? GetValueDateTime(string pSection, string pKey, DateTime? pDefaultValue)
        {
            string aDefaultValue = "";
            // The "s" format is yyyy-MM-ddTHH:mm:ss, which DateTime.Parse reads back.
            if (pDefaultValue.HasValue) aDefaultValue = string.Format("{0:s}", pDefaultValue);

            string lVal = GetValue(pSection, pKey, aDefaultValue).ToLower();
            // An empty stored value with no default gives null.
            if (string.IsNullOrEmpty(lVal)) return null;
            DateTime? retVal;
            try
            {
                retVal = DateTime.Parse(lVal);
            }
            catch
            {
                // Unparseable text falls back to the default.
                retVal = pDefaultValue;
            }
            return retVal;
        }

        public void SetDateTime(string pSection, string pKey, DateTime? pNewValue)
        {
            string aNewValue = "";
            // A null value is stored as an empty string, which GetValueDateTime reads back as null
            // when no default is given.
            if (pNewValue.HasValue) aNewValue = string.Format("{0:s}", pNewValue);
            SetValue(pSection, pKey, aNewValue);
        }

        public decimal GetValueAsDecimal(string pSection, string pKey)
        {
            // Checking first stops a "0" default from being written into the file.
            if (TagExists(pSection, pKey))
            {
                return GetValueAsDecimal(pSection, pKey, 0);
            }
            return 0M;
        }

        public decimal GetValueAsDecimal(String pSection, String pKey, int defaultValue)
        {
            string lDefault = defaultValue.ToString();
            string lVal = GetValue(pSection, pKey, lDefault).ToLower();
            decimal retVal = 0;
            // Parsing uses the current culture, and unparseable text yields 0 rather than the
            // default.
            decimal.TryParse(lVal, out retVal);
            return retVal;
        }

        /// <summary>
        /// Will check to see if the ini file containing config options can be found
        /// in the current application directory or any directory above it.
        /// </summary>
        /// <returns>True if found, false if not found</returns>
        public bool FindIniFile(string iniFileName)
        {
            // Will check to see if the iniFileName file containing config options can be found
            // in the current application directory or any directory above it
            string tmpDirectory = Path.GetDirectoryName(Application.ExecutablePath).ToLower();

            // First look in whatever directory the program is running in, then one directory
            // back, next time, etc.
            while (Directory.Exists(tmpDirectory))
            {
                // Try this path for the ini file
                string tmpIniPath = Path.Combine(tmpDirectory, iniFileName);

                // Check single ini file location
                if (File.Exists(tmpIniPath))
                {
                    // The first match going upward wins, so a file beside the executable hides
                    // copies in parent folders.
                    IniFilePath = tmpIniPath;
                    return true;
                }

                // Move up one directory level
                tmpDirectory = Path.GetDirectoryName(tmpDirectory);
            }

            // Reached after the drive root: GetDirectoryName of a root returns null, and
            // Directory.Exists(null) is false.
            return false;
        }

        /// <summary>
        /// Will try to find the ini file by checking in the current directory and the
        /// directories above it. If it can't find it it will create a new ini file in the
        /// current directory.
        /// </summary>
        /// <param name="iniFileName"></param>
        /// <returns>True if found or a new one was created. False if the new file could not
        /// be created.</returns>
        public bool CreateIniFileIfNotExists(string iniFileName, out string errMsg)
        {
            errMsg = "";
            if (!FindIniFile(iniFileName))
            {
                // If we can't find the ini file by checking the application directory and the
                // directories above it - just create one in the app directory
                string tmpDirectory = Path.GetDirectoryName(Application.ExecutablePath).ToLower();
                try
                {
                    // Dispose closes the handle at once, so the new empty file is not held open by
                    // this process.
                    File.Create(Path.Combine(tmpDirectory, iniFileName)).Dispose();
                    IniFilePath = Path.Combine(tmpDirectory, iniFileName);
                    return true;
                }
                catch (Exception ex)
                {
                    // Reports the innermost exception's message, e.g. when the application folder
                    // isn't writable.
                    errMsg = ex.GetBaseException().Message;
                    return false;
                }
            }
            else
            {
                return true;
            }
        }
    }
}
