using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Identity.Client;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Helpers;
using WelraRix.App.Root;
using WelraRix.Components.Classes;

namespace WelraRix.App
{
    /// <summary>
    /// The client's start: the settings root (ibis.ini), then the logon window, which opens the
    /// main window for each logon until the user exits.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The Microsoft sign-in client, from InitializeMicrosoftIdentity; null while ibis.ini names
        /// no application ([MicrosoftIdentity] ClientId).
        /// </summary>
        public static IPublicClientApplication PublicClientApp { get; private set; }

        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (sender, e) => ShowError(e.Exception);
            // Mono's WinForms context drops what a posted callback throws (an async event handler's
            // error among them); this one hands it to ThreadException, as .NET's does.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(new UiSynchronizationContext());

            App.Root = new App_Root();
            LogAppState("Program - Start");
            Application.Run(new LogonForm());
            LogAppState("Program - End");
        }

        /// <summary>
        /// An error no screen caught: written to the error log (a failed logon is not) and shown.
        /// </summary>
        private static void ShowError(Exception ex)
        {
            if (!(ex is WelraRix.App.Exceptions.NxLogonException))
            {
                ErrorHelper.WriteErrorToFile(ex);
            }
            NxDialogExtra.Critical(Form.ActiveForm, ex.GetBaseException().Message, "WelraRix");
        }

        private sealed class UiSynchronizationContext : SynchronizationContext
        {
            private readonly WindowsFormsSynchronizationContext _inner = new WindowsFormsSynchronizationContext();

            public override void Post(SendOrPostCallback d, object state)
            {
                _inner.Post(s =>
                {
                    try
                    {
                        d(s);
                    }
                    catch (Exception ex)
                    {
                        Application.OnThreadException(ex);
                    }
                }, state);
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                _inner.Send(d, state);
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }

        /// <summary>
        /// Writes a line of the program's state (memory, open windows) to the trace.
        /// </summary>
        public static void LogAppState(string state)
        {
            Trace.WriteLine($"{state}: {GC.GetTotalMemory(false) / 1024} KB in use, {Application.OpenForms.Count} windows open", "App");
        }

        /// <summary>
        /// Builds the Microsoft sign-in client for the application and tenant ibis.ini names
        /// ([MicrosoftIdentity] ClientId, TenantId; "common" when no tenant is given).
        /// </summary>
        public static void InitializeMicrosoftIdentity()
        {
            string clientId = App.Root.Settings.GetValue(MicrosoftIdentity.IniSection, "ClientId", "");
            if (string.IsNullOrEmpty(clientId))
            {
                PublicClientApp = null;
                return;
            }
            string tenantId = App.Root.Settings.GetValue(MicrosoftIdentity.IniSection, "TenantId", "");
            PublicClientApp = PublicClientApplicationBuilder.Create(clientId)
                .WithAuthority(AzureCloudInstance.AzurePublic, string.IsNullOrEmpty(tenantId) ? "common" : tenantId)
                .WithDefaultRedirectUri()
                .Build();
        }
    }

    /// <summary>
    /// The Microsoft sign-in settings of ibis.ini.
    /// </summary>
    public static class MicrosoftIdentity
    {
        public const string IniSection = "MicrosoftIdentity";

        /// <summary>
        /// The scopes of the server's API ([MicrosoftIdentity] NxServerApiScope, e.g.
        /// "api://&lt;server application&gt;/access_as_user").
        /// </summary>
        public static string[] Application_Key_NxServerAPI
        {
            get { return new[] { App.Root.Settings.GetValue(IniSection, "NxServerApiScope", "") }; }
        }
    }
}
