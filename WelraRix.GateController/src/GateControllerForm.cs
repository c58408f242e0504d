/*
 * Runs a gate kiosk window. Card scanner input ending in Enter arrives in a text box and is either
 * a typed maintenance command or scan data posted to an app server, whose reply decides whether
 * the gate opens and which caption and image are shown. A SignalR hub connection, opened at load
 * and retried on each heartbeat, lets the hub open, close or pulse this gate by name. After each
 * result a reset timer restores the scan prompt, while a 1 ms focus timer keeps the window in
 * front with the scan box focused. LogData sends lines through the UI thread to a startup log form
 * and optional daily files.
 */
using WelraRix.Base.Extensions;
using WelraRix.Base.Helpers;
using WelraRix.DTO.Application;
using WelraRix.GateController.Properties;
using WelraRix.SignalR;
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;

namespace WelraRix.GateController.GUI
{
    public partial class GateControllerForm : Form
    {
        /// <summary>
        /// Raises SetPropertyValue while reading the settings file; the handler below uses it to
        /// note values that came from defaults.
        /// </summary>
        SettingsHelper SettingsHelper;
        /// <summary>
        /// A System.Timers.Timer, so Elapsed runs off the UI thread; LogData marshals its log calls
        /// back with Invoke.
        /// </summary>
        System.Timers.Timer HeartBeat;
        /// <summary>
        /// Only open from startup until the first reset tick; null afterwards, which AddToLog
        /// checks before writing to it.
        /// </summary>
        LogForm logForm;
        /// <summary>
        /// Set when any setting fell back to a default while reading, so LoadSettings writes the
        /// new values back to the file.
        /// </summary>
        bool SettingModifiedAtStartup = false;
        /// <summary>
        /// Cookie name handed to the HTTP helper with each scan request.
        /// </summary>
        const string AppAddon_CookieName = "ibis-app-addon";
        /// <summary>
        /// "{0}" is replaced by today's date to name the daily file, or by "*" to find files to
        /// purge.
        /// </summary>
        const string CONST_LogFilePattern = "AppLog {0}.txt";
        const string CONST_ErrorFilePattern = "Errors {0}.txt";
        const int CONST_KeepLogsForDays = 7;
        /// <summary>
        /// Also used by AddToLog as the 30 character width of the header column.
        /// </summary>
        const int CONST_KeepErrorsForDays = 30;

