extern alias welrarixapp;
using System;
using System.IO;
using System.Reflection;
using System.Drawing;
using NxServer.Server;
using WelraRix.Tests.GateController;
using welrarixapp::WelraRix.App.Forms.Shell;
using welrarixapp::WelraRix.App.Exceptions;
using welrarixapp::WelraRix.App.Root;
using welrarixapp::WelraRix.App.Session.Login;
using Xunit;
using App = welrarixapp::WelraRix.App.App;

namespace WelraRix.Tests.Client
{
    /// <summary>
    /// The client's logon as the logon form runs it (App.CreateSession, NxLogin.Logon and
    /// SystemInitialize), against the server stand-in with its shipped seed.
    /// </summary>
    [Collection("ClientSession")]
    public class LogonTests : IDisposable
    {
        private sealed class LogonServer : ClientServer
        {
            public LogonServer() : base("LOGONTEST")
            {
            }

            /// <summary>The session only: each test logs on itself.</summary>
            protected override void Connected(object root)
            {
            }
        }

        private readonly LogonServer _Server = new LogonServer();

        /// <summary>
        /// Makes App.Root as Program.Main does; gives its settings folder.
        /// </summary>
        internal static string StartRoot()
        {
            var appType = typeof(App);
            var rootType = appType.Assembly.GetType("WelraRix.App.Root.App_Root");
            var root = Activator.CreateInstance(rootType, true);
            appType.GetProperty("Root", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).SetValue(null, root);
            return (string)rootType.GetProperty("SettingsPath").GetValue(root);
        }

        public void Dispose()
        {
            _Server.Dispose();
        }

        [Fact]
        public void Logon_WithTheSeededUser_GivesASessionAndItsCache()
        {
            var login = new NxLogin();
            login.Logon(null, App.Session.Settings, "admin", "welrarix", null, false);

            Assert.Equal(1, App.Session.UserSessionData.UserID);
            Assert.Equal("ADM", App.CurrentUserCode);

            // The cache is built from the server's schema and rows; the session reads its user there.
            login.SystemInitialize(null, App.Session.Settings, false);
            Assert.Equal("admin", App.Session.User.LogonName);
            Assert.False(App.Session.IsIbisUser);
        }

        [Fact]
        public void SystemSettings_SavedThroughTheCache_AreKeptByTheServer()
        {
            var login = new NxLogin();
            login.Logon(null, App.Session.Settings, "admin", "welrarix", null, false);
            login.SystemInitialize(null, App.Session.Settings, false);
            Assert.Equal("Thank you", App.Session.SysSettings.POS_ReceiptFooter);

            // One setting changed, one set for the first time: an update and an insert pushed.
            App.Session.SysSettings.POS_ReceiptFooter = "See you soon";
            App.Session.SysSettings.Email_Stock = "stock@welrarix.example";
            App.Session.SaveSysSettings();

            Func<string, string> serverValue = name => Json.Str(_Server.Store["settings"].First(p => Json.Same(p, "Scope", "System") && Json.Same(p, "Name", name)), "Value");
            Assert.Equal("See you soon", serverValue("POS_ReceiptFooter"));
            Assert.Equal("stock@welrarix.example", serverValue("Email_Stock"));
            // Read back from the cache, which the push's reply brought up to the server.
            Assert.Equal("stock@welrarix.example", App.Session.SysSettings.Email_Stock);
        }

        [Fact]
        public void Logon_WithAWrongPassword_GivesTheServersMessage()
        {
            var ex = Assert.Throws<NxLogonException>(() => new NxLogin().Logon(null, App.Session.Settings, "admin", "wrong", null, false));

            Assert.Equal("Invalid logon name or password.", ex.Message);
        }

        /// <summary>
        /// The password prompt that a right click on the logon's server button opens for the
        /// versions tab shows the whole of its message, on as many lines as it takes.
        /// </summary>
        [Fact]
        public void TheVersionsTabsPasswordPrompt_ShowsItsWholeMessage()
        {
            GateUi.Run(() =>
            {
                DevExpress.XtraEditors.LabelControl message = null;
                GateUi.WhenShown<popPassword>(prompt => { message = GateUi.Find<DevExpress.XtraEditors.LabelControl>(prompt); prompt.Close(); });
                new popPassword(false).ShowAsDialogue("!", "Password required for versions tab", false, "A password is required to show the versions.Please enter to continue");

                int needed = message.GetPreferredSize(new Size(message.Width, 0)).Height;
                Assert.True(message.Height >= needed, $"The message is {message.Height} high; its lines take {needed}.");
            });
        }

        [Fact]
        public void MicrosoftSignIn_TheShippedRunFilesMakeItsClient()
        {
            // The run folder's ibis.ini, as App_Root reads it beside the exe.
            var root = typeof(App).GetProperty("Root", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            var settings = root.GetType().GetProperty("Settings");
            settings.SetValue(root, new IbisIni(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../WelraRix.App/run/ibis.ini"), null, false));
            var program = typeof(App).Assembly.GetType("WelraRix.App.Program");

            program.GetMethod("InitializeMicrosoftIdentity").Invoke(null, null);

            Assert.NotNull(program.GetProperty("PublicClientApp").GetValue(null));
        }
    }
}
