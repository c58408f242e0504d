/*
 * Installs an update archive named on the command line into the parent of the updater's own
 * folder. Five seconds after startup the timer calls DeployUpdate. It reads the entry names on the
 * UI thread, then a BackgroundWorker checks for locked target files, clears the target folders,
 * extracts the archive while reporting progress, and updates the ini file. On success the app is
 * started and a second timer tick closes the updater; on failure Try again reruns the same path,
 * and closing asks for confirmation first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ionic.Zip;
using WelraRix.Installer.Helpers;
using WelraRix.Definitions.Constants;

namespace WelraRix.Updater
{
    public partial class UpdaterForm : Form
    {
        /// <summary>
        /// The updater's own folder, which is also where the zip file is looked for.
        /// </summary>
        private string _updatesDirectory = string.Empty; // where the files that we are attempting to copy over are
        private string _exeDirectory = string.Empty; // where WelraRix.exe is installed

        /// <summary>
        /// Entry names left out of the progress count and the extraction. Matching is exact and
        /// case-sensitive.
        /// </summary>
        private List<string> _fileExceptions = new List<string>() { "WelraRix.App.vshost.exe" };
        private string _appExeName = Constants.WelraRixAppExe;
        private string _zipFileName;

        /// <summary>
        /// Used only after a successful extraction, to find and then update the ini file.
        /// </summary>
        private WelraRix.Installer.Helpers.Installer _installHelper = new WelraRix.Installer.Helpers.Installer();

        /// <summary>
        /// Set after a worker run finishes, so that closing can warn about a half-finished install.
        /// </summary>
        private bool _failedUpdate;

        /// <summary>
        /// The window heights with the file list hidden and shown, which ToggleMore switches
        /// between.
        /// </summary>
        private int _closedHeight;
        private int _openHeight;

        /// <summary>
        /// Counts extracted entries to turn into a percentage.
        /// </summary>
        private int _progressStep;

        /// <summary>
        /// True only while the worker is extracting and updating the ini file; FormClosing refuses
        /// to close while it is set.
        /// </summary>
        private bool _cancelCloseEvent;

        /// <summary>
        /// The job the next timer tick will run.
        /// </summary>
        private Action _action;

        /// <summary>
        /// Set when an archive was named on the command line.
        /// </summary>
        private bool _autoClose;

        public UpdaterForm()
        {
            InitializeComponent();
            btnTryAgain.Enabled = false;
            _openHeight = Height;
            // Subtracts the list height plus a 10 pixel gap. With the designer's list height of
            // 238, closed height is open height minus 248.
            Height = _closedHeight = _openHeight - lstFiles.Height - 10; //Height of elements below Yellow represent border between elements
            TopMost = true;

            bwInstallArchive.DoWork += bwInstallArchive_DoWork;
            bwInstallArchive.ProgressChanged += bwInstallArchive_ProgressChanged;
            bwInstallArchive.RunWorkerCompleted += bwInstallArchive_RunWorkerCompleted;

            // Element 0 is the program path, so args[1] is the first real argument, the zip file
            // name.
            string[] args = Environment.GetCommandLineArgs();

            if (args.Length > 1)
            {
                _zipFileName = args[1];
                lblZipFileName.Text = args[1];
                lblZipFileName.Refresh();
                // Extraction waits five seconds on the timer, which gives the form time to show
                // first.
                SetTimerAction(Action.RunUpdate);
                _autoClose = true;
            }
            else
            {
                // Without an argument no timer is set and _zipFileName stays null, so DeployUpdate
                // returns at once, even if Try again is used.
                MessageBox.Show(this, "No update source was specified in command line", "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }

            _updatesDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            // The install folder is one level above the updater, for example Updates\.. resolved
            // by GetFullPath to the folder that holds the app.
            _exeDirectory = Path.Combine(_updatesDirectory, "..");
            _exeDirectory = Path.GetFullPath(_exeDirectory); // return the full path of WelraRix.exe path

            lstFiles.Items.Clear();
            lstFiles.Items.Add(Application.ExecutablePath);
            lstFiles.Items.Add("Source " + _updatesDirectory);
            lstFiles.Items.Add("Destination " + _exeDirectory);
            lstFiles.Items.Add("Zip file " + _zipFileName);
        }

        /// <summary>
        /// Does nothing when no archive was named, when a run is already in progress, or when the
        /// zip is missing from _updatesDirectory. The archive is read on the UI thread so the
        /// progress bar maximum is set before the worker starts.
        /// </summary>
        private void DeployUpdate()
        {
            if (_zipFileName == null)
            {
                return;
            }
            if (!bwInstallArchive.IsBusy)
            {
                lstFiles.Items.Clear();
                string zipFile = Path.Combine(_updatesDirectory, _zipFileName);
                if (File.Exists(zipFile))
                {
                    // If the archive cannot be read, a message is shown and the list is empty, so
                    // the worker still runs with nothing to check.
                    List<string> zipFilenames = FilesInZipArchive(zipFile, _fileExceptions);
                    SetProgressBar(zipFilenames.Count);
                    bwInstallArchive.RunWorkerAsync(zipFilenames);
                }
            }
        }

        private void btnTryAgain_Click(object sender, EventArgs e)
        {
            btnTryAgain.Enabled = false;
            DeployUpdate();
        }

        /// <summary>
        /// Runs on the UI thread. UserState is the zip library's event argument passed through
        /// ReportProgress, which gives the entry name and extraction folder.
        /// </summary>
        private void bwInstallArchive_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState != null)
            {
                ExtractProgressEventArgs args = (ExtractProgressEventArgs)e.UserState;
                lblZipFileName.Text = args.CurrentEntry.FileName;

                lstFiles.Items.Add("Extracting:" + Path.Combine(args.ExtractLocation, args.CurrentEntry.FileName));
            }

            progressBar1.PerformStep();
            progressBar1.Text = e.ProgressPercentage.ToString() + "%";
        }

        private void bwInstallArchive_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. The bool from DoUpdate becomes e.Result, which
            // RunWorkerCompleted reads.
            e.Result = DoUpdate((List<string>)e.Argument);
        }

        private void bwInstallArchive_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A false result covers locked files, failed deletions and extraction errors alike;
            // each one enables Try again and turns on the close warning.
            if ((bool)e.Result)
            {
                _failedUpdate = false;
                ShellToAppAndExit();
            }
            else
            {
                btnTryAgain.Enabled = true;
                _failedUpdate = true;
            }
        }

        /// <summary>
        /// Runs on the worker thread. It returns true when a target file is locked or when clearing
        /// a target folder fails. Files are cleared only after every entry has been checked and
        /// none was locked.
        /// </summary>
        private bool AreAnyFilesInUse(List<string> filesToCopy)
        {
            bool isInUse = false;

            //Get a list of directores the files we are going to copy are going into
            List<string> destDir = new List<string>();
            foreach (string filename in filesToCopy)
            {
                // Entries that would land outside the install folder are listed and skipped here
                // rather than counted as locked. ExtractZipArchive later throws for them, which
                // ends the run as a failure.
                if (!IsWithinDirectory(_exeDirectory, filename))
                {
                    lstFiles.Items.Add("Cannot Update - Entry outside install folder " + filename);
                    continue;
                }

                string destFullPath = Path.Combine(_exeDirectory, filename);
                FileInfo fi = new FileInfo(destFullPath);
                // Collects each distinct destination folder once, so each one is cleared only
                // once.
                if (!destDir.Contains(fi.DirectoryName))
                {
                    destDir.Add(fi.DirectoryName);
                }

                //If any file is in use we will assum that the rest are too
                if (File.Exists(destFullPath) && FileInUse(destFullPath))
                {
                    Invoke((MethodInvoker)delegate { lstFiles.Items.Add("Cannot Update - File In Use " + @destFullPath); });
                    isInUse = true;
                }
            }

            //Delete any existing files from the directories we are going into
            if (!isInUse)
            {
                //Some files, such as wordbuilder.dll, may still be used by a running database, so they are never deleted
                List<string> dontDelete = GetFileNamesNotToDelete();
                foreach (string dir in destDir)
                {
                    // Selects every file in the folder except those whose extension is exactly
                    // .ini or .log and those named in the keep list. The extension test is
                    // case-sensitive, so .INI does not match.
                    List<FileInfo> filesToDelete = GetFiles(dir, ".ini", ".log").Where(p => !dontDelete.Contains(p.Name.ToLower())).ToList();

                    foreach (FileInfo fi in filesToDelete)
                    {
                        if (!AttemptDeleteFile(fi.FullName))
                        {
                            isInUse = true;
                        }
                    }
                }
            }
            return isInUse;
        }

        /// <summary>
        /// Names are lower-case because they are compared with each file name after ToLower.
        /// </summary>
        private List<string> GetFileNamesNotToDelete()
        {
            //if you are going to hard code these, at least lower case them
            return new List<string>() { "wordbuilder.dll", "ibisxml.dll", "ibisxml8.dll", "ibisweb8.dll", Constants.FileName_StockLabelReport.ToLower() };
        }

        /// <summary>
        /// Returns the files whose extension is not in extensions. A missing folder yields an empty
        /// list instead of an exception.
        /// </summary>
        private List<FileInfo> GetFiles(string path, params string[] extensions)
        {
            if (Directory.Exists(path))
            {
                List<FileInfo> list = new List<FileInfo>();
                list.AddRange(new DirectoryInfo(path).GetFiles("*").Where(p => !extensions.Contains(p.Extension)).ToArray());
                return list;
            }
            return new List<FileInfo>();
        }

        /// <summary>
        /// A missing file counts as success. Any exception is listed through Invoke, because this
        /// runs on the worker thread, and is reported as false.
        /// </summary>
        private bool AttemptDeleteFile(string fileName)
        {
            try
            {
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                return true;
            }
            catch (Exception ex)
            {
                Invoke((MethodInvoker)delegate { lstFiles.Items.Add("Cannot Delete:" + fileName + " Error:" + ex.GetBaseException().ToString()); });
                return false;
            }
        }

        /// <summary>
        /// Runs on the worker thread. It returns true only when nothing was locked and extraction
        /// and both ini steps finished without an exception.
        /// </summary>
        private bool DoUpdate(List<string> filesToCopy)
        {
            bool ret = false;
            string zipFile = Path.Combine(_updatesDirectory, _zipFileName);

            if (AreAnyFilesInUse(filesToCopy) == false)
            {
                try
                {
                    // Set before extraction and cleared in finally, so the window can be closed
                    // again whether the update succeeded or threw.
                    _cancelCloseEvent = true;
                    ExtractZipArchive(zipFile, _exeDirectory, _fileExceptions);
                    _installHelper.FindIbisIniFile();
                    _installHelper.UpdateIniFile(_zipFileName);
                    ret = true;
                }
                catch (Exception ex)
                {
                    string msg = "An error has occurred and the version has NOT been updated correctly." + Environment.NewLine;
                    msg += "Please try again and if you keep getting this message contact your System Administrator." + Environment.NewLine + Environment.NewLine;
                    MessageBox.Show(this, msg + ex.GetBaseException().ToString(), "Unexpected Error",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);

                }
                finally
                {
                    _cancelCloseEvent = false;
                }
            }
            else
            {
                // The message box and ToggleMore touch controls, so they are marshalled to the UI
                // thread and the list of locked files becomes visible.
                Invoke((MethodInvoker)delegate
                {
                    MessageBox.Show(this, "One or more of the previous version of the files is in use, so the update cannot proceed ", "Cannot Update",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);

                    ToggleMore(true);
                });
            }
            return ret;
        }

        /// <summary>
        /// Checks every entry against destPath before anything is written, so one escaping entry
        /// stops the whole extraction with no files changed. Entries matching the exception list
        /// are then left out through the selection string. Folder structure is kept and existing
        /// files are overwritten.
        /// </summary>
        private void ExtractZipArchive(string zipFilename, string destPath, List<string> fileExceptions)
        {
            string selectionCriteria = GetSelectionCritieria(fileExceptions);

            ReadOptions options = new ReadOptions() { };
            using (ZipFile zip = ZipFile.Read(zipFilename, options))
            {
                foreach (ZipEntry entry in zip.Entries)
                {
                    if (!IsWithinDirectory(destPath, entry.FileName))
                    {
                        throw new InvalidDataException("Archive entry is outside the destination folder: " + entry.FileName);
                    }
                }

                // The handler is attached only for this extraction so that progress events come
                // from this archive only.
                zip.ExtractProgress += zip_ExtractProgress;
                zip.FlattenFoldersOnExtract = false;
                zip.ExtractSelectedEntries(selectionCriteria, null, destPath, ExtractExistingFileAction.OverwriteSilently);
                zip.ExtractProgress -= zip_ExtractProgress;
            }
        }

        /// <summary>
        /// Resolves both paths and compares the prefix without regard to case. The trailing
        /// separator stops a sibling folder from matching: with base C:\App, C:\AppOld\x.dll fails,
        /// and so does ..\x.dll, which resolves to C:\x.dll.
        /// </summary>
        private static bool IsWithinDirectory(string baseDirectory, string relativePath)
        {
            string basePath = Path.GetFullPath(baseDirectory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(Path.Combine(baseDirectory, relativePath));
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Builds a selection string for the zip library. For one name the result is "name !=
        /// WelraRix.App.vshost.exe"; for two names it is "name != a AND name != b"; a null or empty
        /// list gives null.
        /// </summary>
        private string GetSelectionCritieria(List<string> fileExceptions)
        {
            string criteria = null;
            if (fileExceptions != null)
            {
                if (fileExceptions.Count > 0)
                {
                    foreach (string fileException in fileExceptions)
                    {
                        if (criteria != null)
                        {
                            criteria += " AND ";
                        }
                        criteria += "name != " + fileException;
                    }
                }
            }
            return criteria;
        }

        /// <summary>
        /// Check to see if a file is in use
        /// </summary>
        private bool FileInUse(string filePath)
        {
            try
            {
                File.Open(filePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
                return false;
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// Retrieve a list of files contained in a zip archive
        /// </summary>
        private List<string> FilesInZipArchive(string zipFilename, List<string> fileExceptions)
        {
            List<string> filenames = new List<string>();

            try
            {
                ReadOptions options = new ReadOptions() { };
                using (ZipFile zip = ZipFile.Read(zipFilename, options))
                {
                    filenames = zip.EntryFileNames.ToList<string>();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "An error has occurred: " + ex.ToString(), "Unexpected Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }

            // remove exceptions 
            if (fileExceptions != null)
            {
                foreach (string fileException in fileExceptions)
                {
                    filenames.Remove(fileException);
                }
            }


            return filenames;
        }

        /// <summary>
        /// Raised on the worker thread before each entry is written. The percentage is the entry
        /// count times the rounded share of one entry: with Maximum 3 the share is 33.33, so the
        /// third entry reports (int)99.99, which is 99.
        /// </summary>
        private void zip_ExtractProgress(object sender, ExtractProgressEventArgs e)
        {
            if (e.EventType == ZipProgressEventType.Extracting_BeforeExtractEntry)
            {
                decimal steps = Math.Round(100 / (decimal)progressBar1.Maximum, 2);

                decimal percentage = (decimal)(++_progressStep) * steps;
                bwInstallArchive.ReportProgress((int)percentage, e);
            }
        }

        private void StepProgressBar()
        {
            progressBar1.PerformStep();
        }


        /// <summary>
        /// One step per entry, so PerformStep in the progress handler advances once per extracted
        /// entry.
        /// </summary>
        private void SetProgressBar(int entriesInZip)
        {
            progressBar1.Value = 0;
            progressBar1.Maximum = entriesInZip;
            progressBar1.Minimum = 0;
            progressBar1.Step = 1;
        }


        private void btnMore_Click(object sender, EventArgs e)
        {
            ToggleMore(!FormExpanded);
        }

        /// <summary>
        /// The list's visibility is the single record of whether the form is expanded.
        /// </summary>
        private bool FormExpanded
        {
            get
            {
                return lstFiles.Visible;
            }
        }

        private void ToggleMore(bool visible)
        {
            lstFiles.Visible = visible;
            if (lstFiles.Visible)
            {
                Height = _openHeight;
                btnMore.Text = "<< More";
            }
            else
            {
                Height = _closedHeight;
                btnMore.Text = "More >>";
            }
        }

        /// <summary>
        /// Refuses to close while extraction is running. After a failed run it asks first, with No
        /// as the default button. Otherwise the form closes normally.
        /// </summary>
        private void UpdaterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_cancelCloseEvent)
            {
                e.Cancel = _cancelCloseEvent;
            }
            else if (_failedUpdate)
            {
                string message = string.Format(
                    "WARNING : The update has failed.{0}If you close now, you will leave WelraRix in an unstable state.{0}Are you sure you want to close ?",
                    Environment.NewLine);

                if (MessageBox.Show(this, message, "Update Error",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
            else
            {
                e.Cancel = false;
            }
        }

        /// <summary>
        /// The working directory is set to the install folder before the app is started, so it
        /// starts from there. Shutdown is then scheduled for five seconds later. If the executable
        /// is missing, a message is shown and the updater stays open.
        /// </summary>
        private void ShellToAppAndExit()
        {
            string arguments = "";
            string exeName = Path.Combine(_exeDirectory, _appExeName);

            lstFiles.Items.Add(" ");
            lstFiles.Items.Add("Starting " + exeName);

            if (File.Exists(exeName))
            {
                Environment.CurrentDirectory = _exeDirectory;
                Process.Start(exeName, arguments);
                SetTimerAction(Action.Shutdown);
            }
            else
            {
                MessageBox.Show(this, "Unable to find WelraRix:" + exeName, "Unexpected Error",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each call resets the interval to five seconds and re-enables the timer; the tick
        /// disables it again before running the job.
        /// </summary>
        private void SetTimerAction(Action action)
        {
            tmrAction.Interval = 5000;
            tmrAction.Enabled = true;
            _action = action;
        }

        /// <summary>
        /// After RunUpdate with _autoClose, Shutdown is stored but the timer stays disabled. It
        /// runs only when SetTimerAction re-enables the timer, as ShellToAppAndExit does after a
        /// successful update. If the list is visible, the user is asked before exiting, with No as
        /// the default button.
        /// </summary>
        private void tmrAction_Tick(object sender, EventArgs e)
        {
            Action nextAction = Action.Nothing;
            tmrAction.Enabled = false;
            if (_action == Action.RunUpdate)
            {
                DeployUpdate();
                if (_autoClose)
                {
                    nextAction = Action.Shutdown;
                }
            }
            if (_action == Action.Shutdown)
            {
                if (FormExpanded)
                {
                    string message = "The update has finished." + Environment.NewLine + "Do you want to close the updater now ?";

                    if (MessageBox.Show(this, message, "Close Updater ?",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        Application.Exit();
                    }
                }
                else
                {
                    Application.Exit();
                }
            }


            _action = nextAction;
            if (_action == Action.Nothing)
            {
                tmrAction.Enabled = false;
            }
        }

        /// <summary>
        /// Hides the list on first show; the constructor has already set the closed height.
        /// </summary>
        private void UpdaterForm_Load(object sender, EventArgs e)
        {
            ToggleMore(false);
        }
    }
}
