/*
 * Tests the gate controller against an HttpHost that serves a seeded Store on a free loopback
 * port, with its routes found by RouteTable.Discover. Each test instance has its own temporary
 * folder, which holds the settings file and the Logs folder; Dispose stops the host and deletes
 * the folder. Most tests build the form through OpenGate on a GateUi UI thread, type a scan or
 * command with GateUi.Type, and then read captions, timers or the gate's status events. The start
 * test instead copies the built program to its own folder, runs it under mono as a separate
 * process and reads its log file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using NxServer.Server;
using WelraRix.Base.Helpers;
using WelraRix.GateController.GUI;
using WelraRix.GateController.Helpers;
using WelraRix.SignalR;
using Xunit;

namespace WelraRix.Tests.GateController
{
    /// <summary>
    /// The gate's jobs as its user meets them, against the server stand-in and its SignalR hub:
    /// it starts from its settings file, scans are typed into its scan box, and the typed
    /// commands work.
    /// </summary>
    public class GateControllerTests : IDisposable
    {
        private readonly HttpHost Server;
        private readonly int Port;
        /// <summary>
        /// The GUID in "N" format gives each test instance a folder of its own, so parallel or
        /// leftover runs never share files.
        /// </summary>
        private readonly string TempFolder = Path.Combine(Path.GetTempPath(), "gate-test-" + Guid.NewGuid().ToString("N"));
        private string LogFolder => Path.Combine(TempFolder, "Logs");
        /// <summary>
        /// Formats the date the way it appears in the log file's name; it is evaluated again on
        /// each read.
        /// </summary>
        private string Today => DateTime.Now.ToString("yyyy-MM-dd");

        public GateControllerTests()
        {
            // Binding to port 0 lets the system choose a free port; the listener is stopped so the
            // HttpHost can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var store = new Store();
            // Transaction 1 is settled and not void. Item 101 is one adult admission and item 102
            // is a family admission of 2 units; scans "pti=101" and "pti=102" find these lines.
            store["posTransactions"].Add(JObject.Parse(@"{ Pk_PosTransaction: 1, PosStatusE: 50, IsVoid: false,
                Items: [ { Pk_PosTransItem: 101, Pk_RetailItem: 5, Description: 'Adult admission', Units: 1 },
                         { Pk_PosTransItem: 102, Pk_RetailItem: 5, Description: 'Family admission', Units: 2 } ] }"));
            // Membership 7 has card reference AP-0007, which "pm=7" and the typed reference both
            // reach.
            store["personMemberships"].Add(JObject.Parse("{ Fk_PersonMembership: 7, CardRef: 'AP-0007', StatusE: 1 }"));
            // The till's sale of that membership, its card reference on the line as People's Add puts it.
            store["posTransactions"].Add(JObject.Parse(@"{ Pk_PosTransaction: 2, PosStatusE: 50, IsVoid: false,
                Items: [ { Pk_PosTransItem: 201, Pk_RetailItem: 9, Description: 'Annual pass', Units: 1, VoucherReference: 'AP-0007' } ] }"));
            Server = new HttpHost(Port, store, RouteTable.Discover());
            Server.Start();
            // Creating the Logs folder also creates TempFolder, which Dispose deletes with
            // everything in it.
            Directory.CreateDirectory(LogFolder);
        }

        public void Dispose()
        {
            Server.Stop();
            Directory.Delete(TempFolder, true);
        }

        private string WriteSettings(string fileName, bool logToFile = true)
        {
            // Each line is key=value. DisplayText's '~' appears as a line break, as the start
            // test's log check shows; the 200 ms delay keeps each open-and-close cycle short
            // enough for PumpUntil, and logToFile is written as True or False.
            File.WriteAllLines(fileName, new[]
            {
                "AppServerURL=http://127.0.0.1:" + Port + "/Application/CheckGateScan",
                "HubServerURL=http://127.0.0.1:" + Port + "/",
                "IbisServerCode=TEST",
                "GateName=GATE-T",
                "LogDirectory=" + LogFolder,
                "LogToFile=" + logToFile,
                "OpenAndCloseDelayMilliseconds=200",
                "DisplayText=Scan~here"
            });
            return fileName;
        }

        /// <summary>
        /// The gate form with what its start gives it (settings read by SettingsHelper, the gate
        /// helper, the hub client), without its start's own settings path, which lies beside the
        /// test host.
        /// </summary>
        private GateControllerForm OpenGate(bool logToFile = true)
        {
            var form = new GateControllerForm();
            // Reading Handle creates the form's window without showing it.
            var handle = form.Handle;
            form.AppSettings = new AppSettings();
            // The settings file lies in this test's folder, so the form never reads a file beside
            // the test host.
            new SettingsHelper().ReadFile(form.AppSettings, WriteSettings(Path.Combine(TempFolder, "gate.settings.txt"), logToFile));
            form.GateControlHelper = new GateControlHelper();
            form.GateControlHelper.Initialise(form.AppSettings);
            form.SignalR = new SignalRClient();
            return form;
        }

        [Fact]
        public void Start_ReadsItsSettingsFileAndJoinsTheHub()
        {
            // The program itself, from a folder of its own with "<folder>.settings.txt" beside it.
            var folder = Path.Combine(TempFolder, "gate");
            Directory.CreateDirectory(folder);
            // CodeBase, as the test runner may run a shadow copy of the assembly from elsewhere.
            var exe = new Uri(typeof(GateControllerForm).Assembly.CodeBase).LocalPath;
            var built = Path.GetDirectoryName(exe);
            // Every DLL beside the built program is copied as well, so the copy can load what it
            // depends on.
            foreach (var file in Directory.GetFiles(built, "*.dll"))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            // The program is copied under a fixed name, which the mono command line below runs.
            File.Copy(exe, Path.Combine(folder, "WelraRix.GateController.exe"));
            WriteSettings(folder + ".settings.txt");
            // The program's log is named "AppLog " plus today's date in LogFolder, which the
            // settings point at.
            var appLog = Path.Combine(LogFolder, "AppLog " + Today + ".txt");

            // A display must exist before the program starts, or its form cannot be shown.
            GateUi.EnsureDisplay();
            using (var gate = Process.Start(new ProcessStartInfo("mono", "WelraRix.GateController.exe") { WorkingDirectory = folder, UseShellExecute = false }))
            {
                try
                {
                    var watch = Stopwatch.StartNew();
                    // Polls every 100 ms for up to 30 s until the log holds the completion line,
                    // spelled as the program writes it.
                    while (!(File.Exists(appLog) && File.ReadAllText(appLog).Contains("InitiliseApplication - completed")) && watch.ElapsedMilliseconds < 30000)
                        Thread.Sleep(100);
                }
                finally
                {
                    // Killing the program in finally ends it even if polling throws, and waiting
                    // for its exit makes the log complete before it is read.
                    gate.Kill();
                    gate.WaitForExit();
                }
            }

            var log = File.ReadAllText(appLog);
            Assert.Contains("GATE-T", log);
            Assert.Contains("Connected to hub at http://127.0.0.1:" + Port + "/SignalR", log);
            Assert.Contains("InitiliseApplication - completed", log);
            // The display text is logged after SetDisplay's padding and a tab, as "Scan", a line
            // break, then "here".
            Assert.Contains("SetDisplay                    \tScan" + Environment.NewLine + "here", log);
        }

        [Fact]
        public void ValidTicket_OpensTheGateThenClosesIt()
        {
            GateUi.Run(() =>
            {
                var form = OpenGate();
                var gate = new List<string>();
                // Status changes may arrive off the test's thread, so the list is locked both when
                // it is added to and when it is counted.
                form.GateControlHelper.GateStatusChange += (s, e) => { lock (gate) gate.Add(e.Message); };

                GateUi.Type(form, "pti=101");

                Assert.Equal("Please proceed", GateUi.Text(form, "lblMainCaption"));
                Assert.Equal("Adult admission (1 of 1)", GateUi.Text(form, "lblSubCaption"));
                // Waits for both events: the gate opens, then closes after the 200 ms delay from
                // the settings.
                GateUi.PumpUntil(() => { lock (gate) return gate.Count == 2; });
                Assert.Equal(new[] { "Gate 'GATE-T' opened", "Gate 'GATE-T' closed" }, gate);
                form.Close();
            });
        }

        /// <summary>
        /// A ticket of two units: a second Enter while the first scan's result shows (the box
        /// disabled; Mono still sends it the key) sends nothing, and the scan after the display
        /// resets is let through for the second unit.
        /// </summary>
        [Fact]
        public void TicketOfTwoUnits_EnterPressedTwice_IsUsedOnceUntilTheDisplayResets()
        {
            GateUi.Run(() =>
            {
                var form = OpenGate();
                var box = GateUi.Field<TextBox>(form, "txtScanData");

                GateUi.Type(form, "pti=102");
                // 0x102 is WM_CHAR; the carriage return is handed straight to the box's protected
                // WndProc through reflection, so it reaches the box even while the box is
                // disabled.
                var enter = Message.Create(box.Handle, 0x102, (IntPtr)'\r', IntPtr.Zero);
                typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(box, new object[] { enter });

                Assert.Equal("Please proceed", GateUi.Text(form, "lblMainCaption"));
                // The second Enter used nothing, so the first scan still reads unit 1 of 2.
                Assert.Equal("Family admission (1 of 2)", GateUi.Text(form, "lblSubCaption"));
                // The box is enabled again once the display has reset.
                GateUi.PumpUntil(() => box.Enabled);
                GateUi.Type(form, "pti=102");
                // The scan after the reset uses the second unit; it would fail if the extra Enter
                // had already used it.
                Assert.Equal("Family admission (2 of 2)", GateUi.Text(form, "lblSubCaption"));
                form.Close();
            });
        }

        /// <summary>
        /// A current membership's card (the membership lookup's "pm=" scan, or the card's own
        /// reference, which the till's membership sale also puts on its line) opens the gate as a
        /// ticket does, on each visit: the card is not a ticket of one unit.
        /// </summary>
        [Fact]
        public void CurrentMembershipCard_OpensTheGateThenClosesIt()
        {
            GateUi.Run(() =>
            {
                var form = OpenGate();
                var gate = new List<string>();
                form.GateControlHelper.GateStatusChange += (s, e) => { lock (gate) gate.Add(e.Message); };

                // "pm=7" looks up membership 7 by its key.
                GateUi.Type(form, "pm=7");

                Assert.Equal("Please proceed", GateUi.Text(form, "lblMainCaption"));
                Assert.Equal("AP-0007", GateUi.Text(form, "lblSubCaption"));
                GateUi.PumpUntil(() => { lock (gate) return gate.Count == 2; });
                Assert.Equal(new[] { "Gate 'GATE-T' opened", "Gate 'GATE-T' closed" }, gate);
                // Two more visits typed as the card reference AP-0007 must each open the gate, so
                // the card is not used up as a one-unit ticket would be.
                foreach (var visit in new[] { 1, 2 })
                {
                    // Each visit waits for the scan box to be enabled again after the previous
                    // result.
                    GateUi.PumpUntil(() => GateUi.Field<TextBox>(form, "txtScanData").Enabled);
                    GateUi.Type(form, "AP-0007");
                    Assert.Equal("Please proceed", GateUi.Text(form, "lblMainCaption"));
                    Assert.Equal("AP-0007", GateUi.Text(form, "lblSubCaption"));
                }
                form.Close();
            });
        }

        [Fact]
        public void UnknownTicket_HoldsTheGateWithTheServersReason()
        {
            GateUi.Run(() =>
            {
                var form = OpenGate();
                var gate = new List<string>();
                form.GateControlHelper.GateStatusChange += (s, e) => gate.Add(e.Message);

                // No transaction line has key 999.
                GateUi.Type(form, "pti=999");

                Assert.Equal("Contact office", GateUi.Text(form, "lblMainCaption"));
                Assert.Equal("Ticket not found: pti=999", GateUi.Text(form, "lblSubCaption"));
                // The server's refusal keeps the gate shut, so no status change is raised.
                Assert.Empty(gate);
                form.Close();
            });
        }

        [Fact]
        public void Settings_TheEditIsSavedToTheFileTheGateReads()
        {
            GateUi.Run(() =>
            {
                var file = WriteSettings(Path.Combine(TempFolder, "edit.settings.txt"));
                // ShowDialog below blocks this thread until the form closes, so the edit and Save
                // are registered to run once a SettingsForm is shown.
                GateUi.WhenShown<SettingsForm>(f =>
                {
                    var grid = GateUi.Find<PropertyGrid>(f);
                    ((AppSettings)grid.SelectedObject).GateName = "GATE-2";
                    GateUi.Click(f, "Save");
                });

                using (var settingsForm = new SettingsForm(file))
                    settingsForm.ShowDialog();

                // The file is read again from disk: GateName carries the edit, and AppServerURL
                // keeps the value first written to the file.
                var reread = new AppSettings();
                new SettingsHelper().ReadFile(reread, file);
                Assert.Equal("GATE-2", reread.GateName);
                Assert.Equal("http://127.0.0.1:" + Port + "/Application/CheckGateScan", reread.AppServerURL);
            });
        }

        [Fact]
        public void TestCommand_OpensTheGateFromItsButton()
        {
            GateUi.Run(() =>
            {
                var form = OpenGate();
                // The test window is driven from its "Open gate" button and then closed, so the
                // typed command returns.
                GateUi.WhenShown<TestForm>(f =>
                {
                    GateUi.Click(f, "Open gate");
                    f.Close();
                });

                GateUi.Type(form, "test");

                // The gate is checked right after the command, before the close delay has run.
                Assert.True(form.GateControlHelper.GateIsOpen);
                form.Close();
            });
        }

        [Fact]
        public void LogCommand_WithoutTodaysLog_SaysSoAndStopsGrabbingFocus()
        {
            GateUi.Run(() =>
            {
                // With logging off, no log is written for today, which is the case this test
                // needs.
                var form = OpenGate(logToFile: false);

                GateUi.Type(form, "log");

                Assert.Equal("Log does not exist", GateUi.Text(form, "lblMainCaption"));
                // The second caption gives the path that was looked for.
                Assert.Equal(Path.Combine(LogFolder, "AppLog " + Today + ".txt"), GateUi.Text(form, "lblSubCaption"));
                // The focus timer stops, so the gate no longer takes focus back while the log
                // message shows.
                Assert.False(GateUi.Field<System.Windows.Forms.Timer>(form, "tmrKeepFocus").Enabled);
                form.Close();
            });
        }

        [Fact]
        public void KeyTestCommand_ShowsTheKeyTestWindowAndClearsTheBox()
        {
            GateUi.Run(() =>
            {
                var form = OpenGate();
                string shown = null;
                GateUi.WhenShown<KeyTestForm>(f =>
                {
                    shown = f.Text;
                    f.Close();
                });

                GateUi.Type(form, "keytest");

                // The window's caption shows the key test window was the one opened.
                Assert.Equal("Key test", shown);
                // The command is not left in the box to start the next scan.
                Assert.Equal("", GateUi.Text(form, "txtScanData"));
                // The focus timer stays on after this command.
                Assert.True(GateUi.Field<System.Windows.Forms.Timer>(form, "tmrKeepFocus").Enabled);
                form.Close();
            });
        }

        [Fact]
        public void ResumeCommand_GrabsFocusAgain()
        {
            GateUi.Run(() =>
            {
                var form = OpenGate(logToFile: false);
                // "errorlog" with no log written also stops the focus timer, giving "resume"
                // something to turn back on.
                GateUi.Type(form, "errorlog");
                Assert.False(GateUi.Field<System.Windows.Forms.Timer>(form, "tmrKeepFocus").Enabled);

                GateUi.Type(form, "resume");

                Assert.True(GateUi.Field<System.Windows.Forms.Timer>(form, "tmrKeepFocus").Enabled);
                form.Close();
            });
        }

        [Fact]
        public void TestErrorCommand_ShowsTheProblemScreen()
        {
            GateUi.Run(() =>
            {
                var form = OpenGate();
                // Assert.Throws<Exception> passes only for an exception of exactly type Exception,
                // not a subclass.
                var error = Assert.Throws<Exception>(() => GateUi.Type(form, "testerror"));

                // Thrown on the UI thread, the exception reaches the handler the form hooks to Application.ThreadException.
                form.Application_ThreadException(form, new ThreadExceptionEventArgs(error));

                // The handler replaces both captions with the problem message.
                Assert.Equal("Oops...", GateUi.Text(form, "lblMainCaption"));
                Assert.Equal("There was a problem scanning your card", GateUi.Text(form, "lblSubCaption"));
                form.Close();
            });
        }

        [Fact]
        public void QuitCommand_ClosesTheGate()
        {
            GateUi.Run(() =>
            {
                var form = OpenGate();

                GateUi.Type(form, "quit");

                // "quit" disposes the form itself, so this test does not close it.
                Assert.True(form.IsDisposed);
            });
        }
    }
}
