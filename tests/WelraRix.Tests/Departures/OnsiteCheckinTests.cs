/*
 * Tests on-site check-in in two ways: through the check-in API against an in-process departures
 * server, and through the check-in form driven on the UI queue. The first test puts two guests of
 * booking 501 into the server's store, saves a weight for one of them and checks that check-in
 * codes are handed out in order and kept when a guest is checked in again. The second test turns
 * on automatic weighing in the shared machine settings and points the scales at a temporary file.
 * Its finally block puts the settings and the environment variable back.
 */
extern alias welrarixapp;
using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WelraRix.Tests.GateController;
using welrarixapp::WelraRix.App.Forms.Booking;
using welrarixapp::WelraRix.App.Session;
using welrarixapp::WelraRix.InternalAPI;
using Xunit;

namespace WelraRix.Tests.Departures
{
    /// <summary>
    /// The on-site check-in of a guest (popCheckinSOLRINIA's save): the weight is kept and the
    /// guest gets the day's next check-in code, the one the pass prints.
    /// </summary>
    [Collection("ClientSession")]
    public class OnsiteCheckinTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own server, which
        /// Dispose shuts down.
        /// </summary>
        private readonly DeparturesServer Server = new DeparturesServer();
        /// <summary>
        /// Uses the session-wide HTTP client; the ClientSession collection stops these tests from
        /// running in parallel with other tests that share it.
        /// </summary>
        private readonly CheckinAPI Checkin = new CheckinAPI(App_Session.HttpClientApi);

        public void Dispose()
        {
            Server.Dispose();
        }

        [Fact]
        public async Task Guest_IsWeighedAndNumberedOnce()
        {
            // The seeded runs are dated on the server's Day, so both guests belong to the day the
            // codes are counted for.
            string d = Server.Day.ToString("yyyy-MM-dd");
            Server.Store["onsiteCheckins"].Add(JObject.Parse($"{{ Fk_TourBookPerson: 9001, Fk_TourBooking: 501, FirstName: 'Ana', LastName: 'Rua', ProductName: 'Jet boat 09:00', ProductDateTime: '{d}T09:00:00' }}"));
            Server.Store["onsiteCheckins"].Add(JObject.Parse($"{{ Fk_TourBookPerson: 9002, Fk_TourBooking: 501, FirstName: 'Mia', LastName: 'Rua', ProductName: 'Jet boat 09:00', ProductDateTime: '{d}T09:00:00' }}"));

            // Mia (9002) is numbered before Ana (9001) even though she was added second, so the
            // codes follow the order of check-in, not the order in the store.
            var mia = await Checkin.Get_OnsiteCheckin(9002);
            mia.Weight = 72;
            await Checkin.Put_OnsiteCheckin(mia, "admin");
            Assert.Equal("SC001", await Checkin.Method_SetSOLRINIACheckinCode(9002));
            // A guest checked in again keeps the code; the next guest gets the next one.
            Assert.Equal("SC001", await Checkin.Method_SetSOLRINIACheckinCode(9002));
            Assert.Equal("SC002", await Checkin.Method_SetSOLRINIACheckinCode(9001));

            // Reading the guest again shows that the weight and the code were stored, not just
            // returned by the calls.
            mia = await Checkin.Get_OnsiteCheckin(9002);
            Assert.Equal(72, mia.Weight);
            Assert.Equal("SC001", mia.CheckinCode);
            // An id the store does not hold makes the get throw; any exception type passes.
            await Assert.ThrowsAnyAsync<Exception>(() => Checkin.Get_OnsiteCheckin(9999));
        }

        /// <summary>
        /// With automatic weighing on, the weight box is locked while the scales answer; once they
        /// stop, Reset scales says so and frees the box, so the weight can be typed in.
        /// </summary>
        [Fact]
        public void ScalesLostAtReset_FreeTheWeightBox()
        {
            var machine = welrarixapp::WelraRix.App.App.Session.SettingsMachine;
            // The test later deletes this file to make the scales stop answering; until then it
            // gives a reading of 72.4.
            string scales = Path.GetTempFileName();
            File.WriteAllText(scales, "72.4");
            Environment.SetEnvironmentVariable("WELRARIX_SCALES_FILE", scales);
            // Save the machine settings on the shared session so that finally can restore them;
            // otherwise automatic weighing and COM9 would carry over into later tests.
            bool automatic = machine.SOLRINIACheckin_AutomaticWeight;
            string port = machine.ScalesReaderCOMPort;
            machine.SOLRINIACheckin_AutomaticWeight = true;
            machine.ScalesReaderCOMPort = "COM9";
            // lockedAfterReset starts as true, so the final assert fails if the UI run never
            // reaches the reset.
            bool lockedWithScales = false, lockedAfterReset = true, told = false;
            try
            {
                UiQueue.Run(context =>
                {
                    using (var form = new popCheckinSOLRINIA())
                    {
                        var weight = GateUi.Field<DevExpress.XtraEditors.TextEdit>(form, "TxtWeighInput");
                        // The handlers are private, so they are invoked by reflection; a null args
                        // array suits a method with no parameters.
                        Action<string, object[]> call = (name, args) => typeof(popCheckinSOLRINIA).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
                        // The scales are checked while the file still exists, which should lock
                        // the weight box.
                        call("CheckScales", null);
                        lockedWithScales = weight.ReadOnly;
                        File.Delete(scales);
                        // The handler is registered before the click because the error box is
                        // modal. Matching on its title means only that box is closed, and closing
                        // it lets the click return.
                        GateUi.WhenShown<Form>(box => { told = true; box.Close(); }, box => box.Text == "Error Reading Scales");
                        call("btnResetScales_Click", new object[] { null, EventArgs.Empty });
                        lockedAfterReset = weight.ReadOnly;
                    }
                });
            }
            finally
            {
                // This runs even if the UI run throws. File.Delete does not throw when the file is
                // already gone.
                Environment.SetEnvironmentVariable("WELRARIX_SCALES_FILE", null);
                machine.SOLRINIACheckin_AutomaticWeight = automatic;
                machine.ScalesReaderCOMPort = port;
                File.Delete(scales);
            }
            // The asserts run outside the UI run, after the cleanup.
            Assert.True(lockedWithScales);
            Assert.True(told);
            Assert.False(lockedAfterReset);
        }
    }
}
