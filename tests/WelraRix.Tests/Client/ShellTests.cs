extern alias welrarixapp;
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelraRix.Tests.Departures;
using WelraRix.Tests.GateController;
using welrarixapp::WelraRix.App.App_API;
using welrarixapp::WelraRix.App.Forms.Shell;
using welrarixapp::WelraRix.App.Helpers;
using welrarixapp::WelraRix.App.Root;
using welrarixapp::WelraRix.App.Session;
using Xunit;
using App = welrarixapp::WelraRix.App.App;
using MainForm = welrarixapp::WelraRix.App.Forms.Shell.MainForm;

namespace WelraRix.Tests.Client
{
    /// <summary>
    /// The main window after logon: log off (WelraRix > Log off, MainForm.DoClose) with screens
    /// open, and the error logs App_Director's background send uploads to the Director.
    /// </summary>
    [Collection("ClientSession")]
    public class ShellTests : IDisposable
    {
        private sealed class ShellServer : ClientServer
        {
            public ShellServer() : base("SHELLTEST")
            {
            }
        }

        private readonly ShellServer _Server = new ShellServer();

        public void Dispose()
        {
            _Server.Dispose();
        }

        [Fact]
        public void LogOff_ClosesAScreenWithBoundEditorsAndTheRequestLog()
        {
            Form customers = null, requestLog = null;
            MainForm main = null;
            UiQueue.Run(context =>
            {
                main = new MainForm();
                App.CreateForms(main);
                main.Show();
                customers = main.ShowForm("welrarix.managecustomers");
                requestLog = main.ShowForm("app.requestlog");
                var menu = GateUi.Field<System.Collections.IDictionary>(main, "_dynamicMenuItems");
                GateUi.PumpUntil(() => context.RunPosted() && menu.Count > 0 && customers.Visible && requestLog.Visible);

                main.DoClose(true);
                GateUi.PumpUntil(() => context.RunPosted());
            });

            Assert.True(main.IsDisposed, "The main window closed, so the logon window comes back.");
            Assert.Equal(welrarixapp::WelraRix.App.AppMode.LoggingOff, main.ApplicationMode);
            Assert.True(customers.IsDisposed, "The screen with bound edit boxes closed.");
            Assert.True(requestLog.IsDisposed, "The request log closed with its user's main window.");
        }

        /// <summary>
        /// A screen whose layout the server has answered before the screen awaits it (on a busy
        /// machine; here the answer is in the client's memory cache) loads within its constructor,
        /// and reads its menu item there: the load does not fail, which would open an error box.
        /// </summary>
        [Fact]
        public void AScreenAnsweredBeforeItAwaits_LoadsWithItsMenuItem()
        {
            var prepared = typeof(NxForm).GetField("_PrepareFormTask", BindingFlags.Instance | BindingFlags.NonPublic);
            App_Session.HttpClientDbApi.GetAsync("dynamic/GetDynamicLayout?objectName=Package", 60).GetAwaiter().GetResult();
            try
            {
                UiQueue.OnMainWindow((main, context) =>
                {
                    var form = main.ShowForm("welrarix.packaging");
                    Assert.Equal("  Packages", form.Text);
                    Assert.False(((Task)prepared.GetValue(form)).IsFaulted, ((Task)prepared.GetValue(form)).Exception?.ToString());
                });
            }
            finally
            {
                NxHttpClient.ResetCache();
            }
        }

        /// <summary>A cached read that the server refuses is refused again when repeated, with the server's message.</summary>
        [Fact]
        public void ACachedReadTheServerRefuses_IsRefusedAgainWhenRepeated()
        {
            for (int i = 0; i < 2; i++)
            {
                var ex = Assert.Throws<ApiException>(() => App_Session.HttpClientDbApi.GetAsync("app/General/Person?fk_Person=0", 60).GetAwaiter().GetResult());
                Assert.Equal("No person has the key 0.", ex.Message);
            }
        }

        /// <summary>Two callers handed the same cached read before either reads it each read all of it.</summary>
        [Fact]
        public void TwoCallersOfACachedRead_EachReadAllOfIt()
        {
            try
            {
                var first = App_Session.HttpClientDbApi.GetAsync("app/Membership/List", 60).GetAwaiter().GetResult();
                var second = App_Session.HttpClientDbApi.GetAsync("app/Membership/List", 60).GetAwaiter().GetResult();
                Assert.Equal("Annual pass", (string)second.Content.ReadAsAsync<Newtonsoft.Json.Linq.JArray>().Result.Single()["Name"]);
                Assert.Equal("Annual pass", (string)first.Content.ReadAsAsync<Newtonsoft.Json.Linq.JArray>().Result.Single()["Name"]);
            }
            finally
            {
                NxHttpClient.ResetCache();
            }
        }