        /// <summary>
        /// Replaced by a new instance on every LoadSettings, so code must not keep an older
        /// reference.
        /// </summary>
        public AppSettings AppSettings { get; set; }
        public WelraRix.SignalR.SignalRClient SignalR { get; set; }
        public WelraRix.GateController.Helpers.GateControlHelper GateControlHelper { get; set; }
        /// <summary>
        /// Guards ConnectToHubAsync so the startup call and heartbeat calls never run a connect
        /// attempt at the same time.
        /// </summary>
        bool Connecting { get; set; }
        //=============================================================   INITIALISATION ================================================
        public GateControllerForm()
        {
            // Creates the timers and controls whose Tick and KeyPress handlers are defined in this
            // class.
            InitializeComponent();
            // Catches exceptions that escape UI event handlers, including the "testerror" command,
            // and turns them into an error screen.
            Application.ThreadException += new ThreadExceptionEventHandler(this.Application_ThreadException);
            HeartBeat = new System.Timers.Timer();

            SettingsHelper = new SettingsHelper();
            // Must be attached before LoadSettings first calls ReadFile, or default fallbacks
            // would not mark the file for saving.
            SettingsHelper.SetPropertyValue += SettingsHelper_SetPropertyValue;
        }
        void SettingsHelper_SetPropertyValue(object sender, SettingsHelper.PropertyData e)
        {
            // Only default values count; ResolveDefault's result is ORed in so one true result
            // keeps the flag set until LoadSettings clears it.
            if (e.FromDefault)
                this.SettingModifiedAtStartup |= this.AppSettings.ResolveDefault(e);
        }
        private async void GateControllerForm_Load(object sender, EventArgs e)
        {
            try
            {

                // If initialisation throws, the error is logged and the focus timer is never
                // started.
                await InitiliseApplicationAsync();

                // A 1 ms interval makes the focus grab run about as often as the message loop
                // allows.
                tmrKeepFocus.Interval = 1;
                tmrKeepFocus.Enabled = true;
            }
            catch (Exception ex)
            {
                LogData("GateControllerForm_Load", String.Format("unexpected error :{0}", ex.GetBaseException().Message), true);
            }
        }
        /// <summary>
        /// True until the first reset tick, which closes the startup log form and clears it.
        /// </summary>
        bool InStartMode = true;
        private async Task<bool> InitiliseApplicationAsync()
        {
            // Opened first so the startup messages below have a visible target before settings are
            // loaded.
            ShowLogForm();

            LogData("Exe", System.Windows.Forms.Application.StartupPath, false);
            var assembly = Assembly.GetExecutingAssembly().GetName();
            string VersionString = String.Format("{0}.{1}.{2}.{3}.{4}", assembly.Name, assembly.Version.Major, assembly.Version.Minor, assembly.Version.Build, assembly.Version.Revision);
            LogData("Version", VersionString, false);
            LogData("Settings file", SettingsFileName, false);
            LogData("SPECIAL COMMANDS:", "Type the commands below for special functions", false);
            LogData("   settings", "Show settings", false);
            LogData("   test", "Test form", false);
            LogData("   log", "Show current log", false);
            LogData("   errorlog", "Show current error log", false);
            LogData("   resume", "Contiune grabbing focus", false);
            LogData("   testError", "throw a text error", false);
            LogData("   exit", "Shutdown application", false);
            // Settings must be loaded before the gate helper, hub URL and timers below read them.
            LoadSettings();

            //Initialise Helpers
            GateControlHelper = new WelraRix.GateController.Helpers.GateControlHelper();
            GateControlHelper.Initialise(AppSettings);

            SignalR = new WelraRix.SignalR.SignalRClient();
            // Events are attached before connecting so hub status messages raised during the first
            // connect are logged; this also attaches the heartbeat handler.
            WireUpEvents(true);
            // The result is only returned; startup continues and the heartbeat retries when the
            // hub is not connected.
            var connected = await ConnectToHubAsync();
            ResetDisplay();
            if (AppSettings.MaximiseOnStartup)
            {
                this.FormBorderStyle = FormBorderStyle.None;
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.FormBorderStyle = FormBorderStyle.Sizable;
                this.WindowState = FormWindowState.Normal;
            }


            // The first tick after 10 seconds closes the log form and shows the scan screen.
            tmrReset.Interval = 10000;
            tmrReset.Enabled = true;

            // HeartBeat is in seconds; for example 30 gives 30000 ms.
            HeartBeat.Interval = AppSettings.HeartBeat * 1000;
            HeartBeat.Enabled = true;

            LogData("App", "InitiliseApplication - completed", false);

            return connected;
        }

