/*
 * Runs the logon window. When it is shown it initialises the app root, points the two embedded
 * browsers at the news and release-note URLs, loads the server list and starts a background fetch
 * of update files that may offer a newer major release. Picking a server fills in the stored
 * credentials, or switches the window to single sign-on mode. Clicking Logon checks the input,
 * creates a session, validates the licence key, optionally gets a Microsoft identity logon GUID,
 * logs on, settles the business unit and then shows the main form modally. The update buttons and
 * the hidden Versions tab fetch the file list from the install helper. A chosen file goes through
 * CheckUpdateToFile and UpdateToFile, which exits the application once the updater has started.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using WelraRix.App.Communication;
using WelraRix.App.Exceptions;
using WelraRix.App.Forms;
using WelraRix.App.Helpers;
using WelraRix.App.Properties;
using WelraRix.App.Session;
using WelraRix.App.Session.Login;
using WelraRix.Base.Extensions;
using WelraRix.Installer;
using WelraRix.Installer.Helpers;
using WelraRix.Server.Database.BusinessObjects;
using WelraRix.Utility;
using Microsoft.Identity.Client;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelraRix.App.Forms.BusinessUnit;
using WelraRix.App.Threading;
using WelraRix.Components.Classes;
using WelraRix.Components.GUI;
using WelraRix.InternalAPI;
using static WelraRix.Server.Database.BusinessObjects.MicrosoftIdentityBO;

namespace WelraRix.App.Forms.Shell
{
    public partial class LogonForm : XtraForm
    {
        /// <summary>
        /// Holds the result of the background fetch started in LogonForm_Shown. Only the completion
        /// handler writes it; the update buttons fetch a fresh list instead of reading it.
        /// </summary>
        private List<UpdaterFileInfo> _updateFileList = null;
        /// <summary>
        /// Created in the constructor and used for every download-URL, file-list and install step
        /// in this form.
        /// </summary>
        private Installer.Helpers.Installer _installHelper = null;
        /// <summary>
        /// Replaced by a new instance on each logon attempt, after the connection-method check.
        /// </summary>
        private NxLogin appLogin = null;
        /// <summary>
        /// Lowest version allowed for a non-test update picked by hand; compared after conversion
        /// with UpdaterFileInfo.VersionStringToInt. The warning text in CheckUpdateToFile repeats
        /// this value, so both must change together.
        /// </summary>
        private const string Minimum_Version = "5.50.55";

        /// <summary>
        /// Passed to every file-list and install call. It defaults to true, and nothing in this
        /// class sets it.
        /// </summary>
        public bool IsNxConnection { get; set; } = true;

        # region Constructors

        /// <summary>
        /// After InitializeComponent, selecting lcgNews replaces the designer's choice of the
        /// release-notes page, so the window opens on News. btnHelp_Click is attached both to Click
        /// (in the designer) and to ArrowButtonClick here, so either part of the drop-down button
        /// opens the help menu.
        /// </summary>
        public LogonForm()
        {
            this.InitializeComponent();
            this.tabGroupLogon.SelectedTabPage = this.lcgNews;
            this.tabGroupLogon.SelectedTabPageIndex = 0;
            this.Icon = WelraRix.App.Properties.Resources.ibissquare32bit;
            this.FormClosing += this.LogonForm_FormClosing;
            this.FormClosed += this.LogonForm_FormClosed;
            this.dlbServers.SelectedIndexChanged += this.dlbServers_SelectedIndexChanged;
            this.btnHelp.ArrowButtonClick += this.btnHelp_Click;
            this.tabGroupLogon.SelectedPageChanged += this.tabGroupLogon_SelectedPageChanged;
            this.btnEditServers.MouseUp += btnEditServers_MouseUp;
            // The install helper needs the ini file name when it is built, so App.Root.Settings
            // must be readable before this form is created.
            this._installHelper = new Installer.Helpers.Installer(App.Root.Settings.IniFileName);
            this.Load += LogonForm_Load;
        }

        # endregion

        /// <summary>
        /// Sets up Program.PublicClientApp, which LogoutMicrosoftIdentity and the sign-on methods
        /// read. ShowMicrosoftLogin calls it again before each sign-in.
        /// </summary>
        private void LogonForm_Load(object sender, EventArgs e)
        {
            Program.InitializeMicrosoftIdentity();
        }

        # region Form Events
        
        /// <summary>
        /// A left click on the same button goes to btnEditServers_Click. A right click asks for a
        /// password, and on OK reveals the Versions tab that LogonForm_Shown hides.
        /// </summary>
        private void btnEditServers_MouseUp(object sender, MouseEventArgs e)
        {
            ///Hidden right click to enable versioning panel
            ///A hack because we need to prevent unauthorised users from seeing the versioning,
            ///but also not make it into too much of an issue when we are working.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                using (popPassword PwdForm = new popPassword(false))
                {
                    PwdForm.ShowAsDialogue("!^!%", "Password required for versions tab", false, "A password is required to show the versions.Please enter to continue", this);
                    if (PwdForm.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        lcgVersions.Visibility = LayoutVisibility.Always;
                    }
                }
            }
        }

        /// <summary>
        /// Closing the logon window shuts the whole application down. This also happens when
        /// ShowMainForm closes it because the main form ended in exit mode.
        /// </summary>
        private void LogonForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            App.Shutdown();
        }

        /// <summary>
        /// Also fires when RefreshServerList rebinds or reselects the list, so the fields always
        /// follow the current entry. With no entry, the name and password are cleared and
        /// remember-me is unchecked.
        /// </summary>
        private void dlbServers_SelectedIndexChanged(object sender, EventArgs e)
        {
            var conData = (ServerIni) this.dlbServers.SelectedItem;
            if (conData == null)
            {
                this.txtLogonName.Text = null;
                this.txtPassword.Text = null;
                this.chkRememberMe.Checked = false;
            }
            else
            {
                this.txtLogonName.Text = conData.DefaultLogonName;
                this.txtPassword.Text = conData.DefaultPassword;
                this.chkRememberMe.Checked = conData.RememberMe;
                // For single sign-on the password box is disabled and gets the text "SSO". That
                // lets DoLogonAsync pass its empty-password check, while the name, password and
                // remember-me items are hidden.
                this.txtPassword.Enabled = !conData.UseMicrosoftIdentity;
                if (conData.UseMicrosoftIdentity)
                {
                    this.txtPassword.Text = "SSO";
                    this.LayoutLogonName.Visibility = LayoutVisibility.Never;
                    this.LayoutPassword.Visibility = LayoutVisibility.Never;
                    this.LayoutRememberMe.Visibility = LayoutVisibility.Never;
                }
                else
                {
                    this.LayoutLogonName.Visibility = LayoutVisibility.Always;
                    this.LayoutPassword.Visibility = LayoutVisibility.Always;
                    this.LayoutRememberMe.Visibility = LayoutVisibility.Always;
                }
            }

            // The caption shows the selected server's resolved URL, so it is rebuilt after every
            // change.
            SetCaption();
        }


        /// <summary>
        /// App.Root.Initialise must run first, because the URLs below come from App.Root.Constants
        /// and SetServerCode reads App.Root's server list. The update check runs
        /// AsyncTask_GetUpdateFileList as background work, with
        /// AsyncTask_GetUpdateFileListCompleted as its follow-up.
        /// </summary>
        private void LogonForm_Shown(object sender, EventArgs e)
        {
            /// Validate host connection initialization
            App.Root.Initialise();
            this.WebViewNew.Source = new System.Uri(App.Root.Constants.NewsURL);
            this.WebViewReleaseNotes.Source = new System.Uri(App.Root.Constants.ReleaseNotesURL);
            lcgVersions.Visibility = LayoutVisibility.Never;
            this.SetCaption();

            App.Director.RegisterLicence();
            this.SetServerCode();
            App.Threading.DoAsyncTask(null, AsyncTask_GetUpdateFileList, AsyncTask_GetUpdateFileListCompleted);
        }

        /// <summary>
        /// GetCommandLineArgs puts the executable at index 0, so a server code is taken only when
        /// exactly one argument follows it. For example, "app.exe ABC" makes ABC the default server
        /// code. With no arguments, or with two or more, the saved default stays.
        /// </summary>
        private void SetServerCode()
        {
            string serverCode = "";
            string[] commandLineArgs = Environment.GetCommandLineArgs();
            int argCount = commandLineArgs.Length;
            if (argCount == 2)
            {
                serverCode = commandLineArgs[1];
            }

            if (serverCode._NullOrEmpty())
            {

                this.RefreshServerList();
            }
            else
            {
                App.Root.Settings.DefaultServerCode = serverCode;
                this.RefreshServerList();
            }
        }

        /// <summary>
        /// Binds the full connection list, then selects the entry whose ServerCode matches the
        /// default server code by the Same extension. FirstOrDefault gives null when no code
        /// matches.
        /// </summary>
        private void RefreshServerList()
        {
            var serverConnectionList = App.Root.ServerConnectionList;
            this.dlbServers.DataSource = serverConnectionList;
            this.dlbServers.SelectedItem = serverConnectionList.Where(p => p.ServerCode.Same(App.Root.Settings.DefaultServerCode)).FirstOrDefault();
            this.ResolveDownloadURL();
        }

        /// <summary>
        /// The caption holds the machine name, the settings app version, the App.Version in
        /// brackets, and the resolved URL of the selected server, or nothing when no server is
        /// selected.
        /// </summary>
        private void SetCaption()
        {
            string connectionURL = "";
            var conData = (ServerIni)this.dlbServers.SelectedItem;
            if (conData != null)
            {
                connectionURL = conData.NxConnectionURLResolved;
            }
            this.Text = string.Format("Login from {0}             {1} ({2})              {3}", 
                EnvironmentHelper.UniqueMachineName, App.Root.Settings.AppVersion, App.Version, connectionURL);
        }

        /// <summary>
        /// The form stays disabled for the whole attempt. Any exception comes back out as an
        /// NxLogonException carrying only the base exception's message. ShowMainForm shows the main
        /// form modally before its first await, so this finally block, which destroys the session,
        /// normally runs only after the main form has closed.
        /// </summary>
        private async void btnLogon_Click(object sender, EventArgs e)
        {
            try
            {
                this.Enabled = false;
                HourGlass.Enabled = false;
                await this.DoLogonAsync();
            }
            catch (Exception ex)
            {
                throw new NxLogonException(ex.GetBaseException().Message);
            }
            finally
            {
                // Ensure form is properly re-enabled once the logon attempt has finished. 
                App.DestroySession();
                HourGlass.Enabled = false;
                this.Enabled = true;
            }
        }
        
        /// <summary>
        /// Asks the install helper for the download URL with true. DoLogonAsync records the
        /// returned value with the logon attempt and with a successful logon.
        /// </summary>
        private string ResolveDownloadURL()
        {
            return this._installHelper.ResolveDownloadURL(true);
        }

        /// <summary>
        /// The checks run in a fixed order, and each one ends the attempt with a dialog: a password
        /// present, a server selected, no URL recommendation still being fetched, and a session
        /// created. Only then are the attempt recorded, the connection method checked and the
        /// licence validated. A valid licence leads to the actual logon, business-unit selection
        /// and the main form. The method returns false on every path.
        /// </summary>
        private async Task<bool> DoLogonAsync()
        {
            bool result = false;
            if (this.txtPassword.Text._NullOrEmpty())
            {
                WelraRix.Components.Classes.NxDialogExtra.Exclamation(this, "Password not supplied", "Logon");
                return result;
            }
            if (this.dlbServers.SelectedItem == null)
            {
                WelraRix.Components.Classes.NxDialogExtra.Info(this, "Please select a server to connect to in the drop list box.", "No Connection Selected");
                this.dlbServers.Focus();
                return result;
            }

            if (App.Director.GettingURLRecommendation)
            {
                WelraRix.Components.Classes.NxDialogExtra.Warning(this, $"Checking server url recommendation for this version.{Environment.NewLine}Please wait a moment then try again.", "Please wait");
                return result;
            }

            ServerIni selectedConnection = (ServerIni)this.dlbServers.SelectedItem;
            string errorResponse;
            // CreateSession reports its failure text through errorResponse, and that text is shown
            // in the dialog.
            if (!App.CreateSession(selectedConnection.ServerCode, selectedConnection.ConnectionMethodE, out errorResponse))
            {
                WelraRix.Components.Classes.NxDialogExtra.Critical(this, "Session could not be established \r\n\r\n" + errorResponse, "Session could not be established");
                return result;
            }
            string downloadURL = ResolveDownloadURL();
            App.Root.Settings.DefaultServerCode = selectedConnection.ServerCode;
            // The attempt is recorded before the connection-method and licence checks, so attempts
            // that fail there are recorded too.
            App.Director.RecordLogonAttempt(selectedConnection.ServerCode, this.txtLogonName.Text, downloadURL);
            
            // Validate connection type
            if (selectedConnection.ConnectionMethodE == App_Session.ConnectionMethodE.Unknown)
            {
                // This exception reaches btnLogon_Click, which rethrows it as an NxLogonException.
                throw new Exception("Connection method unknown - ConnectionMethodE.Unknown");
            }

            this.appLogin = new NxLogin();

            App.Root.Settings.DefaultServerCode = selectedConnection.ServerCode;
            
            var serverCode = selectedConnection.ServerCode;
            var key = selectedConnection.ClientAppKey;
            var errorMessage = "";
            var dt = DateTime.Now;
            // The key, date and error message are passed by reference. Only errorMessage is read
            // afterwards, for the dialog.
            if (this.appLogin.ValidateLicence(serverCode, ref key, ref dt, ref errorMessage) == false)
            {
                WelraRix.Components.Classes.NxDialogExtra.Critical(this, $"The activation key for welraRix has failed with the following message: \n\n{errorMessage}", "Invalid key");
                // After a failed key the licensing form opens for this connection, and the logon
                // does not continue. The user has to press Logon again.
                LicencingForm frm = new LicencingForm(selectedConnection);
                frm.ShowDialog();
                frm.Dispose();
            }
            else
            {
                WelraRix.Utility.HourGlass.Enabled = true;
                // The box text is passed through _Decrypt, and that result, not the raw text, is
                // what Logon receives.
                var logonPassword = this.txtPassword.Text._Decrypt();
                
                // A logon name is required only for password logons; for single sign-on,
                // LoginUsingMicrosoftIdentity fills the name box itself.
                if ((this.txtLogonName.Text.Trim() == "" && !selectedConnection.UseMicrosoftIdentity))
                {
                    WelraRix.Components.Classes.NxDialogExtra.Exclamation(this, "You have not entered a Logon name.", "No Logon Name");
                    return result;
                }


                // Empty for password logons. For single sign-on it is the logon GUID, or null if
                // any sign-in step failed; either way it is passed to Logon.
                string MicrosoftIdentityAccessToken = "";
                if (selectedConnection.UseMicrosoftIdentity)
                {
                    MicrosoftIdentityAccessToken = await LoginUsingMicrosoftIdentity(selectedConnection);
                }

                // Primary connectionless session logon and related events that need to execute
                this.appLogin.Logon(this, selectedConnection, this.txtLogonName.Text, logonPassword, MicrosoftIdentityAccessToken, UseMicrosoftIdentity: selectedConnection.UseMicrosoftIdentity);

                // System Validation / Initialization nits and procedures
                this.appLogin.SystemInitialize(this, selectedConnection, this.chkLogIni.Checked);

                // The hourglass is turned off before SelectBusinessUnit because that step may open
                // a selection dialog.
                WelraRix.Utility.HourGlass.Enabled = false;
                
                // Get BusinessUnit
                await SelectBusinessUnit();

                WelraRix.Utility.HourGlass.Enabled = true;

                // Success is judged only by the session data being present. Remember-me stores the
                // name and password-box text when checked, and blanks them otherwise.
                if (App.Session.UserSessionData != null)
                {
                    this.Visible = false;
                    selectedConnection.RememberMe = this.chkRememberMe.Checked;
                    selectedConnection.DefaultLogonName = (this.chkRememberMe.Checked ? this.txtLogonName.Text : "");
                    selectedConnection.DefaultPassword = (this.chkRememberMe.Checked ? this.txtPassword.Text : "");
                    App.Director.RecordLogonSuccess(downloadURL);
                    var logonMessage = App.Session.UserSessionData.LogonMessage;
                    // A non-empty message from the server is shown before the main form opens.
                    if (!logonMessage._NullOrEmpty())
                    {
                        WelraRix.Utility.HourGlass.Enabled = false;
                        WelraRix.Components.Classes.NxDialogExtra.Exclamation(this, logonMessage, "Server Message");
                    }
                    this.ShowMainForm(selectedConnection);
                }
                else
                {
                    WelraRix.Utility.HourGlass.Enabled = false;
                    // On failure, the legacy controller's logon result is shown if it has text.
                    // The session is then destroyed so the next attempt starts fresh.
                    if (!App.Session.LegacyFormsController.LogonResult.Empty())
                    {
                        WelraRix.Components.Classes.NxDialogExtra.Exclamation(this, $"The logon has failed with the following message:{Environment.NewLine}{App.Session.LegacyFormsController.LogonResult}", "Logon Failed");
                    }
                    this.BringToFront();
                    App.DestroySession();
                }
            }

            return result;
        }

        /// <summary>
        /// Shows the main form modally, records the logoff when it closes, then acts on its
        /// ApplicationMode. Exiting closes this window, and FormClosed then shuts the application
        /// down. LoggingOff shows this window again for another logon. Any other mode throws an
        /// ArgumentException.
        /// </summary>
        private async void ShowMainForm(ServerIni conData)
        {
            AppMode enAppMode = AppMode.Running;
            using (MainForm frm = new MainForm())
            {
                App.CreateForms(frm);
                frm.ShowDialog();

                App.Director.RecordLogoff();

                enAppMode = frm.ApplicationMode;
            }

            if (enAppMode == AppMode.Exiting)
            {
                this.Close();
                this.Dispose();

                return;
            }

            if (enAppMode != AppMode.LoggingOff)
            {
                throw new ArgumentException("Invalid AppMode enum passed");
            }
            else if (enAppMode == AppMode.LoggingOff)
            {
                this.Enabled = true;
                this.Visible = true;
                ///Only reset text field if login field is not supposed to be remembered
                ///Scenario, since dropdown is still there, the name shown was from the previous logged in 
                ///In reality the field should be blank on a new login, UNLESS remembered name.
                if (!chkRememberMe.Checked)
                {
                    this.txtLogonName.Text = null;
                    this.txtPassword.Text = null;
                }

                // For single sign-on, every cached Microsoft account is removed and both boxes get
                // the "SSO" text again. The name box is hidden in that mode.
                if (conData.UseMicrosoftIdentity)
                {
                    await LogoutMicrosoftIdentity();
                    this.txtLogonName.Text = "SSO";
                    this.txtPassword.Text = "SSO";
                }
            }
        }
        
        # endregion

        #region Windows startup and state form events

        /// <summary>
        /// The selected code is saved as the default before the editor opens, so RefreshServerList
        /// can reselect it afterwards. The list is rebuilt however the dialog is closed.
        /// </summary>
        private void btnEditServers_Click(object sender, EventArgs e)
        {
            var conData = (ServerIni) this.dlbServers.SelectedItem;
            if (conData != null)
            {
                App.Root.Settings.DefaultServerCode = conData.ServerCode;
            }
            using (ServerConnectionForm frm = new ServerConnectionForm())
            {
                frm.ShowDialog(this);
            }
            this.RefreshServerList();
        }
        # endregion

        /// <summary>
        /// Starts remote assistance through App.Root, in the same way as the Help menu item.
        /// </summary>
        private void btnRemoteAssistance_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            App.Root.StartRemoteAssistant();
        }

        private void LogonForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }



        #region Help Button ######################################################################

        /// <summary>
        /// Builds a new one-item context menu on each click and shows it at the bottom-left corner
        /// of the Help button.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            MenuItem mItem = new MenuItem("Remote assistance", this.RemoteAssistance_Click);
            ContextMenu oContext = new ContextMenu();
            oContext.MenuItems.Add(mItem);
            oContext.Show(this.btnHelp, new System.Drawing.Point(0, this.btnHelp.Height));
        }

        private void RemoteAssistance_Click(object sender, EventArgs e)
        {
            App.Root.StartRemoteAssistant();
        }
        #endregion

        #region New Update System ##################################################################

        /// <summary>
        /// Only a click on a FileName cell starts an install. After a yes/no confirmation the file
        /// goes straight to UpdateToFile, without the minimum-version and version-difference checks
        /// in CheckUpdateToFile.
        /// </summary>
        private void grdVersions_MouseDown(object sender, MouseEventArgs e)
        {
            GridView view = (GridView)this.grdVersions.MainView;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
            if (hitInfo.Column != null)
            {
                if (hitInfo.Column.FieldName._Same("FileName", true))
                {
                    UpdaterFileInfo fileInfo = (UpdaterFileInfo)view.GetRow(hitInfo.RowHandle);
                    if (fileInfo != null)
                    {
                        if (NxDialogExtra.YesNo(this, "Update to version: " + fileInfo.FileName, "Update program", true) == DialogResult.Yes)
                        {
                            this.UpdateToFile(fileInfo, this.IsNxConnection);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Download, extraction and starting the updater each run only if the step before them
        /// returned true. A false at any step ends silently, and the application exits only after
        /// the updater has started.
        /// </summary>
        private void UpdateToFile(UpdaterFileInfo fileInfo, bool isNxConnection)
        {
            if (this._installHelper.GetInstallFile(fileInfo, isNxConnection))
            {
                if (this._installHelper.ExtractUpdaterFiles(fileInfo))
                {
                    if (this._installHelper.ShellToUpdater(fileInfo))
                    {
                        Application.Exit();
                    }
                }
            }
        }

        /// <summary>
        /// The list is fetched again each time the Versions tab is selected and bound to the grid,
        /// which groups the rows by Major.
        /// </summary>
        private void tabGroupLogon_SelectedPageChanged(object sender, LayoutTabPageChangedEventArgs e)
        {
            if (e.Page == this.lcgVersions)
            {
                this.ResolveDownloadURL();
                this.bsUpdaterFileInfo.DataSource = this.UpdateFileList(isNxConnection: this.IsNxConnection);
            }
        }

        /// <summary>
        /// Picks the Major file with the highest VersionNumber: LastOrDefault after an ascending
        /// sort. When there is none, the null goes to CheckUpdateToFile, which reports that no
        /// Major updates were found.
        /// </summary>
        private void btnMainRelease_Click(object sender, EventArgs e)
        {
            this.ResolveDownloadURL();
            List<UpdaterFileInfo> fileList = new List<UpdaterFileInfo>();

            try
            {
                // The fetch runs on this thread, so a wait cursor is shown. The finally block
                // restores the cursor even if the fetch throws.
                Cursor.Current = Cursors.WaitCursor;
                fileList = this.UpdateFileList(isNxConnection: this.IsNxConnection);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            var fileInfo = fileList.Where(p => p.UpdaterFileType == UpdaterFileType.Major).OrderBy(p => p.VersionNumber).LastOrDefault();
            this.CheckUpdateToFile(fileInfo, UpdaterFileType.Major, false);
        }

        private void btnHotFix_Click(object sender, EventArgs e)
        {
            this.ResolveDownloadURL();

            List<UpdaterFileInfo> fileList = new List<UpdaterFileInfo>();
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                fileList = this.UpdateFileList(isNxConnection: this.IsNxConnection);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }


            if (fileList.Count == 0)
            {
                WelraRix.Components.Classes.NxDialogExtra.Exclamation(this, "Could not find any update files, please check server settings and/or internet connectivity", "No Updates Found");
                return;
            }

            // Hotfixes whose Major is below the running major version are left out. For example,
            // with a running major of 5, Major 4 files are skipped while Major 5 and 6 are kept;
            // the highest VersionNumber among those is chosen.
            var fileInfo = fileList.Where(p => p.UpdaterFileType == UpdaterFileType.Hotfix && !(p.Major < App.Root.Settings.AppVersionMajor)).OrderBy(p => p.VersionNumber).LastOrDefault();
            this.CheckUpdateToFile(fileInfo, UpdaterFileType.Hotfix, false);
        }

        /// <summary>
        /// Cancelling, or entering only whitespace, ends without a message. The trimmed key must
        /// equal a file's UnlockCode exactly, and UpdateFileList builds that code by encrypting
        /// each file's VersionString.
        /// </summary>
        private void btnTestVersion_Click(object sender, EventArgs e)
        {
            this.ResolveDownloadURL();
            InputBoxResult aResult = InputBox.Show("Enter unlock key for test release", "Get test release");
            if (!aResult.OK)
            {
                return;
            }

            if (aResult.Text._NullOrEmpty(trim: true))
            {
                return;
            }

            string unlockKey = aResult.Text.Trim();
            List<UpdaterFileInfo> fileList = new List<UpdaterFileInfo>();
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                fileList = this.UpdateFileList(isNxConnection: this.IsNxConnection);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            if (fileList.Count == 0)
            {
                WelraRix.Components.Classes.NxDialogExtra.Exclamation(this, "Could not find any update files, please check server settings and/or internet connectivity", "No Files Found");
                return;
            }

            UpdaterFileInfo fileInfo = fileList.Where(p => p.UnlockCode == unlockKey).FirstOrDefault();
            this.CheckUpdateToFile(fileInfo, UpdaterFileType.Test, false, unlockKey);
        }

        /// <summary>
        /// Same as the four-argument overload with empty extra text, which is used only in the
        /// test-version message.
        /// </summary>
        private void CheckUpdateToFile(UpdaterFileInfo fileInfo, UpdaterFileType fileType, bool startUpCheck)
        {
            CheckUpdateToFile(fileInfo, fileType, startUpCheck, "");
        }

        /// <summary>
        /// A null file gives a message only for a manual check; the start-up check stays silent.
        /// The minimum-version gate applies only to manual non-test updates. Difference is the
        /// file's number minus the running version's converted number. For example, 905 against 900
        /// gives 5, which means update, while 895 gives -5, which means rollback. At start-up only
        /// a positive difference prompts. By hand, 0 offers a re-copy, above 0 an update and below
        /// 0 a rollback. Only Yes installs.
        /// </summary>
        private void CheckUpdateToFile(UpdaterFileInfo fileInfo, UpdaterFileType fileType, bool startUpCheck, string extraInfo)
        {
            if (fileInfo == null)
            {
                if (!startUpCheck)
                {
                    if (fileType == UpdaterFileType.Test)
                    {
                        WelraRix.Components.Classes.NxDialogExtra.Exclamation(this, "A test version with the unlock key '" + extraInfo + "' could not be found.", "Version Not Found");
                    }
                    else
                    {
                        WelraRix.Components.Classes.NxDialogExtra.Exclamation(this, "No " + fileType.ToString() + " updates could be found." + Environment.NewLine + "Please check server settings and/or internet connectivity", "No " + fileType.ToString() + " Updates Found");
                    }
                }

                return;
            }

            if (fileType != UpdaterFileType.Test)
            {
                if (!startUpCheck)
                {
                    if (fileInfo.VersionNumber < UpdaterFileInfo.VersionStringToInt(Minimum_Version))
                    {
                        WelraRix.Components.Classes.NxDialogExtra.Critical(this, "You are trying to update to a version below the recommended minimum of 5.50.55\r\nUpdate cancelled.  \r\n \r\nTo go to a version below this use the 'Get test release' feature", "Update not allowed");
                        return;
                    }
                }
            }

            DialogResult res = DialogResult.No;
            string info = "";
            int difference = fileInfo.VersionNumber - UpdaterFileInfo.VersionStringToInt(App.Root.Settings.AppVersion);
            if (startUpCheck)
            {
                if (difference > 0)
                {
                    info = "An WelraRix update is available\r\n \r\nNew " + fileType.ToString() + " release: " + fileInfo.VersionString + "\r\nYour version: " + App.Root.Settings.AppVersion + "\r\n \r\nDo you want to update now ?";
                    res = WelraRix.Components.Classes.NxDialogExtra.YesNo(this, info, "Update WelraRix ?", true);
                }
            }
            else
            {
                if (difference == 0)
                {
                    info = "You are currently on the " + fileType.ToString() + " release: " + App.Root.Settings.AppVersion + "\r\n \r\nDo you want to re-copy the files now ?";
                    res = WelraRix.Components.Classes.NxDialogExtra.YesNo(this, info, "Re-Copy WelraRix ?", false);
                }
                else if (difference > 0)
                {
                    info = "Update to " + fileType.ToString() + " release: " + fileInfo.VersionString + "\r\nYour version: " + App.Root.Settings.AppVersion + "\r\n \r\nDo you want to update now ?";
                    res = WelraRix.Components.Classes.NxDialogExtra.YesNo(this, info, "Update WelraRix ?", true);
                }
                else
                {
                    info = "Rollback to " + fileType.ToString() + " release: " + fileInfo.VersionString + "\r\nYour version: " + App.Root.Settings.AppVersion + "\r\n \r\nDo you want to rollback now ?";
                    res = WelraRix.Components.Classes.NxDialogExtra.YesNo(this, info, "Rollback WelraRix ?", true);
                }
            }

            if (res == DialogResult.Yes)
            {
                this.UpdateToFile(fileInfo, this.IsNxConnection);
            }
        }


        private void btnTidyup_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The completion handler calls this when the list is empty; with no body, an empty list
        /// ends the start-up check without a message.
        /// </summary>
        void LogUpdateFileListEmpty(bool bwWorkerCompleted)
        {
        }

        /// <summary>
        /// Each entry's UnlockCode is set to its encrypted VersionString, which fills the grid's
        /// Key column and drives the test-release lookup. The start-up fetch calls the helper
        /// directly, so its entries do not get this code.
        /// </summary>
        internal List<UpdaterFileInfo> UpdateFileList(bool isNxConnection)
        {
            var fileNames = this._installHelper.GetUpdateFileList(isNxConnection);
            foreach (var fileName in fileNames)
            {
                string verStr = fileName.VersionString;
                fileName.UnlockCode = verStr._Encrypt();
            }

            return fileNames;
        }

        #endregion New Update System

        /// <summary>
        /// Opens a new, non-modal request-log window on every click.
        /// </summary>
        private void btnLogging_Click(object sender, EventArgs e)
        {
            HttpRequestLogForm frm = new HttpRequestLogForm();
            frm.Show();
        }

        /// <summary>
        /// Runs in the background and hands either the list or the error message back through
        /// asyncTask; on failure the response is set to null.
        /// </summary>
        private void AsyncTask_GetUpdateFileList(AsyncTask asyncTask)
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    asyncTask.ResponseObject = this._installHelper.GetUpdateFileList(isNxConnection: this.IsNxConnection);
                }
            }
            catch (Exception exc)
            {
                asyncTask.Error = exc.Message;
                asyncTask.ResponseObject = null;
            }
        }

        /// <summary>
        /// An error gives a warning. A null or empty list ends silently. Otherwise the newest Major
        /// file is checked with startUpCheck true, so the user is prompted only when it is newer
        /// than the running version.
        /// </summary>
        private void AsyncTask_GetUpdateFileListCompleted(AsyncTask asyncTask)
        {
            if (asyncTask.Error._HasValue())
            {
                WelraRix.Components.Classes.NxDialogExtra.Exclamation(this, "Could not contact Ibis Director service to check for updates. \r\n \r\n" + asyncTask.Error, "File update check error");
                return;
            }

            this._updateFileList = (List<UpdaterFileInfo>)asyncTask.ResponseObject;
            if (this._updateFileList == null || this._updateFileList.Count == 0)
            {
                this.LogUpdateFileListEmpty(true);
                return;
            }

            var fileInfo = this._updateFileList.Where(p => p.UpdaterFileType == UpdaterFileType.Major).OrderBy(p => p.VersionNumber).LastOrDefault();
            this.CheckUpdateToFile(fileInfo, UpdaterFileType.Major, true);
        }

        #region Singel Sign On Stuff

        /// <summary>
        /// Scope used for the first Microsoft sign-in. The token for the server API is then
        /// requested separately under MicrosoftIdentity.Application_Key_NxServerAPI.
        /// </summary>
        private static readonly string[] _ActiveDirScopeRequest = new string[]{ "user.read" };

        /// <summary>
        /// Signs in to get a user-scope token, silently gets a token for the server API on the
        /// first cached account, then asks the server to validate the logon with that bearer token.
        /// It returns the server's logon GUID, or null after any failure it reports itself.
        /// </summary>
        private async Task<string> LoginUsingMicrosoftIdentity(ServerIni conData)
        {
            
            ///Retrieve temp Bearer token
            AuthenticationResult result = await ShowMicrosoftLogin();
            if (result == null)
            {
                return null;
            }

            IEnumerable<IAccount> accounts = await Program.PublicClientApp.GetAccountsAsync();
            IAccount firstAccount = accounts.FirstOrDefault();

            if (firstAccount == null)
            {
                MessageBox.Show("No user accounts returned from Microsoft");
                return null;
            }

            // Exceptions from this call are not caught here and reach btnLogon_Click.
            AuthenticationResult authResult = await Program.PublicClientApp.AcquireTokenSilent(MicrosoftIdentity.Application_Key_NxServerAPI, firstAccount)
                .ExecuteAsync();


            this.txtLogonName.Text = firstAccount.Username;
            /// Reconcile Authentication result, include logon details
            var userEmailAddress = "";
            // The email field is filled only when the account username is an email address;
            // otherwise the request carries an empty string.
            if (authResult.Account.Username.IsEmailAddress())
            {
                userEmailAddress = authResult.Account.Username;
            }
            
            using (HttpClient httpClient = new HttpClient())
            {
                // Uses the unresolved NxConnectionURL as the base address, while the caption shows
                // the resolved one.
                httpClient.BaseAddress = new Uri(conData.NxConnectionURL);
                httpClient.DefaultRequestHeaders.Clear();
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", authResult.AccessToken);
                var client = new MicrosoftIdentityAPI(httpClient);
                var validateRequest = new LogonRequest
                {
                    IbisSystemCode = conData.ServerCode,
                    EmailAddress = userEmailAddress,
                    ComputerName = Environment.MachineName,
                    NetworkDomain = App.Root.NetworkDomain,
                    ClientNameUnique = App.Root.UniqueMachineName2,
                    ClientVersion = App.Version,
                    TryRecover = true
                };

                bool allowRetry = true;
                LogonResult authUser = null;
                // While the server returns user 0 with recovery allowed, the migration form is
                // shown and the same request is sent again. The loop ends only when the server
                // answers any other way.
                while (allowRetry == true)
                {
                    authUser = await client.Put_Validate(validateRequest);
                    if (authUser.Fk_SysUser == 0 && authUser.AllowTryRecover == true)
                    {
                        HourGlass.Enabled = false;
                        using (var frm = new LogonMigrateForm())
                        {
                            frm.ShowAsDialog(validateRequest, this);
                        }
                        allowRetry = true;
                    }
                    else
                    {
                        allowRetry = false;
                    }
                }

                // An empty GUID, or an error message from the server, shows a dialog and gives
                // null. A new user is shown name, code and PIN, and their GUID is still returned.
                if (authUser.LogonGuid.Empty())
                {
                    string msg = "Problems connecting to validation server\r\n\r\nNo Logon GUID returned";
                    WelraRix.Components.Classes.NxDialogExtra.Info(this, msg, "Login problem");

                    return null;
                }
                else if (authUser.ErrorMsg.HasValue())
                {
                    string msg = "Problems connecting to validation server\r\n\r\n" + authUser.ErrorMsg;
                    WelraRix.Components.Classes.NxDialogExtra.Info(this, msg, "Login problem");

                    return null;
                }
                else if (authUser.IsNewUser == true)
                {
                    string msg = "You have been added to the system with the following details\r\n\r\n"
                        + string.Format("Name:\t\t{0}\r\nUser code: {1}\r\nPIN:\t\t\t<b>{2}</b>", authUser.FullName, authUser.UserCode, authUser.PIN.ToString());
                    WelraRix.Components.Classes.NxDialogExtra.Info(this, msg, "New user");
                }
                

                return authUser.LogonGuid;
                
            }
        }

        /// <summary>
        /// Every cached account is removed first, so the silent branch runs only if
        /// GetAccountsAsync still returns one; otherwise the interactive window with account
        /// selection opens. Errors end in a message box and a null result.
        /// </summary>
        private async Task<AuthenticationResult> ShowMicrosoftLogin()
        {
            Program.InitializeMicrosoftIdentity();
            AuthenticationResult authResult = null;
            await LogoutMicrosoftIdentity();


            try
            {
                IEnumerable<IAccount> accounts = await Program.PublicClientApp.GetAccountsAsync();
                IAccount firstAccount = accounts.FirstOrDefault();
                
                /// Attempt to request access without login window
                if (firstAccount != null)
                {

                    authResult = await Program.PublicClientApp.AcquireTokenSilent(_ActiveDirScopeRequest, firstAccount)
                        .ExecuteAsync();
                    
                    // The earlier silent call sits outside this try, so its exceptions go to the
                    // outer catch. Failures in this inner call set the result to null, which leads
                    // to the interactive prompt.
                    try
                    {
                        authResult = await Program.PublicClientApp.AcquireTokenSilent(_ActiveDirScopeRequest, firstAccount)
                            .ExecuteAsync();
                    }
                    catch (MsalUiRequiredException ex)
                    {
                        MessageBox.Show($"A MsalUiRequiredException occurred indicating you need toAcquireTokenInteractive:\r\n{ex}");
                        authResult = null;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show($"Error Acquiring Token Silently:\r\n{ex}");
                        authResult = null;
                    }
                }
                /// Request enriched credentialing permissions with Microsoft login window
                if (authResult == null)
                {
                    try
                    {
                        // WithAccount receives the first account, or null when none is cached, and
                        // the prompt always offers account selection.
                        authResult = await Program.PublicClientApp.AcquireTokenInteractive(_ActiveDirScopeRequest)
                            .WithAccount(accounts.FirstOrDefault())
                            .WithPrompt(Prompt.SelectAccount)
                            .ExecuteAsync();
                    }
                    catch (MsalException ex)
                    {
                        MessageBox.Show($"Error Acquiring Token:\r\n{ex.Message}");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Error managing account:\r\n{ex.Message}");
            }

            return authResult;
        }

        /// <summary>
        /// Removes every cached Microsoft account.
        /// </summary>
        private async void BtnLogout_Click(object sender, EventArgs e)
        {
            await LogoutMicrosoftIdentity();
        }

        /// <summary>
        /// Removes each cached account in turn. An MSAL failure stops the loop and is rethrown as a
        /// plain Exception carrying its message.
        /// </summary>
        private async Task LogoutMicrosoftIdentity()
        {
            IEnumerable<IAccount> accounts = await Program.PublicClientApp.GetAccountsAsync();
            foreach (IAccount acct in accounts)
            {
                try
                {
                    await Program.PublicClientApp.RemoveAsync(acct);
                }
                catch (MsalException ex)
                {
                    throw new Exception($"Error signing-out user: {ex.Message}");
                }
            }
        }
        #endregion

        /// <summary>
        /// When the logon has no business unit (0) or must choose one, a single unit is taken as it
        /// is and no machine record is sent. With several units, a dialog asks for one; cancelling
        /// throws NxClientException. Choosing with ChooseBusinessUnit sets an override and stores
        /// the till name from the POS API; otherwise it sets the machine's unit. Both choices send
        /// the machine record.
        /// </summary>
        private async Task SelectBusinessUnit()
        {
            var buClient = new BusinessUnitAPI(App_Session.HttpClientApi);
            var posClient = new PosAPI(App_Session.HttpClientApi);
            var businessUnits = await buClient.Get_List();
            if (App.Session.LogonDTO.Fk_BusinessUnit == 0 || App.Session.LogonDTO.ChooseBusinessUnit)
            {

                if (businessUnits.Count == 1)
                {
                    App.Session.BusinessUnit = businessUnits[0];
                }
                else
                {
                    using (var frm = new SelectBusinessUnitForm())
                    {
                        string message = App.Session.LogonDTO.ChooseBusinessUnit
                            ? "Please choose the Business Unit you want to work on"
                            : "Select the Business Unit where this computer located";
                        frm.ShowAsDialogue(this, message, businessUnits.Select(p => (object)p).ToList());
                        if (frm.SelectedObject == null)
                        {
                            throw new NxClientException("Business unit not selected"); 
                        }

                        App.Session.BusinessUnit = (BusinessUnitBO.BusinessUnit)frm.SelectedObject;
                        
                        var machinePostModel = new BusinessUnitBO.MachineBusinessUnit
                        {
                            MachineName = App.Root.UniqueMachineName2
                        };

                        if (App.Session.LogonDTO.ChooseBusinessUnit)
                        {
                            ///Assign Override for Till Usage
                            var bu_id = App.Session.BusinessUnit.Fk_BusinessUnit;
                            
                            machinePostModel.Fk_BusinessUnit_Override = bu_id;

                            string tillName = await posClient.Put_MultiBusinessUnitTill(bu_id);
                            App.Session.SettingsMachine.TillName = tillName;
                        }
                        else
                        {
                            machinePostModel.Fk_BusinessUnit = App.Session.BusinessUnit.Fk_BusinessUnit;
                        }

                        await buClient.Put_MachineBusinessUnit(machinePostModel);
                    }
                }
            }
            else
            {
                
                // Single throws if the logon's unit is missing from the list or appears more than
                // once, so that case fails the logon.
                App.Session.BusinessUnit = businessUnits.Where(p => p.Fk_BusinessUnit == App.Session.LogonDTO.Fk_BusinessUnit).Single();
                var machinePostModel = new BusinessUnitBO.MachineBusinessUnit
                {
                    MachineName = App.Root.UniqueMachineName2,
                    Fk_BusinessUnit = App.Session.BusinessUnit.Fk_BusinessUnit
                };
                await buClient.Put_MachineBusinessUnit(machinePostModel);
            }

        }

      
    }
}
