/*
 * Drives the NxEngine that NxLogin.CreateNxEngineObject returns, checking its effects in the store
 * of an EngineServer. Each test gets a new server, a new engine and a fresh ini file name. Macros
 * go through Run, and reads go through Query. Rows packs record sets into RawData strings for
 * nxsavebooking. Dispose removes the ini file from the settings folders and then disposes the
 * server. Membership in the ClientSession collection keeps xUnit from running these tests in
 * parallel with others in that collection.
 */
extern alias welrarixapp;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using NxServer.Server;
using WelraRix.VB.Comms;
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
        /// <summary>
        /// Only fixes the name handed to ClientServer.
        /// </summary>
        private sealed class EngineServer : ClientServer
        {
            public EngineServer() : base("NXENGTEST")
            {
            }
        }

        private readonly EngineServer _Server = new EngineServer();
        /// <summary>
        /// Six hex digits from a new Guid give each test instance its own ini file, so the macro
        /// tests do not read another test's values.
        /// </summary>
        private readonly string _LegacyIni = "NXENGTEST" + Guid.NewGuid().ToString("N").Substring(0, 6) + "legacy.ini";
        /// <summary>
        /// Field initializers run in declaration order, so the engine is created after _Server.
        /// </summary>
        private readonly NxEngine _Engine = new NxLogin().CreateNxEngineObject(false);

        public void Dispose()
        {
            // The ini the macros wrote: in the master settings folder, and the user's when it has one.
            var root = typeof(App).GetProperty("Root", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
            foreach (var folder in new[] { "SettingsPathMaster", "SettingsPathUser" })
            {
                var path = (string)root.GetType().GetProperty(folder).GetValue(root);
                // A folder that reports no path, such as a missing user folder, is skipped.
                if (path != null)
                {
                    File.Delete(Path.Combine(path, _LegacyIni));
                }
            }
            _Server.Dispose();
        }

        /// <summary>
        /// Wraps RunMacro's ref parameters. The args array itself is handed over, so a macro can
        /// write results into its elements, as GetIniValue does into args[4]. The error outputs
        /// start at 0 and "".
        /// </summary>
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
            // Slot 4 starts as null and comes back holding the value the previous macro wrote.
            Assert.True(Run("GetIniValue", args, out errorNum, out errorDesc));

            Assert.Equal(0, errorNum);
            Assert.Equal("bookings.rpt", args[4]);
        }

        [Fact]
        public void Query_ReadsTheUsersFromTheClientsCache()
        {
            // With false, the query returns the single cached user, admin.
            NxData users = _Engine.Query("SELECT SysUserID, LogonName FROM SysUser", false);

            Assert.Equal(1, users.RowCount());
            Assert.Equal("admin", users.get_FieldAsString("LogonName"));
        }

        [Fact]
        public void NxData_EditedAndSaved_IsWrittenToTheServer()
        {
            // With true, the returned set can be edited. Update records the change in the set, and
            // WriteDb sends it to the server store checked below.
            NxData users = _Engine.Query("SELECT SysUserID, LogonName, FullName FROM SysUser", true);
            users.set_FieldAsString("FullName", "Chief Administrator");
            users.Update();
            _Engine.WriteDb();

            Assert.Equal("Chief Administrator", Json.Str(_Server.Store["users"].First(p => Json.Str(p, "LogonName") == "admin"), "FullName"));
        }

        /// <summary>A record set's raw data, as a VB6 screen hands its rows over.</summary>
        private static string Rows(string fields, params object[][] rows)
        {
            var data = new NxData();
            data.AddFields(fields);
            data.Name = "Rows";
            foreach (var row in rows)
            {
                data.AddNew();
                for (int i = 0; i < row.Length; i++)
                {
                    // Each value is turned into text with the invariant culture, so 120m becomes
                    // "120" whatever the machine's culture. It is then written into the field by
                    // position.
                    data.set_FieldAsString(i, Convert.ToString(row[i], CultureInfo.InvariantCulture));
                }
            }
            return data.RawData;
        }

        [Fact]
        public void NxSaveBooking_KeepsTheBookingOnTheServerAndGivesItsKeysBack()
        {
            int errorNum;
            string errorDesc;
            var day = DateTime.Today.AddDays(3).AddHours(9);
            // Header and booking are two-row arrays, with column names in row 0 and values in row
            // 1. The 0 keys in [1, 0] are replaced by the macro with the saved keys.
            var header = new object[,] { { "TourHeaderID", "PaxName", "PAX", "StartDateTime", "AccountCodeAgent", "Voucher" }, { 0, "Ana Rua", 2, day, "AGENTA", "V-88" } };
            // The booking also carries NoSuchColumn, and the save still succeeds with it.
            var booking = new object[,] { { "TourBookID", "BookStatusE", "SaleTypeE", "ProdCode", "StartDateTime", "Pax", "AmountInc", "BookName", "NoSuchColumn" }, { 0, 10, 10, "JET1", day, 2, 240m, "Ana Rua", "x" } };
            string details = Rows("OptionCode=S, Units=N, UnitPriceInc=C, AmountInc=C", new object[] { "ADULT", 2, 120m, 240m });
            string services = Rows("gkServiceAvailCode=S, ServiceCode=S, Places=N", new object[] { "SA1", "JET", 2 }, new object[] { "SA2", "BUS", 2 });
            string selected = Rows("gkServiceAvailCode=S", new object[] { "SA2" });
            string notes = Rows("NoteTypeE=N, BookNote=S", new object[] { 1, "Window seat" });
            var args = new object[] { null, header, booking, true, details, services, selected, notes, "Paid by card", "" };

            Assert.True(Run("nxsavebooking", args, out errorNum, out errorDesc));

            // The macro sets the first argument to "".
            Assert.Equal("", args[0]);
            var saved = Assert.Single(_Server.Store["tourBookings"].All());
            Assert.Equal(Json.Long(saved, "Pk_TourBooking"), Convert.ToInt64(booking[1, 0]));
            Assert.Equal(Json.Long(saved, "TourHeaderID"), Convert.ToInt64(header[1, 0]));
            // The columns map as follows: booking Pax becomes Places, header AccountCodeAgent
            // becomes AccountCode, BookName becomes BookingName, and the ninth argument becomes
            // PrivateNote.
            Assert.Equal(new object[] { "JET1", 2, "AGENTA", "Ana Rua", "Paid by card" }, new object[] { Json.Str(saved, "ProdCode"), Json.Int(saved, "Places"), Json.Str(saved, "AccountCode"), Json.Str(saved, "BookingName"), Json.Str(saved, "PrivateNote") });
            Assert.Equal("ADULT", Json.Str(_Server.Store["tourBookDetails"].Find("TourBookID", Json.Long(saved, "Pk_TourBooking")), "OptionCode"));
            // Only SA2, the one code listed in the selected rows, is flagged Selected.
            Assert.Equal(new[] { "SA2" }, _Server.Store["tourBookServices"].Where(p => Json.Bool(p, "Selected")).Select(p => Json.Str(p, "gkServiceAvailCode")));
            Assert.Equal("Window seat", Json.Str(Assert.Single(_Server.Store["tourBookNotes"].All()), "BookNote"));
        }

        [Fact]
        public void UnknownMacro_IsReportedAsError9999()
        {
            int errorNum;
            string errorDesc;

            // An unknown macro still returns true. The failure is reported through errorNum 9999
            // and a message that uses the lowercased name.
            Assert.True(Run("NoSuchMacro", new object[0], out errorNum, out errorDesc));

            Assert.Equal(9999, errorNum);
            Assert.Equal("Macro 'nosuchmacro' is not handled", errorDesc);
        }
    }
}
