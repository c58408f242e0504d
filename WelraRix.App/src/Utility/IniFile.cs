using System;
using System.IO;
using WelraRix.Base.Classes;
using WelraRix.Base.Extensions;

namespace WelraRix.Utility
{
    /// <summary>
    /// An ini file kept in the master (program) folder, with an optional copy in the user's
    /// profile. With useIniFileUser the user copy is read and written, started from the master
    /// file the first time; otherwise the master file is.
    /// </summary>
    public class IniFile : SimpleIniFile
    {
        private readonly SimpleIniFile _master;

        public IniFile(String iniFileMaster, String iniFileUser, Boolean useIniFileUser)
        {
            _master = new SimpleIniFile() { IniFilePath = iniFileMaster };
            if (useIniFileUser && !String.IsNullOrEmpty(iniFileUser))
            {
                if (!File.Exists(iniFileUser) && File.Exists(iniFileMaster))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(iniFileUser));
                    File.Copy(iniFileMaster, iniFileUser);
                }
                IniFilePath = iniFileUser;
            }
            else
            {
                IniFilePath = iniFileMaster;
            }
        }

        /// <summary>
        /// The full name of the file read and written.
        /// </summary>
        public String IniFileName
        {
            get { return IniFilePath; }
        }

        public String GetValueFromMaster(String section, String key, String defaultValue)
        {
            return _master.GetValue(section, key, defaultValue);
        }

        public int GetValueAsIntFromMaster(String section, String key, int defaultValue)
        {
            return _master.GetValueAsInt(section, key, defaultValue);
        }

        /// <summary>
        /// Stores the value in the project's encrypted form (WelraRix.Base _Encrypt).
        /// </summary>
        public void SetEncrypted(String section, String key, String value)
        {
            SetValue(section, key, String.IsNullOrEmpty(value) ? "" : value._Encrypt());
        }

        /// <summary>
        /// Reads a value stored by SetEncrypted; an empty or missing value gives the default.
        /// </summary>
        public String GetDecrypted(String section, String key, String defaultValue)
        {
            String value = GetValue(section, key, "");
            return String.IsNullOrEmpty(value) ? defaultValue : value._Decrypt();
        }
    }
}
