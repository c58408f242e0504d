using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Ionic.Zip;
using WelraRix.Definitions.Constants;

namespace WelraRix.Installer.Helpers
{
    /// <summary>
    /// Fetches update zips from the update site (or folder) that ibis.ini's [Updater] section names,
    /// hands them to WelraRix.Updater.exe, and records the installed version in ibis.ini. The client's
    /// logon form uses it to list and start updates; the updater uses it to update ibis.ini.
    /// The zips are kept in the "Updates" folder below the running program, where the updater also
    /// runs from, so that it can replace the files of the folder above.
    /// </summary>
    public class Installer
    {
        private const string Section_Updater = "Updater";

        // The updater and what it needs to run from the Updates folder.
        private static readonly string[] _updaterFiles = { Constants.UpdaterAppExe, Constants.UpdaterAppExe + ".config", "DotNetZip.dll" };

        private string _iniFile;
        private readonly string _exeDirectory = AppDomain.CurrentDomain.BaseDirectory;

        public Installer()
        {
        }

        public Installer(string iniFile)
        {
            this._iniFile = iniFile;
        }

        private string UpdatesDirectory
        {
            get { return Path.Combine(this._exeDirectory, Constants.UpdatesDir); }
        }

        private bool UpdatesFromWeb
        {
            get { return this.GetIniBoolean("UpdatesFromWeb", true); }
        }

        private bool UpdatesFromPath
        {
            get { return this.GetIniBoolean("UpdatesFromPath", false); }
        }

        private string UpdateFilePath
        {
            get { return this.GetIniValue("UpdateFilePath", ""); }
        }

        #region Update list and download

        /// <summary>
        /// The update site's address from [Updater] UpdateWebUrl, always ending in a slash. Only the
        /// built-in addresses are swapped for their NxS (or plain) counterpart; the result is saved.
        /// </summary>
        public string ResolveDownloadURL(bool isNxConnection)
        {
            string updateWebURL = this.GetIniValue("UpdateWebUrl", Constants.UpdatesURLHttps);
            if (isNxConnection)
            {
                if (updateWebURL.ToLower() == Constants.UpdatesURLHttps.ToLower()) updateWebURL = Constants.UpdatesURLHttpsNxS;
                if (updateWebURL.ToLower() == Constants.UpdatesURLHttp.ToLower()) updateWebURL = Constants.UpdatesURLHttpNxS;
            }
            else
            {
                if (updateWebURL.ToLower() == Constants.UpdatesURLHttpsNxS.ToLower()) updateWebURL = Constants.UpdatesURLHttps;
                if (updateWebURL.ToLower() == Constants.UpdatesURLHttpNxS.ToLower()) updateWebURL = Constants.UpdatesURLHttp;
            }
            this.SetIniValue("UpdateWebUrl", updateWebURL);
            return updateWebURL.EndsWith("/") ? updateWebURL : updateWebURL + "/";
        }

