/*
 * Provides per-user local, per-user roaming and all-users data folders for the application. Each
 * getter appends the entry assembly's CompanyName and ProductName from its version info to the
 * special folder, for example LocalApplicationData\Company\Product. The folder is created on every
 * access, so callers get an existing path; Directory.CreateDirectory does nothing when the folder
 * is already there.
 */
using WelraRix.Updater;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace WelraRix.App.Helpers
{
    public static class PathHelper
    {
        static string CreateDirectory(string folderBase)
        {
            // The version info is read again from the executable on every property access.
            FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location);
            return CheckDir(Path.Combine(Path.Combine(folderBase, fvi.CompanyName), fvi.ProductName));
        }

        public static string UserDataFolder
        {
            get 
            {
                return CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
            }
        }

        public static string UserRoamingDataFolder
        {
            get
            {
                return CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
            }
        }

        public static string AllUsersDataFolder
        {
            get
            {
                return CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
            }
        }

        static string CheckDir(string dir)
        {
            Directory.CreateDirectory(dir);
            return dir;
        }
    }   
}