        /// <summary>
        /// A screen minimised by its minimise button and opened again from its menu comes back as it
        /// was: the till, maximised, by the box the main menu shows for it (Mono gave it back as a
        /// bare title bar); Departures, opened at its size in a large window (Mono left it an icon).
        /// </summary>
        [Fact]
        public void AMinimisedScreen_OpenedAgainFromItsMenu_ComesBackAsItWas()
        {
            FormWindowState tillState = FormWindowState.Minimized;
            System.Drawing.Rectangle tillOpened = default(System.Drawing.Rectangle), tillBack = default(System.Drawing.Rectangle);
            System.Drawing.Rectangle departuresOpened = default(System.Drawing.Rectangle), departuresBack = default(System.Drawing.Rectangle);
            UiQueue.OnMainWindow((main, context) =>
            {
                var till = main.ShowForm("welrarix.NxPos");
                GateUi.PumpUntil(() => context.RunPosted() && till.Visible);
                tillOpened = till.Bounds;
                // The minimise box of the maximised till's control strip: the last box on the main menu.
                main.MainMenuStrip.Items.Cast<ToolStripItem>().Last(i => i.GetType().Name == "ControlBoxMenuItem").PerformClick();
                GateUi.PumpUntil(() => context.RunPosted() && till.WindowState == FormWindowState.Minimized);
                main.ShowForm("welrarix.NxPos");
                GateUi.PumpUntil(() => context.RunPosted());
                tillState = till.WindowState;
                tillBack = till.Bounds;
                till.Close();

                main.ClientSize = new System.Drawing.Size(1590, 960);
                var departures = main.ShowForm("welrarix.Departures");
                GateUi.PumpUntil(() => context.RunPosted() && departures.Visible);
                departuresOpened = departures.Bounds;
                // What Mono's minimise button on a screen's own title bar does.
                departures.WindowState = FormWindowState.Minimized;
                GateUi.PumpUntil(() => context.RunPosted());
                main.ShowForm("welrarix.Departures");
                GateUi.PumpUntil(() => context.RunPosted());
                departuresBack = departures.Bounds;
            });

            Assert.Equal(FormWindowState.Maximized, tillState);
            Assert.Equal(tillOpened, tillBack);
            Assert.Equal(departuresOpened, departuresBack);
        }

        /// <summary>
        /// The operational status board adds " - Connected" (or " - Could not connect") to its Text once it has tried the
        /// hub: its title bar on the screen shows that Text, as a fresh paint of it (a resize) does.
        /// </summary>
        [Fact]
        public void AScreensTitleChangedWhileOpen_IsShownOnItsTitleBar()
        {
            int[] shown = null, repainted = null;
            UiQueue.OnMainWindow((main, context) =>
            {
                var board = main.ShowForm("welrarix.OperationalStatus");
                GateUi.PumpUntil(() => context.RunPosted() && board.Text.Contains(" - "));
                var settle = System.Diagnostics.Stopwatch.StartNew();
                GateUi.PumpUntil(() => context.RunPosted() && settle.ElapsedMilliseconds > 500);
                shown = TitleBarPixels(board);
                board.Width += 1;
                board.Width -= 1;
                settle.Restart();
                GateUi.PumpUntil(() => context.RunPosted() && settle.ElapsedMilliseconds > 500);
                repainted = TitleBarPixels(board);
            });

            Assert.Equal(0, shown.Zip(repainted, (a, b) => a == b ? 0 : 1).Sum());
        }

        /// <summary> The screen's title bar as the display shows it, its buttons left out. </summary>
        private static int[] TitleBarPixels(Form screen)
        {
            var window = screen.Parent.PointToScreen(screen.Location);
            int height = screen.PointToScreen(System.Drawing.Point.Empty).Y - window.Y;
            using (var strip = new System.Drawing.Bitmap(screen.Width - 80, height))
            {
                using (var g = System.Drawing.Graphics.FromImage(strip))
                {
                    g.CopyFromScreen(window, System.Drawing.Point.Empty, strip.Size);
                }
                return Enumerable.Range(0, strip.Width * strip.Height).Select(i => strip.GetPixel(i % strip.Width, i / strip.Width).ToArgb()).ToArray();
            }
        }

        /// <summary>
        /// A log is sent once and deleted; an old-format log that cannot be read is deleted and the
        /// logs after it are still sent.
        /// </summary>
        [Fact]
        public void UploadErrors_SendsALogOnceAndDeletesIt()
        {
            var root = typeof(App).GetProperty("Root", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            var settings = (IbisIni)root.GetType().GetProperty("Settings").GetValue(root);
            string director = settings.DirectorURL;
            settings.DirectorURL = App.Session.NxConnectionURL;
            try
            {
                // As App_Root.Initialise makes it at the start.
                Directory.CreateDirectory((string)root.GetType().GetProperty("ExceptionLogPath").GetValue(root));
                ErrorHelper.DeleteAllErrorLogs();
                ErrorHelper.WriteErrorToFile(new InvalidOperationException("The upload test's error"));

                Assert.Equal(1, ErrorHelper.UploadErrorsToDirector());
                Assert.Equal(0, ErrorHelper.UploadErrorsToDirector());
                Assert.Single(_Server.Store["errors"].All());

                // An old-format log whose last section has no end marker, newer than a log that reads.
                ErrorHelper.WriteErrorToFile(new InvalidOperationException("The upload test's second error"));
                string old = Path.Combine((string)root.GetType().GetProperty("ExceptionLogPath").GetValue(root), "20200101_00_00_00.log");
                File.WriteAllText(old, "Version:::1.0:::Version\r\nError:::Disk full");
                File.SetLastWriteTime(old, DateTime.Now.AddMinutes(1));
                Assert.Equal(1, ErrorHelper.UploadErrorsToDirector());
                Assert.False(File.Exists(old));
                Assert.Equal(2, _Server.Store["errors"].All().Count);
            }
            finally
            {
                settings.DirectorURL = director;
            }
        }
    }
}