        /// <summary>
        /// The update zips on offer, newest first: the *.zip files of UpdateFilePath when
        /// UpdatesFromPath is set, else the list the update site returns for its address (one file a
        /// line: name, size in bytes and "yyyy-MM-dd HH:mm:ss", tab separated). Names that carry no
        /// version are left out. When the site or folder cannot be reached the list is empty.
        /// </summary>
        public List<UpdaterFileInfo> GetUpdateFileList(bool isNxConnection)
        {
            List<UpdaterFileInfo> fileList = new List<UpdaterFileInfo>();
            try
            {
                if (this.UpdatesFromPath)
                {
                    foreach (FileInfo fi in new DirectoryInfo(this.UpdateFilePath).GetFiles("*.zip"))
                    {
                        this.AddFileInfo(fileList, fi.Name, fi.Length, fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss"), fi.FullName);
                    }
                }
                else if (this.UpdatesFromWeb)
                {
                    string url = this.ResolveDownloadURL(isNxConnection);
                    using (WebClient wc = new WebClient())
                    {
                        foreach (string line in wc.DownloadString(url).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            string[] parts = line.Split('\t');
                            long size;
                            long.TryParse(parts.Length > 1 ? parts[1] : "", out size);
                            this.AddFileInfo(fileList, parts[0], size, parts.Length > 2 ? parts[2] : "", url + Uri.EscapeDataString(parts[0]));
                        }
                    }
                }
            }
            catch (WebException)
            {
                fileList.Clear();
            }
            catch (IOException)
            {
                fileList.Clear();
            }
            return fileList.OrderByDescending(p => p.VersionNumber).ToList();
        }

        private void AddFileInfo(List<UpdaterFileInfo> fileList, string fileName, long size, string dateTimeString, string fileSource)
        {
            UpdaterFileInfo fileInfo = UpdaterFileInfo.FromFileName(fileName);
            if (fileInfo == null)
            {
                return;
            }
            fileInfo.Size = size;
            fileInfo.DateTimeString = dateTimeString;
            fileInfo.FileSource = fileSource;
            fileInfo.IsCopyLocal = File.Exists(Path.Combine(this.UpdatesDirectory, fileInfo.FileName));
            fileInfo.CurrentVersion = fileInfo.VersionString == this.GetIniValue("AppVersion", "");
            fileList.Add(fileInfo);
        }

        /// <summary>
        /// Copies the update zip from the update folder, or downloads it from the update site, into
        /// the Updates folder.
        /// </summary>
        public bool GetInstallFile(UpdaterFileInfo fileInfo, bool isNxConnection)
        {
            string localFile = Path.Combine(this.UpdatesDirectory, fileInfo.FileName);
            try
            {
                Directory.CreateDirectory(this.UpdatesDirectory);
                if (this.UpdatesFromPath)
                {
                    File.Copy(Path.Combine(this.UpdateFilePath, fileInfo.FileName), localFile, true);
                }
                else
                {
                    using (WebClient wc = new WebClient())
                    {
                        wc.DownloadFile(this.ResolveDownloadURL(isNxConnection) + Uri.EscapeDataString(fileInfo.FileName), localFile);
                    }
                }
                fileInfo.IsCopyLocal = true;
                return true;
            }
            catch (Exception ex)
            {
                ShowError("The update file " + fileInfo.FileName + " could not be fetched." + Environment.NewLine + ex.GetBaseException().Message);
                return false;
            }
        }

        #endregion

        #region Updater

        /// <summary>
        /// Puts the updater into the Updates folder beside the fetched zip: the zip's own copy of each
        /// updater file, else the installed one, because the running program holds the installed
        /// files and the updater must replace them.
        /// </summary>
        public bool ExtractUpdaterFiles(UpdaterFileInfo fileInfo)
        {
            try
            {
                using (ZipFile zip = ZipFile.Read(Path.Combine(this.UpdatesDirectory, fileInfo.FileName)))
                {
                    foreach (string name in _updaterFiles)
                    {
                        ZipEntry entry = zip[name];
                        if (entry != null)
                        {
                            entry.Extract(this.UpdatesDirectory, ExtractExistingFileAction.OverwriteSilently);
                        }
                        else if (File.Exists(Path.Combine(this._exeDirectory, name)))
                        {
                            File.Copy(Path.Combine(this._exeDirectory, name), Path.Combine(this.UpdatesDirectory, name), true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowError("The updater could not be taken from " + fileInfo.FileName + "." + Environment.NewLine + ex.GetBaseException().Message);
                return false;
            }

            if (!File.Exists(Path.Combine(this.UpdatesDirectory, Constants.UpdaterAppExe)))
            {
                ShowError("Neither " + fileInfo.FileName + " nor this installation holds " + Constants.UpdaterAppExe + ".");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Starts the updater from the Updates folder on the fetched zip. The caller then exits, so
        /// that the updater can replace its files.
        /// </summary>
        public bool ShellToUpdater(UpdaterFileInfo fileInfo)
        {
            try
            {
                ProcessStartInfo startInfo = new ProcessStartInfo(Path.Combine(this.UpdatesDirectory, Constants.UpdaterAppExe), "\"" + fileInfo.FileName + "\"")
                {
                    WorkingDirectory = this.UpdatesDirectory,
                    UseShellExecute = false
                };
                return Process.Start(startInfo) != null;
            }
            catch (Exception ex)
            {
                ShowError("The updater could not be started." + Environment.NewLine + ex.GetBaseException().Message);
                return false;
            }
        }

        #endregion

        #region ibis.ini

        /// <summary>
        /// Looks for ibis.ini in the program's folder and the folders above it, as the client does,
        /// and uses the first one found. Returns its path, or null when there is none.
        /// </summary>
        public string FindIbisIniFile()
        {
            for (DirectoryInfo dir = new DirectoryInfo(this._exeDirectory); dir != null; dir = dir.Parent)
            {
                string iniFile = Path.Combine(dir.FullName, Constants.FileName_IbisIni);
                if (File.Exists(iniFile))
                {
                    this._iniFile = iniFile;
                    break;
                }
            }
            return this._iniFile;
        }

        /// <summary>
        /// Records the version of the installed zip as [Updater] AppVersion and AppVersionMajor.
        /// </summary>
        public void UpdateIniFile(string zipFileName)
        {
            UpdaterFileInfo fileInfo = UpdaterFileInfo.FromFileName(zipFileName);
            if (fileInfo == null)
            {
                throw new InvalidDataException("The update file name holds no version (such as WelraRix_5.60.12_Major.zip): " + zipFileName);
            }
            if (this._iniFile == null)
            {
                throw new FileNotFoundException("No " + Constants.FileName_IbisIni + " was found in or above " + this._exeDirectory);
            }
            this.SetIniValue("AppVersion", fileInfo.VersionString);
            this.SetIniValue("AppVersionMajor", fileInfo.Major.ToString());
        }

        private bool GetIniBoolean(string key, bool defaultValue)
        {
            bool value;
            return bool.TryParse(this.GetIniValue(key, defaultValue.ToString()), out value) ? value : defaultValue;
        }

        private string GetIniValue(string key, string defaultValue)
        {
            if (this._iniFile == null || !File.Exists(this._iniFile))
            {
                return defaultValue;
            }

            bool inSection = false;
            foreach (string line in File.ReadAllLines(this._iniFile))
            {
                string text = line.Trim();
                int pos = text.IndexOf('=');
                if (text.StartsWith("["))
                {
                    inSection = text.Equals("[" + Section_Updater + "]", StringComparison.OrdinalIgnoreCase);
                }
                else if (inSection && pos > 0 && text.Substring(0, pos).Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
                {
                    return text.Substring(pos + 1).Trim();
                }
            }
            return defaultValue;
        }

        /// <summary>
        /// Writes key=value into the [Updater] section, replacing the key's line or adding one after
        /// the section's last entry (and the section, when the file has none). The other lines stay.
        /// </summary>
        private void SetIniValue(string key, string value)
        {
            if (this._iniFile == null)
            {
                return;
            }

            List<string> lines = File.Exists(this._iniFile) ? File.ReadAllLines(this._iniFile).ToList() : new List<string>();
            int insertAt = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string text = lines[i].Trim();
                int pos = text.IndexOf('=');
                if (text.StartsWith("["))
                {
                    inSection = text.Equals("[" + Section_Updater + "]", StringComparison.OrdinalIgnoreCase);
                    if (inSection)
                    {
                        insertAt = i + 1;
                    }
                }
                else if (inSection && pos > 0 && text.Substring(0, pos).Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
                {
                    lines[i] = key + "=" + value;
                    File.WriteAllLines(this._iniFile, lines);
                    return;
                }
                else if (inSection && text.Length > 0)
                {
                    insertAt = i + 1;
                }
            }

            if (insertAt < 0)
            {
                lines.Add("[" + Section_Updater + "]");
                insertAt = lines.Count;
            }
            lines.Insert(insertAt, key + "=" + value);
            File.WriteAllLines(this._iniFile, lines);
        }

        #endregion

        private static void ShowError(string message)
        {
            MessageBox.Show(message, "Update", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
