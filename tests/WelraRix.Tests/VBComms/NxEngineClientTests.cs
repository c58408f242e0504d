extern alias welrarixapp;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using NxServer.Server;
using WelraRix.Tests.Client;
using WelraRix.VB.Comms;
using welrarixapp::WelraRix.App.Session;
using welrarixapp::WelraRix.App.Session.Login;
using Xunit;
using App = welrarixapp::WelraRix.App.App;

namespace WelraRix.Tests.VBComms
{
    /// <summary>
    /// The legacy engine as the client makes it after logon (BaseLogin.CreateNxEngineObject),
    /// running its macros and queries against the client's cache and the server stand-in.
    /// </summary>
    [Collection("ClientSession")]
    public class NxEngineClientTests : IDisposable
    {
        private readonly HttpHost _Host;
        private readonly Store _Store = new Store();
        private readonly string _IniFile;
        private readonly string _LegacyIni;
        private readonly NxEngine _Engine;

        public NxEngineClientTests()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            _Store.LoadSeed(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"));
            _Host = new HttpHost(port, _Store, RouteTable.Discover());
            _Host.Start();

            string serverCode = "NXENGTEST" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string settingsPath = LogonTests.StartRoot();
            _IniFile = Path.Combine(settingsPath, serverCode + ".ini");
            _LegacyIni = serverCode + "legacy.ini";
            File.WriteAllLines(_IniFile, new[] { "[WelraRix-05]", "NxConnectionURL=http://127.0.0.1:" + port });
            string error;
            Assert.True(App.CreateSession(serverCode, App_Session.ConnectionMethodE.Nx, out error), error);

            var login = new NxLogin();
            login.Logon(null, App.Session.Settings, "admin", "welrarix", null, false);
            login.SystemInitialize(null, App.Session.Settings, false);
            _Engine = login.CreateNxEngineObject(false);
        }

        public void Dispose()
        {
            App.DestroySession();
            _Host.Stop();
            File.Delete(_IniFile);
            // The ini the macros wrote: in the master settings folder, and the user's when it has one.
            var root = typeof(App).GetProperty("Root", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
            foreach (var folder in new[] { "SettingsPathMaster", "SettingsPathUser" })
            {
                var path = (string)root.GetType().GetProperty(folder).GetValue(root);
                if (path != null)
                {
                    File.Delete(Path.Combine(path, _LegacyIni));
                }
            }
        }

        private bool Run(string macro, object[] args, out int errorNum, out string errorDesc)
        {
            object text = macro;
            object macroParams = args;
            errorNum = 0;
            errorDesc = "";
            return _Engine.RunMacro(ref text, ref macroParams, ref errorNum, ref errorDesc);
        }

        [Fact]
        public void SetIniValue_ThenGetIniValue_GivesTheValueBack()
        {
            int errorNum;
            string errorDesc;
            string file = _LegacyIni;

            Assert.True(Run("SetIniValue", new object[] { file, "Report", "LastFile", "", "bookings.rpt" }, out errorNum, out errorDesc));
            var args = new object[] { file, "Report", "LastFile", "~", null };
            Assert.True(Run("GetIniValue", args, out errorNum, out errorDesc));

            Assert.Equal(0, errorNum);
            Assert.Equal("bookings.rpt", args[4]);
        }

        [Fact]
        public void Query_ReadsTheUsersFromTheClientsCache()
        {
            NxData users = _Engine.Query("SELECT SysUserID, LogonName FROM SysUser", false);

            Assert.Equal(1, users.RowCount());
            Assert.Equal("admin", users.get_FieldAsString("LogonName"));
        }

        [Fact]
        public void NxData_EditedAndSaved_IsWrittenToTheServer()
        {
            NxData users = _Engine.Query("SELECT SysUserID, LogonName, FullName FROM SysUser", true);
            users.set_FieldAsString("FullName", "Chief Administrator");
            users.Update();
            _Engine.WriteDb();

            Assert.Equal("Chief Administrator", Json.Str(_Store["users"].First(p => Json.Str(p, "LogonName") == "admin"), "FullName"));
        }

        [Fact]
        public void UnknownMacro_IsReportedAsError9999()
        {
            int errorNum;
            string errorDesc;

            Assert.True(Run("NoSuchMacro", new object[0], out errorNum, out errorDesc));

            Assert.Equal(9999, errorNum);
            Assert.Equal("Macro 'nosuchmacro' is not handled", errorDesc);
        }
    }
}
