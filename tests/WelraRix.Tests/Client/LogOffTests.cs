extern alias welrarixapp;
using System;
using System.Windows.Forms;
using WelraRix.Tests.Departures;
using WelraRix.Tests.GateController;
using Xunit;
using App = welrarixapp::WelraRix.App.App;
using MainForm = welrarixapp::WelraRix.App.Forms.Shell.MainForm;

namespace WelraRix.Tests.Client
{
    /// <summary>
    /// Log off from the main window (WelraRix > Log off, MainForm.DoClose) with screens open.
    /// </summary>
    [Collection("ClientSession")]
    public class LogOffTests : IDisposable
    {
        private sealed class LogOffServer : ClientServer
        {
            public LogOffServer() : base("LOGOFFTEST")
            {
            }
        }

        private readonly LogOffServer _Server = new LogOffServer();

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
    }
}
