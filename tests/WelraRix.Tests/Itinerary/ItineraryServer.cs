extern alias welrarixapp;
using System;
using System.Reflection;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using WelraRix.Tests.Departures;
using WelraRix.Tests.GateController;
using welrarixapp::WelraRix.App.Session;
using ItineraryForm = welrarixapp::WelraRix.App.Forms.Itinerary.ItineraryForm;

namespace WelraRix.Tests.Itinerary
{
    /// <summary>
    /// The server stand-in with an operator's jet boat ride (adult 99, child 59 this season) and
    /// its departure tomorrow at 9 with 10 places, a package of the ride and a T-shirt, a
    /// customer, and the client's session on it.
    /// </summary>
    public class ItineraryServer : ClientServer
    {
        /// <summary>
        /// Read once, when the server is built, and every key and seeded row derives from it, so
        /// the seed and the keys agree even if a test runs past midnight.
        /// </summary>
        public readonly DateTime Day = DateTime.Today.AddDays(1);
        /// <summary>
        /// Adding 9 hours to the midnight of Day always gives a time part of T0900, so the key
        /// reads "departure.&lt;yyyyMMdd&gt;T0900.JET1". It must match the DepartureCode seeded in
        /// Seed for the form to find the run.
        /// </summary>
        public string JetKey => "departure." + Day.AddHours(9).ToString("yyyyMMddTHHmm") + ".JET1";
        /// <summary>
        /// The same date and time as JetKey, but prefixed with "package(JETPACK)." and naming the
        /// package seeded with Code JETPACK, so one run serves both the ride and the package.
        /// </summary>
        public string PackageKey => "package(JETPACK)." + Day.AddHours(9).ToString("yyyyMMddTHHmm") + ".JET1";

        public ItineraryServer() : base("ITINTEST")
        {
        }

        protected override void Seed()
        {
            // The product and the retail item share PLU 700, which the tests expect on the till
            // lines of both the ride and the package.
            Store["Product"].Add(JObject.Parse("{ ProductID: 70, ProdCode: 'JET1', ProdName: 'Jet boat ride', fk_Contact: 3, gkProdCode: 'JET1', Active: true, PLUcode: 700 }"));
            Store["RetailItem"].Add(JObject.Parse("{ ItemID: 50, PrimaryKey: 50, Active: true, ItemDesc: 'Jet boat ride', ItemGroup: 'Tours', ItemTypeE: 10, PLUcode: 700, PriceEx: 0, PriceInc: 0, PriceTypeE: 0, CostEx: 0 }"));
            // The season starts 30 days before today, so it covers both today and the run
            // tomorrow.
            Store["PriceSeason"].Add(JObject.Parse($"{{ PriceSeasonID: 1, fk_Contact: 3, SeasonCode: 'NOW', SeasonStart: '{DateTime.Today.AddDays(-30):yyyy-MM-dd}' }}"));
            // OrderNum sets the order of the options: ADULT at 0 comes first, and CHILD at 1 is
            // the second row of the booking tree.
            Store["PriceSeasonOption"].Add(JObject.Parse("{ PriceSeasonOptionID: 11, PriceSeasonID: 1, GkPriceCode: 'JET1', OptionCode: 'ADULT', OrderNum: 0, PlacesPU: 1, UnitPriceInc: 99 }"));
            Store["PriceSeasonOption"].Add(JObject.Parse("{ PriceSeasonOptionID: 12, PriceSeasonID: 1, GkPriceCode: 'JET1', OptionCode: 'CHILD', OrderNum: 1, PlacesPU: 1, UnitPriceInc: 59 }"));
            // Service run 1 holds 10 places. The departure below points at it through
            // Fk_ServiceAvail 1, so every booking and package on JetKey or PackageKey takes places
            // from these ten.
            Store["serviceAvail"].Add(JObject.Parse($"{{ Pk_ServiceAvail: 1, Fk_Service: 7, ServiceCode: 'JET', ServiceName: 'Jet boat', ServiceDateTime: '{Day:yyyy-MM-dd}T09:00:00', MaxPlaces: 10 }}"));
            Store["departures"].Add(JObject.Parse($"{{ DepartureCode: '{JetKey}', Fk_ServiceAvail: 1, Fk_Product: 70, ProductCode: 'JET1', ProductName: 'Jet boat ride', ProductTypeE: 10, ProductDateTime: '{Day:yyyy-MM-dd}T09:00:00' }}"));
            // Adults 2 is the package's default, which the tests see as two units of its single
            // option.
            Store["Package"].Add(JObject.Parse("{ PrimaryKey: 5, Code: 'JETPACK', Name: 'Jet and shirt', Adults: 2, Children: 0, Active: true }"));
            Store["PackageComponent"].Add(JObject.Parse("{ PrimaryKey: 51, Fk_Package: 5, Fk_Product: 70, Units: 1, DayOffset: 0, Group: 0, Active: true }"));
            Store["PackageComponent"].Add(JObject.Parse("{ PrimaryKey: 52, Fk_Package: 5, Fk_RetailItem: 3, Units: 1, DayOffset: 0, Group: 0, Active: true }"));
            Store["PackageOption"].Add(JObject.Parse("{ PrimaryKey: 61, Fk_Package: 5, Code: 'ADULT', Places: 1, ListOrder: 0, Active: true }"));
            // The package's ADULT price for each component: 89 for the ride here and 25 for the
            // retail component below. One adult costs 89 + 25 = 114, and the default two cost 228.
            Store["packageOptionPrices"].Add(JObject.Parse("{ Fk_PackageOption: 1, Fk_Package: 5, Fk_PackageComponent: 51, Fk_PackageComponentOption: 61, Code: 'ADULT', UnitPrice: 89 }"));
            Store["packageOptionPrices"].Add(JObject.Parse("{ Fk_PackageOption: 2, Fk_Package: 5, Fk_PackageComponent: 52, Fk_PackageComponentOption: 61, Code: 'ADULT', UnitPrice: 25 }"));
            Store["persons"].Add(JObject.Parse("{ Fk_Person: 41, NxID: 'P41', FirstName: 'Aroha', LastName: 'Ngata', Email: 'aroha@example.com', PhoneMobile: '021 555 0141' }"));
        }