        /// <summary>
        /// async void on a pool thread, so every failure must be caught here; nothing else observes
        /// it.
        /// </summary>
        private async void HeartBeat_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                await ConnectToHubAsync();
                // Reread each tick so a heartbeat value changed through the settings command takes
                // effect on the next cycle.
                HeartBeat.Interval = AppSettings.HeartBeat * 1000;
                PurgeOldFiles(CONST_LogFilePattern, CONST_KeepLogsForDays);
                PurgeOldFiles(CONST_ErrorFilePattern, CONST_KeepErrorsForDays);
            }
            catch (Exception ex)
            {
                LogData("HeartBeat_Elapsed", String.Format("unexpected error :{0}", ex.GetBaseException().Message), true);
            }
        }
        /// <summary> This will connect to the hub, unless a connection attempt is already running. </summary>
        private async Task<bool> ConnectToHubAsync()
        {
            try
            {
                // A call made while another attempt runs skips connecting and just reports the
                // current SignalR.Connected.
                if (!Connecting)
                {
                    Connecting = true;
                    try
                    {
                        await this.SignalR.ConnectToHubAsync(AppSettings.HubServerURL, AppSettings.IbisServerCode);
                    }
                    finally
                    {
                        // Cleared in finally so a failed connect does not block every later
                        // heartbeat attempt.
                        Connecting = false;
                    }
                }
            }
            catch (Exception ex)
            {
                LogData("App - ConnectToHubAsync", String.Format("Unexpected error:{0}", ex.GetBaseException().Message), true);
                // Connection errors become false after logging, so callers never see the
                // exception.
                return false;
            }
            return SignalR.Connected;
        }

        public void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            //log the error and show it on screen
            try
            {
                // The short message is logged first; the full exception text follows with isError
                // true so it also goes to the error file.
                string errorMsg = e.Exception.GetBaseException().Message;
                //for now treat all as errors
                LogData("ERROR", errorMsg, false);
                LogData("ERROR", e.Exception.ToString(), true);

                SetDisplay("Oops...", "There was a problem scanning your card", eDisplayImage.AppError);
            }
            catch { }

            // Outside the try so the screen still returns to the scan prompt even if logging or
            // display fails.
            StartResetTimer(false);

        }
        //=============================================================  GLOB VARIABLES / FUNCTIONS ================================================   
        private string SettingsFileName
        {
            get
            {
                // Appends to the startup folder path itself, so "C:\Apps\Gate" gives
                // "C:\Apps\Gate.settings.txt" beside the folder rather than inside it.
                return (Application.StartupPath + ".settings.txt");
            }
        }
        public void LogData(string header, string details, bool isError = false)
        {
            // Invoke runs AddToLog on the UI thread and waits, because hub events and the
            // heartbeat call this from other threads.
            this.Invoke(new Action(() => AddToLog(header, details, isError)));
        }
        void AddToLog(string header, string details, bool isError)
        {
            string timestamp = System.DateTime.Now.ToString("dd MMM yyyy HH:mm:ss.ffff");
            // The header is padded to 30 characters and passed to StringEx._Left with that width,
            // keeping the tab-separated columns aligned.
            var line = String.Format("{0}\t{1}\t{2}", timestamp, StringEx._Left(header.PadRight(CONST_KeepErrorsForDays), CONST_KeepErrorsForDays), details);
            if (logForm != null)
                logForm.ShowData(line);

            // Lines logged before the first LoadSettings appear only on the log form.
            if (AppSettings == null)
                return;

            if (!AppSettings.LogToFile)
                return;

            if (StringEx.Empty(AppSettings.LogDirectory))
                return;

            try
            {
                // One file per day; error lines are written to the daily log and also to the daily
                // error file.
                string fName = (CONST_LogFilePattern.Replace("{0}", DateTime.Now._ToIsoFormatDateOnly()));
                System.IO.File.AppendAllText(System.IO.Path.Combine(AppSettings.LogDirectory, fName), line + Environment.NewLine);
                if (isError)
                {
                    string errorLogName = (CONST_ErrorFilePattern.Replace("{0}", DateTime.Now._ToIsoFormatDateOnly()));
                    System.IO.File.AppendAllText(System.IO.Path.Combine(AppSettings.LogDirectory, errorLogName), line + Environment.NewLine);
                }
            }
            catch (Exception)
            {
                //fail silently
            }
        }
        void PurgeOldFiles(string filePattern, int keepForDays)
        {
            if (!AppSettings.LogToFile)
                return;

            if (StringEx.Empty(AppSettings.LogDirectory))
                return;

            string searchPattern = filePattern.Replace("{0}", "*");
            var fileNames = System.IO.Directory.GetFiles(AppSettings.LogDirectory, searchPattern);

            foreach (var fileName in fileNames)
            {
                // Age is measured from midnight today, so with 7 days a file created 7 days ago at
                // 09:00 is 6.625 days old and kept, while one from 8 days ago is deleted.
                double age = (DateTime.Today - System.IO.File.GetCreationTime(fileName)).TotalDays;
                if (age >= (double)keepForDays)
                    System.IO.File.Delete(fileName);
            }
        }
        void ShowLogForm()
        {
            txtScanData.Text = "";
            logForm = new LogForm(this);
            logForm.Show(this);
        }
        private void ShowLog(bool isErrorLog)
        {
            // Focus grabbing stays off after the log opens; the "resume" command turns it back on.
            tmrKeepFocus.Enabled = false;

            txtScanData.Text = "";
            // Starts a process with the log file path as its file name rather than running a
            // program directly.
            var proc = new System.Diagnostics.Process();
            string fName = (isErrorLog ? CONST_ErrorFilePattern : CONST_LogFilePattern).Replace("{0}", DateTime.Now._ToIsoFormatDateOnly());
            string path = System.IO.Path.Combine(AppSettings.LogDirectory, fName);
            if (System.IO.File.Exists(path))
            {
                tmrKeepFocus.Enabled = false;
                proc.StartInfo.FileName = path;
                proc.Start();
            }
            else
            {
                // A missing file shows its full path on the error screen until the fail reset
                // timer fires.
                SetDisplay("Log does not exist", path, eDisplayImage.AppError);
                StartResetTimer(false);
            }
        }
        private void EditSettings()
        {
            tmrKeepFocus.Enabled = false;

            txtScanData.Text = "";
            using (var settingsform = new SettingsForm(SettingsFileName))
            {
                // Modal, so LoadSettings below runs only after the settings form is closed.
                settingsform.ShowDialog(this);
            }
            // Rereads the file the settings form just edited; the focus timer stays off until
            // "resume".
            LoadSettings();
        }
        private void LoadSettings()
        {
            //Load settings
            AppSettings = new AppSettings();
            SettingsHelper.ReadFile(AppSettings, SettingsFileName);

            //Add any new settings to the file
            if (SettingModifiedAtStartup)
                SettingsHelper.SaveSettings(AppSettings, SettingsFileName);
            // Cleared whether or not a save happened so the next reload starts from false.
            SettingModifiedAtStartup = false;


            //Display to screen
            var instanceSettings = SettingsHelper.ListSettings(AppSettings);
            // Sorted by key so the logged settings list is easy to scan.
            var orderedSettings = instanceSettings.OrderBy(p => p.Key);
            foreach (var setting in orderedSettings)
                LogData(setting.Key, setting.Value.Trim(), false);
        }
        //======================================================== Handling SIGNALR events ====================================
        private void SignalR_SignalRecieved(object sender, SignalRClient.SignalRecievedEventArgs e)
        {
            LogData(">>Hub: " + e.FunctionName, e.MessageData, false);
        }
        private void SignalR_HubStatus(object sender, SignalRClient.HubStatusEventArgs e)
        {
            string hmsg = e.IsError ? "HUB ERROR" : "Hub msg";
            LogData(hmsg, e.Message, e.IsError);

        }
        private void SignalR_ReceivedOpenCloseGate(object sender, SignalRClient.GateEventArgs e)
        {
            // The hub sends to all gates; only a gate name matching this gate's GateName, compared
            // with _Same, is acted on.
            if (e.GateName._Same(AppSettings.GateName))
                GateControlHelper.OpenCloseGate(AppSettings.OpenAndCloseDelayMilliseconds);
        }
        private void SignalR_ReceivedCloseGate(object sender, SignalRClient.GateEventArgs e)
        {
            if (e.GateName._Same(AppSettings.GateName))
                GateControlHelper.CloseGate();
        }
        private void SignalR_ReceivedOpenGate(object sender, SignalRClient.GateEventArgs e)
        {
            if (e.GateName._Same(AppSettings.GateName))
                GateControlHelper.OpenGate();
        }
        private void StartResetTimer(bool asSuccess)
        {
            // Settings are in seconds and may be fractional; 2.5 becomes 2500 ms.
            if (asSuccess)
                tmrReset.Interval = (int)(1000 * AppSettings.ResetDisplaySuccessSeconds);
            else
                tmrReset.Interval = (int)(1000 * AppSettings.ResetDisplayFailSeconds);

            // The tick handler disables the timer again, so each call gives one reset.
            tmrReset.Enabled = true;

        }
        /// <summary> Resets to the screen saver / start screen. </summary>
        private void tmrReset_Tick(object sender, EventArgs e)
        {
            // Runs only on the first tick after startup, closing the log form so only the scan
            // screen remains.
            if (InStartMode)
            {
                if (logForm != null)
                {
                    logForm.Visible = false;
                    logForm.Close();
                    logForm = null;
                }

                InStartMode = false;
            }

            ResetDisplay();
            // Stops the timer so the display stays on the scan prompt until the next result
            // restarts it.
            tmrReset.Enabled = false;
        }

        /// <summary> 
        /// Key function to set the display for the user (asks to scan card, proceed, give up information etc)
        /// </summary>
        private void SetDisplay(string mainCaption, string subCaption, eDisplayImage image)
        {
            // Each case sets the side image, main caption colour and sub caption image together;
            // any value without its own case, such as SeeOffice, gets the question image and red
            // caption.
            switch (image)
            {
                case eDisplayImage.Scan:
                    // Only the FaceUp_Or_FaceDown choice shows the face-down image; every other
                    // choice shows the face-up one.
                    if (AppSettings.DisplayImage == eDisplayImage_Choices.Images_FaceUp_Or_FaceDown)
                        pictureBox.BackgroundImage = Resources.ScanFaceDown2;
                    else
                        pictureBox.BackgroundImage = Resources.FaceUp;
                    this.lblMainCaption.ForeColor = Color.Black;
                    // Only the scan prompt has an arrow under the caption; every other case clears
                    // it.
                    this.lblSubCaption.Image = Resources.FatGreenScanArrow3; //bit hacky - no good if wanting a diff caption colout with this image caption
                    break;
                case eDisplayImage.Proceed:
                    pictureBox.BackgroundImage = Resources.PleaseProceed;
                    this.lblMainCaption.ForeColor = Color.Green;
                    this.lblSubCaption.Image = null;
                    break;
                case eDisplayImage.TimeError:
                    pictureBox.BackgroundImage = Resources.CheckTime;
                    this.lblMainCaption.ForeColor = Color.Red;
                    this.lblSubCaption.Image = null;
                    break;
                case eDisplayImage.AppError: //yellow question mark                
                default:
                    pictureBox.BackgroundImage = Resources.Question;
                    this.lblMainCaption.ForeColor = Color.Red;
                    this.lblSubCaption.Image = null;
                    break;
            }

            //Use padding to vertically align main caption into pciture area
            this.lblMainCaption.Padding = new Padding(0, AppSettings.CaptionPaddingTop, 0, 0);

            // A null sub caption is shown as empty and keeps the Replace call below from failing.
            subCaption = subCaption ?? "";
            lblMainCaption.Text = mainCaption;
            lblSubCaption.Text = subCaption;
            // Line breaks are logged as " ~ " so each display change stays on one log line.
            LogData("SetDisplay", mainCaption.Replace("\r\n", " ~ ") + " | " + subCaption.Replace("\r\n", " ~ "));
        }

        /// <summary>
        /// Main function: scan has occured, export the data to hub / app (special function detected, if appropriate) and toggle the gate if accepted
        /// </summary>
        private void txtScanData_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter ends a scan; while a result is shown the box is disabled and input is ignored
            // until ResetDisplay enables it.
            if (e.KeyChar != (char)13 || !txtScanData.Enabled) //check enter is pressed, and no scan is being shown (Mono sends keys to a disabled box too)
                return;
            if (txtScanData.Text == null)
                return;
            var txt = txtScanData.Text.Trim();
            if (string.IsNullOrWhiteSpace(txt))
                return;

            // Commands match after trimming and lowering, so " Settings " works; "keytest" and
            // "quit" are accepted too, and any other text is sent as a scan.
            switch (txt.Trim().ToLower())
            {
                //developer
                case "settings":
                    EditSettings();
                    break;
                case "test":
                    ShowTestForm();
                    return;
                case "log":
                    ShowLog(false);
                    return;
                case "errorlog":
                    ShowLog(true);
                    return;
                case "keytest":
                    ShowKeyTest();
                    return;
                case "resume":
                    Resume();
                    break;
                case "testerror":
                    // Propagates to Application_ThreadException, which logs it and shows the error
                    // screen.
                    throw new Exception("Test exception");
                case "quit":
                case "exit":
                    Close();
                    break;
                default:
                    ProcessScan(txt);
                    break;
            }

        }
        void Resume()
        {
            // Restarts focus grabbing after the log or settings commands turned it off.
            tmrKeepFocus.Enabled = true;
            txtScanData.Text = "";
        }
        private void ShowKeyTest()
        {
            // Focus grabbing stops while the modal form is open so it can keep the keyboard.
            tmrKeepFocus.Enabled = false;
            txtScanData.Text = "";

            using (var testForm = new WelraRix.GateController.GUI.KeyTestForm())
            {
                testForm.ShowDialog();
            }
            tmrKeepFocus.Enabled = true;
        }
        private void ShowTestForm()
        {
            tmrKeepFocus.Enabled = false;
            txtScanData.Text = "";
            // Passes this form so the test form can call back into public members such as
            // ProcessScan.
            var f = new TestForm(this);
            f.ShowDialog();
            tmrKeepFocus.Enabled = true;
        }

        public void ProcessScan(string scanData)
        {
            this.LogData("Process Scan", scanData);
            // Disabled first so scanner input during the request or the result screen is ignored.
            this.txtScanData.Enabled = false;
            // SetBaseDTO returns the same object it was given, so the cast back to GateScanDTO is
            // valid.
            var dto = (GateScanDTO)SetBaseDTO(new GateScanDTO(), AppSettings.IbisServerCode);
            dto.DeviceName = AppSettings.GateName;
            dto.ScanData = scanData;
            var send = new global::GateController.Helpers.HttpRequestEx(AppSettings.IbisServerCode);
            // The call is synchronous on the UI thread, so the window waits for the reply; 20000
            // is passed as the last argument.
            var result = (WelraRix.DTO.Public.BaseDTO)send.SendHttpRequest(dto, AppSettings.AppServerURL, AppAddon_CookieName, 20000);
            // A reply carrying an Error shows it and does not touch the gate.
            if (!string.IsNullOrWhiteSpace(result.Error))
            {
                SetDisplay("Error", result.Error, eDisplayImage.AppError);
                StartResetTimer(false);
                return;
            }

            dto = (GateScanDTO)result;
            LogData("Server response", StringEx.FormatEx("{0} Msg:{1} Warning:{2} Err:{3}", new object[] { dto.Pk_ItemUsage, dto.Message, dto.Warning, dto.Error }), false);
            // A toggle reply is handled before the usage check and only flips the gate, using the
            // fail reset time.
            if (dto.ToggleGateOpenClosed)
            {
                GateControlHelper.ToggleGateState();
                SetDisplay("Toggle gate", "Special staff function", eDisplayImage.Proceed);
                StartResetTimer(false);
                return;
            }
            // A positive usage key is the only case that opens the gate and uses the success reset
            // time.
            if (dto.Pk_ItemUsage > 0)
            {
                GateControlHelper.OpenCloseGate(AppSettings.OpenAndCloseDelayMilliseconds);
                SetDisplay("Please proceed", dto.Message, eDisplayImage.Proceed);
                StartResetTimer(true);
            }

            else if (dto.ScanErrorE == 18)
            {
                SetDisplay("Invalid time", dto.Warning, eDisplayImage.TimeError);
                StartResetTimer(false);
            }
            else
            {
                // SeeOffice has no case in SetDisplay, so this shows the question image with a red
                // caption.
                SetDisplay("Contact office", dto.Warning, eDisplayImage.SeeOffice);
                StartResetTimer(false);
            }
        }
        private WelraRix.DTO.Public.BaseDTO SetBaseDTO(WelraRix.DTO.Public.BaseDTO baseDTO, string targetDBName)
        {
            baseDTO.IbisServerCode = targetDBName;
            var assembly = Assembly.GetExecutingAssembly().GetName();
            // Same name and four-part version format that startup logs.
            baseDTO.Base.ClientAppVersion = string.Format("{0}.{1}.{2}.{3}.{4}", assembly.Name, assembly.Version.Major, assembly.Version.Minor, assembly.Version.Build, assembly.Version.Revision);
            baseDTO.Base.ClientDateTime = DateTime.Now;
            baseDTO.Base.ClientMachineName = baseDTO.Base.ClientMachineName;
            // Sends the standard time zone name, not the daylight name, whatever the current date.
            baseDTO.Base.ClientTimeZoneInfoID = TimeZone.CurrentTimeZone.StandardName;
            return baseDTO;
        }
        /// <summary> This is called by recurring timer / system startup. It resets to the original position. </summary>
        private void ResetDisplay()
        {
            // "~" in DisplayText marks line breaks, so "Please~scan" shows as two lines and
            // SetDisplay logs it as "Please ~ scan".
            string body = AppSettings.DisplayText._Replace("~", System.Environment.NewLine);
            this.Focus();
            SetDisplay(body, "", eDisplayImage.Scan);
            txtScanData.Text = "";
            // Enabling the box here is what lets the KeyPress handler accept the next scan.
            txtScanData.Enabled = true;
            txtScanData.Select();
            txtScanData.Focus();
        }
        //================================================================= FORM AND CONTROL EVENTS ========================================================

        private void GateControllerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // SignalR is null if startup failed before creating it; any error here is
                // swallowed so closing is not blocked.
                if (SignalR != null)
                    SignalR.CloseConnection();
                WireUpEvents(false);
            }
            catch
            { }

        }
        void WireUpEvents(bool add)
        {
            // Needs SignalR and GateControlHelper created first; the heartbeat handler is attached
            // here along with the hub events.
            if (add)
            {
                this.SignalR.ReceivedOpenGate += SignalR_ReceivedOpenGate;
                this.SignalR.ReceivedCloseGate += SignalR_ReceivedCloseGate;
                this.SignalR.ReceivedOpenCloseGate += SignalR_ReceivedOpenCloseGate;
                this.SignalR.SignalRecieved += SignalR_SignalRecieved;
                this.SignalR.HubStatus += SignalR_HubStatus;
                GateControlHelper.GateStatusChange += GateControlHelper_GateStatusChange;
                HeartBeat.Elapsed += HeartBeat_Elapsed;
            }
            else
            {
                this.SignalR.ReceivedOpenGate -= SignalR_ReceivedOpenGate;
                this.SignalR.ReceivedCloseGate -= SignalR_ReceivedCloseGate;
                this.SignalR.ReceivedOpenCloseGate -= SignalR_ReceivedOpenCloseGate;
                this.SignalR.HubStatus -= SignalR_HubStatus;
                GateControlHelper.GateStatusChange -= GateControlHelper_GateStatusChange;
                this.HeartBeat.Elapsed -= HeartBeat_Elapsed;
            }

        }
        private void GateControlHelper_GateStatusChange(object sender, WelraRix.GateController.Helpers.GateControlHelper.GateEventArgs e)
        {
            LogData("GateController", e.Message);
        }

        private void tmrKeepFocus_Tick(object sender, EventArgs e)
        {

            // Setting TopMost true then false brings the window to the front without leaving it
            // always on top.
            TopMost = true;
            TopMost = false;
            Activate();
            // The box is only focused while enabled, so a result screen does not take scanner
            // input.
            if (txtScanData.Enabled)
                txtScanData.Focus();
        }
    }
}
