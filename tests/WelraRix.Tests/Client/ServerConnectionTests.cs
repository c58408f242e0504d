/*
 * Adds a uniquely named server connection through App.Root by reflection and checks that the list
 * holds it with its address and connection method. It also checks that adding the same code again
 * fails. LogonTests.StartRoot must run first: it creates App.Root and returns the settings folder,
 * where the test deletes the connection's ini file afterwards.
 */
extern alias welrarixapp;
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using welrarixapp::WelraRix.App.Session;
using Xunit;
using App = welrarixapp::WelraRix.App.App;

namespace WelraRix.Tests.Client
{
    /// <summary>
    /// The server list of the logon window, as ServerConnectionForm edits it through App.Root.
    /// </summary>
    [Collection("ClientSession")]
    public class ServerConnectionTests
    {
        [Fact]
        public void NewServer_IsListedWithItsAddress_AndItsCodeCanNotBeAddedTwice()
        {
            string folder = LogonTests.StartRoot();
            // App.Root is internal to the client: its members are reached as the form reaches them, by name.
            object root = typeof(App).GetProperty("Root", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            // Reflection wraps whatever the method throws in a TargetInvocationException, so the
            // inner exception is rethrown for the asserts to see the type the method threw.
            Func<string, ServerIni> addServerConnection = c =>
            {
                try
                {
                    return (ServerIni)root.GetType().GetMethod("AddServerConnection").Invoke(root, new object[] { c });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            };
            // A fresh code each run, so a file left by an earlier run cannot make the first add
            // fail.
            string code = "LISTTEST" + Guid.NewGuid().ToString("N").Substring(0, 6);
            try
            {
                ServerIni server = addServerConnection(code);
                server.ConnectionMethod = App.GetConnectionMethodDescription(App_Session.ConnectionMethodE.Nx);
                server.NxConnectionURL = "http://127.0.0.1:8405";

                var list = (List<ServerIni>)root.GetType().GetProperty("ServerConnectionList").GetValue(root);
                // Server codes are matched without regard to case.
                var listed = list.Single(p => p.ServerCode.Equals(code, StringComparison.OrdinalIgnoreCase));
                Assert.Equal("http://127.0.0.1:8405", listed.NxConnectionURL);
                Assert.Equal(App_Session.ConnectionMethodE.Nx, listed.ConnectionMethodE);
                // Assert.Throws needs exactly Exception, not a subclass of it.
                var ex = Assert.Throws<Exception>(() => addServerConnection(code));
                Assert.Equal("Server code already exists: " + code, ex.Message);
            }
            finally
            {
                // Removes the connection's ini file from the settings folder whether or not the
                // asserts passed.
                File.Delete(Path.Combine(folder, code + ".ini"));
            }
        }
    }
}