        protected override void Connected(object root)
        {
            // The cache is reset before the base's connection steps, so the session begins with
            // nothing the itinerary API held from before.
            new welrarixapp::WelraRix.InternalAPI.ItineraryAPI(App_Session.HttpClientApi).CacheReset();
            // The till reads a sale through AutoMapper's maps, as Root.Initialise makes them once a process.
            ClientServer.InitialiseAutoMapper(root);
            base.Connected(root);
        }

        /// <summary>
        /// Opens the Itinerary screen on the test's UI thread and runs the steps against it,
        /// pumping what its awaits post until they end.
        /// </summary>
        public static void OnScreen(Func<ItineraryForm, Task> steps)
        {
            // The body runs on the UI thread UiQueue provides, and the context it is handed is
            // what the pump drains.
            UiQueue.Run(context =>
            {
                using (var form = new ItineraryForm())
                {
                    // The form is shown before the steps start, so controls that depend on a shown
                    // form exist when the steps run.
                    form.Show();
                    var run = steps(form);
                    // The loop ends only when RunPosted() reports true and the task has completed,
                    // within 30 s. PumpUntil throws a TimeoutException otherwise.
                    GateUi.PumpUntil(() => context.RunPosted() && run.IsCompleted, 30000);
                    // GetResult rethrows a failed step's exception as it was thrown, not wrapped,
                    // so a failed assert inside the steps fails the test. The using block then
                    // disposes the form.
                    run.GetAwaiter().GetResult();
                }
            });
        }

        /// <summary>The rows of the client's cache table of that type.</summary>
        public static System.Collections.Generic.List<T> Rows<T>() => CacheRows<T>();

        public static T Field<T>(ItineraryForm form, string name)
        {
            // Only instance fields declared on ItineraryForm itself are found. A name that matches
            // none makes GetField return null, and the call then throws a NullReferenceException.
            return (T)typeof(ItineraryForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        public static Task<T> Call<T>(ItineraryForm form, string method, params object[] args)
        {
            // An exception thrown before the method's first await comes wrapped in a
            // TargetInvocationException from Invoke. Later ones surface through the returned task.
            return (Task<T>)typeof(ItineraryForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        public static Task Call(ItineraryForm form, string method, params object[] args)
        {
            // For methods whose result is a plain Task. A Task<T> also passes the cast, since it
            // derives from Task.
            return (Task)typeof(ItineraryForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }
    }
}
