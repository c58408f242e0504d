// Stand-in for the client's server (NxServer): the routes of the departures, check-in and
// operations screens. Collections:
//   serviceAvail {Pk_ServiceAvail, Fk_Service, ServiceCode, ServiceName, ServiceDateTime, MaxPlaces,
//                 CheckinRequired, OperatorID, Confirmed, Note}   one run of a service
//   departures   {DepartureCode, Fk_ServiceAvail, Fk_Product, ProductCode, ProductName, ProductTypeE,
//                 GkContactCode, ProductDateTime, PickupDateTime, DepartureDateTime, SectorCodeStart,
//                 SectorCodeEnd, Note}                            a product sold on a run; the availability adds one
//                 for each product whose component (ProductComponent.fk_Service) uses a run's service
//   tourBookings {Pk_TourBooking, DepartureCode, ProdCode, ProductName, ProductTypeE, ProductDateTime,
//                 OperatorID, AccountCode, Voucher, SaleTypeE, BookStatusE, FirstName, LastName,
//                 BookingName, Email, Phone, Pickup, Dropoff, OperatorNote, Places, AmountInc,
//                 BalanceInc, Attention, CountryOrigin, ExtraInfo, CustomerType}
//   serviceResources {Fk_ServiceResource, ResourceName, Group, Note}, serviceResAvail (check-in
//   queues), bookPersons (people of bookings, TourBookPersonID and TourBookID; the aviation routes
//   keep theirs here too), sysLists {ID, ListID, ListText}, users {PIN}, and for
//   the resource planner operators and resourceAvail (ResourceBO shapes; a booking's resource run
//   is its Fk_ServiceResAvail); the
//   on-site check-in (popCheckinSOLRINIA) onsiteCheckins (CheckinBO.OnsiteCheckin) and checkinMeta;
//   for service availability services {Fk_Service, Code, Name, Active, Fk_Contact}, serviceTemplates
//   {Fk_ServiceTemplate, Name, Fk_Contact, ServiceDate} (a template's runs are serviceAvail rows with
//   its Fk_ServiceTemplate), serviceAvailLog, legacyTemplates, legacyTemplateServices, dayNotes.
// A run's places are shared by its departures: taken = places of its active bookings and the
// people of the packages on it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;
using NxServer.Server;

namespace NxServer.Routes
{
    public class DeparturesRoutes : IRouteFile
    {
        // TourBooking.eStatus Active, CheckedIn and Completed.
        private static readonly int[] ActiveStatuses = { 10, 15, 16 };
        private const int CheckedIn = 15;
        private static readonly Dictionary<int, string> StatusNames = new Dictionary<int, string>
        {
            { 0, "Default" }, { 5, "Unconfirmed" }, { 10, "Active" }, { 15, "CheckedIn" }, { 16, "Completed" }, { 20, "Cancelled" }, { 30, "Transferred" }, { 40, "NoService" },
        };
        private const int CharterProductType = 50;
        // TourBooking.eSaleType AgentAll: the balance is owed by the agent's account.
        private const int AgentAllSaleType = 10;

        public void Register(RouteTable routes)
        {
            routes.Rpc(GetAvailability, "Public_GetAvailability");
            routes.Map("GET", "api/app/Activity/availability/product", ProductAvailability);
            routes.Rpc(CreateCharterService, "Application_CreateCharterService");
            routes.Rpc(BookingSearch, "Application_BookingSearch");
            routes.Rpc(BookingForPos, "Application_BookingForPos2");
            routes.Rpc(ServiceAvailList, "Application_ServiceAvailList");
            routes.Rpc(BookingCheckinList, "Application_BookingCheckinList");
            routes.Rpc(BookingCheckin, "Application_BookingCheckin");
            routes.Rpc(CheckinMeta, "Application_GetCheckinMeta");
            routes.Rpc(CheckinList, "Application_GetCheckinList");
            routes.Rpc(GetCheckinServiceResAvail, "Application_GetCheckinServiceResAvail");
            routes.Rpc(SetCheckinServiceResAvail, "Application_SetCheckinServiceResAvail");
            routes.Rpc(GetSysList, "NxSystem_GetSysList");
            routes.Rpc(SetResourceLoads, "Application_SetTourBookPersonService");
            routes.Rpc(r => QueueReceipt(r, "Boarding pass"), "Receipt_BoardingPassByService");
            routes.Rpc(r => QueueReceipt(r, "Photo and video"), "Receipt_PhotoVideoForBooking");
            routes.Rpc(Ticket, "Receipt_Ticket");

            routes.Map("GET", "api/app/Staff/UserForPIN", UserForPIN);
            routes.Map("GET", "api/app/Booking/booking/summaries", BookingSummaries);
            routes.Map("GET", "api/app/Checkin/CheckinMeta", r => r.Store["checkinMeta"].All().FirstOrDefault() ?? new JObject());
            routes.Map("GET", "api/app/Checkin/OnsiteCheckin", GetOnsiteCheckin);
            routes.Map("PUT", "api/app/Checkin/OnsiteCheckin", PutOnsiteCheckin);
            routes.Map("GET", "api/app/Resource/ServiceResources", r => r.Store["serviceResources"].All());
            routes.Map("GET", "api/app/Resource/ServiceResAvail", ResourceServiceResAvail);
            routes.Map("PUT", "api/app/Resource/ServiceAvailResource", PutServiceAvailResource);
            routes.Map("GET", "api/app/Resource/OperatorCodes", r => r.Store["operators"].All());
            routes.Map("GET", "api/app/Resource/Bookings", ResourceBookings);
            routes.Map("PUT", "api/app/Resource/BookServiceResource", PutBookServiceResource);

            routes.Map("GET", "api/app/Service/Services", r => r.Store["services"].Where(p =>
                (!bool.Parse(r.Q("activeOnly") ?? "false") || Json.Bool(p, "Active")) && (r.QInt("fk_Contact") == 0 || Json.Int(p, "Fk_Contact") == r.QInt("fk_Contact"))));
            routes.Map("GET", "api/app/Service/ServiceAvail", GetServiceAvail);
            routes.Map("GET", "api/app/Service/BookingServices", BookingServices);
            routes.Map("GET", "api/app/Service/Bookings", ServiceBookings);
            routes.Map("GET", "api/app/Pos/Till", Till);
            routes.Map("PUT", "api/app/Service/ServiceAvail", PutServiceAvail);
            routes.Map("GET", "api/app/Service/Templates", r => r.Store["serviceTemplates"].Where(p => r.QInt("fk_Operator") == 0 || Json.Int(p, "Fk_Contact") == r.QInt("fk_Operator")));
            routes.Map("GET", "api/app/Service/ServiceTemplate", r => RunRows(r.Store, r.Store["serviceAvail"].Where(p => Json.Int(p, "Fk_ServiceTemplate") == r.QInt("fk_ServiceTemplate")), Csv(r.Q("fk_Service_CSV"))));
            routes.Map("PUT", "api/app/Service/ApplyTemplate", ApplyTemplate);
            routes.Map("PUT", "api/app/Service/CopyTemplate", CopyTemplate);
            routes.Map("GET", "api/app/Service/LegacyTemplates", r => r.Store["legacyTemplates"].All());
            routes.Map("GET", "api/app/Service/LegacyTemplate", LegacyTemplate);
            routes.Map("PUT", "api/app/Service/RebalanceServiceAvail", r => RunRows(r.Store, DayRuns(r.Store, QDate(r, "date"), QDate(r, "date")), new List<string>()).Count.ToString());
            routes.Map("GET", "api/dynamic/ObjectSummary", ObjectSummary);
            routes.Map("GET", "api/app/Service/History", r => r.Store["serviceAvailLog"].Where(p => Date(p, "ServiceDateTime").Date == QDate(r, "date").Date));
            routes.Map("GET", "api/app/Itinerary/DayNotes", r => r.Store["dayNotes"].Where(p => Date(p, "DateTime").Date >= QDate(r, "date").Date));
            routes.Map("PUT", "api/app/Itinerary/DayNote", r =>
            {
                if (string.IsNullOrWhiteSpace(Json.Str(r.BodyObject, "Note"))) throw new ApiError(400, "The day note is empty.");
                return Json.Int(r.Store["dayNotes"].Save(r.BodyObject, "Fk_DayNote"), "Fk_DayNote");
            });
        }

        #region Helpers
        internal static DateTime Date(JObject item, string field)
        {
            DateTime value;
            return DateTime.TryParse(Json.Str(item, field), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out value) ? value : DateTime.MinValue;
        }

        private static List<string> Csv(string text)
        {
            return (text ?? "").Split(',').Select(p => p.Trim()).Where(p => p.Length > 0).ToList();
        }

        internal static bool IsActive(JObject booking)
        {
            return ActiveStatuses.Contains(Json.Int(booking, "BookStatusE"));
        }

        internal static List<JObject> BookingsOfRun(Store store, int pkServiceAvail)
        {
            var codes = store["departures"].Where(p => Json.Int(p, "Fk_ServiceAvail") == pkServiceAvail).Select(p => Json.Str(p, "DepartureCode")).ToList();
            return store["tourBookings"].Where(p => codes.Contains(Json.Str(p, "DepartureCode"), StringComparer.OrdinalIgnoreCase));
        }

        private static int TakenPlaces(Store store, int pkServiceAvail)
        {
            return BookingsOfRun(store, pkServiceAvail).Where(IsActive).Sum(p => Json.Int(p, "Places")) + PackagePlaces(store, store["serviceAvail"].Find("Pk_ServiceAvail", pkServiceAvail));
        }

        /// <summary>The people of the live packages on the run: of each package line of a product sold on the run's service, at its time.</summary>
        internal static int PackagePlaces(Store store, JObject run)
        {
            var products = store["ProductComponent"].Where(p => Json.Int(p, "fk_Service") == Json.Int(run, "Fk_Service")).Select(p => Json.Long(p, "ProductID")).ToList();
            return store["itineraryComponents"].Where(p => !Json.Bool(p, "IsCancelled") && (DateTime?)Json.Get(p, "DateTime") == (DateTime?)Json.Get(run, "ServiceDateTime")
                && products.Contains(Json.Long(store["PackageComponent"].Find("PrimaryKey", Json.Long(p, "Fk_PackageComponent")), "Fk_Product"))).Sum(p => Json.Int(p, "Pax"));
        }

        /// <summary>The places left on the run that sells the product at that time (99 where none does).</summary>
        internal static int PlacesLeft(Store store, long fk_Product, DateTime when)
        {
            var run = ProductRuns(store, fk_Product, when, when).FirstOrDefault(p => (DateTime?)Json.Get(p, "ServiceDateTime") == when);
            return run == null ? 99 : Math.Max(0, OpenPlaces(run) - TakenPlaces(store, Json.Int(run, "Pk_ServiceAvail")));
        }

        /// <summary>The run's places to book: none once its policy is Inactive (ServiceAvail.eOnlinePolicy 0), as Service availability closes a run.</summary>
        internal static int OpenPlaces(JObject run)
        {
            return Json.Same(run, "OnlinePolicyE", 0) ? 0 : Json.Int(run, "MaxPlaces");
        }

        private static JObject Refuse(JObject dto, string message)
        {
            Json.Set(dto, "Error", message);
            return dto;
        }

        /// <summary>The booking's name; one saved blank (the Itinerary's unnamed booking) takes the first and last name, as check-in gives them.</summary>
        internal static string BookingName(JObject booking)
        {
            string name = Json.Str(booking, "BookingName");
            return string.IsNullOrWhiteSpace(name) ? $"{Json.Str(booking, "FirstName")} {Json.Str(booking, "LastName")}".Trim() : name;
        }
        #endregion

        #region Departures and availability
        /// <summary>
        /// AvailabilityDTO: the departures from WorkingDate for SearchDays, of the products and
        /// packages in ProductCode (a CSV; all when empty), on the sectors given, charters left out
        /// with HideCharterProducts.
        /// </summary>
        private static object GetAvailability(Request r)
        {
            var dto = r.BodyObject;
            var start = Date(dto, "WorkingDate").Date;
            var end = start.AddDays(Math.Max(1, Json.Int(dto, "SearchDays")));
            var codes = Csv(Json.Str(dto, "ProductCode"));
            var sectorFrom = Json.Str(dto, "SectorCodeStart");
            var sectorTo = Json.Str(dto, "SectorCodeEnd");
            bool hideCharters = Json.Bool(dto, "HideCharterProducts");

            AddRunDepartures(r.Store, start, end.AddTicks(-1));
            var runs = r.Store["serviceAvail"].All().ToDictionary(p => Json.Int(p, "Pk_ServiceAvail"));
            var departures = r.Store["departures"].All().Concat(PackageDepartures(r.Store, start, end.AddTicks(-1))).Where(p =>
            {
                var when = Date(p, "ProductDateTime");
                return when >= start && when < end
                    && (codes.Count == 0 || codes.Contains(Json.Str(p, "ProductCode"), StringComparer.OrdinalIgnoreCase))
                    && (string.IsNullOrEmpty(sectorFrom) || Json.Same(p, "SectorCodeStart", sectorFrom))
                    && (string.IsNullOrEmpty(sectorTo) || Json.Same(p, "SectorCodeEnd", sectorTo))
                    && !(hideCharters && Json.Int(p, "ProductTypeE") == CharterProductType);
            });

            var list = new JArray();
            foreach (var departure in departures.OrderBy(p => Date(p, "ProductDateTime")))
            {
                JObject run;
                runs.TryGetValue(Json.Int(departure, "Fk_ServiceAvail"), out run);
                int total = OpenPlaces(run);
                int taken = run == null ? 0 : TakenPlaces(r.Store, Json.Int(run, "Pk_ServiceAvail"));
                list.Add(new JObject
                {
                    ["Fk_Product"] = Json.Int(departure, "Fk_Product"),
                    ["DepartureCode"] = Json.Str(departure, "DepartureCode"),
                    ["TotalPlaces"] = total,
                    ["TakenPlaces"] = taken,
                    ["AvailPlaces"] = Math.Max(0, total - taken),
                    ["ProductName"] = Json.Str(departure, "ProductName"),
                    ["ProductCode"] = Json.Str(departure, "ProductCode"),
                    ["ProductDateTime"] = Json.Get(departure, "ProductDateTime"),
                    ["DepartureDateTime"] = Json.Get(departure, "DepartureDateTime") ?? Json.Get(departure, "ProductDateTime"),
                    ["PickupDateTime"] = Json.Get(departure, "PickupDateTime") ?? Json.Get(departure, "ProductDateTime"),
                    ["Note"] = Json.Str(departure, "Note"),
                    ["ServiceConfirmed"] = Json.Bool(run, "Confirmed"),
                    ["GkContactCode"] = Json.Str(departure, "GkContactCode"),
                });
            }
            Json.Set(dto, "Departures", list);
            Json.Set(dto, "Error", null);
            return dto;
        }

        /// <summary>
        /// ActivityBO.Departure rows: the departures of the product prodCode from startDate up to
        /// endDate, soonest first, with the places left on their runs (the hire popup's Transport
        /// keeps the hire times at which a product of the code "transport" departs).
        /// </summary>
        private static List<JObject> ProductAvailability(Request r)
        {
            DateTime start = QDate(r, "startDate"), end = QDate(r, "endDate");
            AddRunDepartures(r.Store, start, end.AddTicks(-1));
            return r.Store["departures"].Where(p => Json.Same(p, "ProductCode", r.Q("prodCode")) && Date(p, "ProductDateTime") >= start && Date(p, "ProductDateTime") < end)
                .OrderBy(p => Date(p, "ProductDateTime")).Select(p => new JObject
                {
                    ["Fk_Product"] = Json.Int(p, "Fk_Product"),
                    ["DepartureKey"] = Json.Str(p, "DepartureCode"),
                    ["ProdCode"] = Json.Str(p, "ProductCode"),
                    ["ProdName"] = Json.Str(p, "ProductName"),
                    ["ProdDateTime"] = Json.Get(p, "ProductDateTime"),
                    ["AvailPlaces"] = PlacesLeft(r.Store, Json.Long(p, "Fk_Product"), Date(p, "ProductDateTime")),
                }).ToList();
        }

        /// <summary>
        /// Keeps in departures, the first time it is asked for, a departure of each product whose
        /// component uses the service of a run of the days from start to end, at the run's time.
        /// Its code is the departure key the booking screens read (departure.yyyyMMddTHHmm.PRODCODE..).
        /// </summary>
        private static void AddRunDepartures(Store store, DateTime start, DateTime end)
        {
            foreach (var run in DayRuns(store, start, end))
            {
                foreach (var component in store["ProductComponent"].Where(p => Json.Int(p, "fk_Service") == Json.Int(run, "Fk_Service")))
                {
                    var product = store["Product"].Find("ProductID", Json.Int(component, "ProductID"));
                    var when = Date(run, "ServiceDateTime");
                    var code = $"departure.{when:yyyyMMddTHHmm}.{Json.Str(product, "ProdCode")}..";
                    if (product == null || store["departures"].Find("DepartureCode", code) != null) continue;
                    store["departures"].Add(new JObject
                    {
                        ["DepartureCode"] = code,
                        ["Fk_ServiceAvail"] = Json.Int(run, "Pk_ServiceAvail"),
                        ["Fk_Product"] = Json.Int(product, "ProductID"),
                        ["ProductCode"] = Json.Str(product, "ProdCode"),
                        ["ProductName"] = Json.Str(product, "ProdName"),
                        ["ProductTypeE"] = Json.Int(product, "ProdTypeE"),
                        ["GkContactCode"] = Json.Str(product, "gkContactCode"),
                        ["ProductDateTime"] = when,
                    });
                }
            }
        }

        /// <summary>
        /// The departures of the active packages from start to end: one at each run of a package's
        /// first product (lowest day offset) on a day its other products run too (each on its own
        /// day offset), with that run's places, keyed package(CODE).yyyyMMddTHHmm.PRODCODE as the
        /// package template reads it.
        /// </summary>
        private static IEnumerable<JObject> PackageDepartures(Store store, DateTime start, DateTime end)
        {
            foreach (var package in store["Package"].Where(p => Json.Bool(p, "Active")))
            {
                var components = store["PackageComponent"].Where(p => Json.Long(p, "Fk_Package") == Json.Long(package, "PrimaryKey") && Json.Bool(p, "Active") && Json.Long(p, "Fk_Product") != 0)
                    .OrderBy(p => Json.Int(p, "DayOffset")).ToList();
                if (components.Count == 0) continue;
                var first = store["Product"].Find("ProductID", Json.Long(components[0], "Fk_Product"));
                foreach (var run in ProductRuns(store, Json.Long(first, "ProductID"), start, end))
                {
                    var when = Date(run, "ServiceDateTime").AddDays(-Json.Int(components[0], "DayOffset"));
                    if (!components.All(c => ProductRuns(store, Json.Long(c, "Fk_Product"), when.AddDays(Json.Int(c, "DayOffset")), when.AddDays(Json.Int(c, "DayOffset"))).Any())) continue;
                    yield return new JObject
                    {
                        ["DepartureCode"] = $"package({Json.Str(package, "Code")}).{when:yyyyMMddTHHmm}.{Json.Str(first, "ProdCode")}",
                        ["Fk_ServiceAvail"] = Json.Int(run, "Pk_ServiceAvail"),
                        ["ProductCode"] = Json.Str(package, "Code"),
                        ["ProductName"] = Json.Str(package, "Name"),
                        ["ProductDateTime"] = when,
                    };
                }
            }
        }

        /// <summary>The runs of the days from start to end of the services the product's components use.</summary>
        private static List<JObject> ProductRuns(Store store, long fk_Product, DateTime start, DateTime end)
        {
            var services = store["ProductComponent"].Where(p => Json.Long(p, "ProductID") == fk_Product).Select(p => Json.Int(p, "fk_Service")).ToList();
            return DayRuns(store, start, end).Where(p => services.Contains(Json.Int(p, "Fk_Service"))).ToList();
        }

        /// <summary>
        /// CharterServiceDTO: a new run of the service at ServiceDateTime for Places, with a
        /// departure of ProdCode on it; answers its codes.
        /// </summary>
        private static object CreateCharterService(Request r)
        {
            var dto = r.BodyObject;
            int places = Json.Int(dto, "Places");
            var prodCode = Json.Str(dto, "ProdCode");
            if (places < 1) return Refuse(dto, "A charter needs at least one place.");
            if (string.IsNullOrEmpty(prodCode)) return Refuse(dto, "No product was given for the charter.");
            var when = Date(dto, "ServiceDateTime");
            var template = r.Store["departures"].First(p => Json.Same(p, "ProductCode", prodCode));
            var run = r.Store["serviceAvail"].Add(new JObject
            {
                ["Fk_Service"] = Json.Int(dto, "Pk_Service"),
                ["ServiceCode"] = prodCode,
                ["ServiceName"] = Json.Str(template, "ProductName") ?? prodCode,
                ["ServiceDateTime"] = when,
                ["MaxPlaces"] = places,
                ["Note"] = Json.Str(dto, "Note"),
            }, "Pk_ServiceAvail");
            int pk = Json.Int(run, "Pk_ServiceAvail");
            var code = $"{prodCode}-{when:yyyyMMdd-HHmm}-{pk}";
            r.Store["departures"].Add(new JObject
            {
                ["DepartureCode"] = code,
                ["Fk_ServiceAvail"] = pk,
                ["Fk_Product"] = Json.Int(template, "Fk_Product"),
                ["ProductCode"] = prodCode,
                ["ProductName"] = Json.Str(template, "ProductName") ?? prodCode,
                ["ProductTypeE"] = CharterProductType,
                ["GkContactCode"] = Json.Str(template, "GkContactCode"),
                ["ProductDateTime"] = when,
                ["Note"] = Json.Str(dto, "Note"),
            });
            Json.Set(dto, "DepartureCode", code);
            Json.Set(dto, "DepartureCodeLegacy", pk.ToString());
            Json.Set(dto, "Error", null);
            return dto;
        }
        #endregion

        #region Search
        /// <summary>
        /// BookingSearchDTO: the bookings departing in [StartDateTime, EndDateTime), of the agent
        /// account, the products (CSV) and the operator when given.
        /// </summary>
        private static object BookingSearch(Request r)
        {
            var dto = r.BodyObject;
            var start = Date(dto, "StartDateTime");
            var end = Date(dto, "EndDateTime");
            var agent = Json.Str(dto, "AccountCodeAgent");
            var codes = Csv(Json.Str(dto, "ProdCodes"));
            int operatorId = Json.Int(dto, "OperatorID");
            var found = r.Store["tourBookings"].Where(p =>
            {
                var when = Date(p, "ProductDateTime");
                return when >= start && when < end
                    && (string.IsNullOrEmpty(agent) || Json.Same(p, "AccountCode", agent))
                    && (codes.Count == 0 || codes.Contains(Json.Str(p, "ProdCode"), StringComparer.OrdinalIgnoreCase))
                    && (operatorId == 0 || Json.Int(p, "OperatorID") == operatorId);
            });
            Json.Set(dto, "Bookings", new JArray(found.OrderBy(p => Date(p, "ProductDateTime")).Select(BookingRow)));
            Json.Set(dto, "Error", null);
            return dto;
        }

        private static JObject BookingRow(JObject booking)
        {
            var row = new JObject();
            foreach (var field in new[] { "Pk_TourBooking", "ProdCode", "ProductName", "ProductDateTime", "ProductTypeE", "AccountCode", "Voucher", "SaleTypeE",
                "BookStatusE", "Email", "Phone", "Pickup", "Dropoff", "OperatorNote", "Places", "Attention", "AmountInc", "BalanceInc", "CountryOrigin" })
            {
                var value = Json.Get(booking, field);
                if (value != null && value.Type != JTokenType.Null) row[field] = value.DeepClone();
            }
            row["BookingName"] = BookingName(booking);
            row["BookingSummary"] = string.Join(", ", new[] { BookingName(booking), $"{Json.Int(booking, "Places")} place(s) on {Json.Str(booking, "ProductName")}" }.Where(p => p != ""));
            return row;
        }

        /// <summary>
        /// BookingBO.BookingSummary of each booking departing from startDate to endDate (whole
        /// days): the places left on its run and its people's options counted by option code.
        /// </summary>
        private static object BookingSummaries(Request r)
        {
            DateTime start, end;
            DateTime.TryParse(r.Q("startDate"), CultureInfo.InvariantCulture, DateTimeStyles.None, out start);
            DateTime.TryParse(r.Q("endDate"), CultureInfo.InvariantCulture, DateTimeStyles.None, out end);
            var departures = r.Store["departures"].All();
            var runs = r.Store["serviceAvail"].All();
            var list = new JArray();
            foreach (var booking in r.Store["tourBookings"].Where(p => Date(p, "ProductDateTime").Date >= start.Date && Date(p, "ProductDateTime").Date <= end.Date))
            {
                var departure = departures.FirstOrDefault(p => Json.Same(p, "DepartureCode", Json.Str(booking, "DepartureCode")));
                var run = departure == null ? null : runs.FirstOrDefault(p => Json.Int(p, "Pk_ServiceAvail") == Json.Int(departure, "Fk_ServiceAvail"));
                int pk = Json.Int(booking, "Pk_TourBooking");
                var options = new JObject();
                foreach (var grp in r.Store["bookPersons"].Where(p => Json.Int(p, "TourBookID") == pk).GroupBy(p => Json.Str(p, "OptionCode") ?? ""))
                {
                    options[grp.Key] = grp.Count();
                }
                list.Add(new JObject
                {
                    ["Fk_TourBooking"] = pk,
                    ["Fk_Product"] = Json.Int(departure, "Fk_Product"),
                    ["ProductDateTime"] = Json.Get(booking, "ProductDateTime"),
                    ["ProdCode"] = Json.Str(booking, "ProdCode"),
                    ["PlacesAvail"] = run == null ? null : (JToken)Math.Max(0, OpenPlaces(run) - TakenPlaces(r.Store, Json.Int(run, "Pk_ServiceAvail"))),
                    ["IsDeposit"] = Json.Int(booking, "SaleTypeE") == 30,
                    ["IsReferral"] = Json.Int(booking, "SaleTypeE") == 20,
                    ["Options"] = options,
                });
            }
            return list;
        }

        /// <summary>
        /// BookingForPos2DTO: a till line for each booking of BookingIDs (or BookingNxGuids), its
        /// product's PLU at what is still owed on it, and the person of the first that has one.
        /// </summary>
        private static object BookingForPos(Request r)
        {
            var dto = r.BodyObject;
            var ids = (Json.Get(dto, "BookingIDs") as JArray ?? new JArray()).Select(p => p.Value<int>()).ToList();
            var guids = (Json.Get(dto, "BookingNxGuids") as JArray ?? new JArray()).Select(p => p.Value<string>()).ToList();
            var bookings = r.Store["tourBookings"].Where(p => ids.Contains(Json.Int(p, "Pk_TourBooking")) || guids.Contains(Json.Str(p, "NxID"), StringComparer.OrdinalIgnoreCase));
            Json.Set(dto, "PosItems", new JArray(bookings.Select(b => new JObject
            {
                ["Pk_TourBooking"] = Json.Int(b, "Pk_TourBooking"),
                ["PluCode"] = Json.Int(r.Store["Product"].Find("ProdCode", Json.Str(b, "ProdCode")) ?? r.Store["schedulerProducts"].Find("Code", Json.Str(b, "ProdCode")), "PLUcode"),
                ["ItemDescription"] = $"{Json.Str(b, "ProductName")} {Date(b, "ProductDateTime"):d MMM HH:mm} {BookingName(b)} ({Json.Int(b, "Places")})",
                ["Units"] = Json.Int(b, "Places"),
                ["AmountToPOSInc"] = Json.Dec(b, "BalanceInc"),
                ["ProductDateTime"] = Json.Get(b, "ProductDateTime"),
                ["TourBooking_nxID"] = Json.Str(b, "NxID"),
            })));
            Json.Set(dto, "Fk_Person", bookings.Select(p => Json.Int(p, "Fk_Person")).FirstOrDefault(p => p > 0));
            Json.Set(dto, "Error", null);
            return dto;
        }
        #endregion

        #region Check-in
        /// <summary>
        /// ServiceAvailListDTO: the runs in [StartDateTime, EndDateTime) of the operator (when not
        /// 0); with CheckinRequired only the runs that need a check-in.
        /// </summary>
        private static object ServiceAvailList(Request r)
        {
            var dto = r.BodyObject;
            var start = Date(dto, "StartDateTime");
            var end = Date(dto, "EndDateTime");
            int operatorId = Json.Int(dto, "OperatorID");
            bool checkinRequired = Json.Bool(dto, "CheckinRequired");
            var runs = r.Store["serviceAvail"].Where(p =>
            {
                var when = Date(p, "ServiceDateTime");
                return when >= start && when < end
                    && (operatorId == 0 || Json.Int(p, "OperatorID") == operatorId)
                    && (!checkinRequired || Json.Bool(p, "CheckinRequired"));
            });
            var services = new JArray();
            foreach (var run in runs.OrderBy(p => Date(p, "ServiceDateTime")))
            {
                var active = BookingsOfRun(r.Store, Json.Int(run, "Pk_ServiceAvail")).Where(IsActive).ToList();
                services.Add(new JObject
                {
                    ["Pk_Service"] = Json.Int(run, "Fk_Service"),
                    ["Pk_ServiceAvail"] = Json.Int(run, "Pk_ServiceAvail"),
                    ["ServiceCode"] = Json.Str(run, "ServiceCode"),
                    ["ServiceName"] = Json.Str(run, "ServiceName"),
                    ["ServiceDateTime"] = Json.Get(run, "ServiceDateTime"),
                    ["BookingCount"] = active.Count,
                    ["MaxPlaces"] = Json.Int(run, "MaxPlaces"),
                    ["TakenPlaces"] = active.Sum(p => Json.Int(p, "Places")),
                    ["CheckinRequired"] = Json.Bool(run, "CheckinRequired"),
                });
            }
            Json.Set(dto, "Services", services);
            Json.Set(dto, "Error", null);
            return dto;
        }

        /// <summary>
        /// BookingCheckinDTO: the bookings on the run Pk_ServiceAvail. With AutoPostDebtors the
        /// balance of each active agent-account booking is posted to its account first.
        /// </summary>
        private static object BookingCheckinList(Request r)
        {
            var dto = r.BodyObject;
            int pk = Json.Int(dto, "Pk_ServiceAvail");
            var bookings = BookingsOfRun(r.Store, pk);
            if (Json.Bool(dto, "AutoPostDebtors"))
            {
                var posted = bookings.Where(p => IsActive(p) && Json.Int(p, "SaleTypeE") == AgentAllSaleType && !string.IsNullOrEmpty(Json.Str(p, "AccountCode")))
                    .Select(p => Json.Int(p, "Pk_TourBooking")).ToList();
                // Each balance becomes a debtor posting of its account (DebtorRoutes' DetailTypeE 20).
                foreach (var booking in bookings.Where(p => posted.Contains(Json.Int(p, "Pk_TourBooking")) && Json.Dec(p, "BalanceInc") != 0m))
                {
                    r.Store["tourBookAccounts"].Add(new JObject
                    {
                        ["Fk_TourBooking"] = Json.Int(booking, "Pk_TourBooking"), ["AccountCode"] = Json.Str(booking, "AccountCode"), ["DetailTypeE"] = 20,
                        ["Description"] = $"Booking {Json.Int(booking, "Pk_TourBooking")} {Json.Str(booking, "Voucher")}".Trim(), ["Amount"] = (decimal?)Json.Get(booking, "BalanceInc"),
                    }, "pk_TourBookAccount");
                }
                r.Store["tourBookings"].Update(p => posted.Contains(Json.Int(p, "Pk_TourBooking")), p => Json.Set(p, "BalanceInc", 0m));
                bookings = BookingsOfRun(r.Store, pk);
            }
            Json.Set(dto, "Bookings", new JArray(bookings.OrderBy(BookingName).Select(BookingRow)));
            Json.Set(dto, "Error", null);
            return dto;
        }

        /// <summary>
        /// BookingCheckinDTO: without CheckinData answers the booking's check-in data; with it,
        /// stores the fields given (a null leaves the field as it is).
        /// </summary>
        private static object BookingCheckin(Request r)
        {
            var dto = r.BodyObject;
            int pk = Json.Int(dto, "Pk_TourBooking");
            var bookings = r.Store["tourBookings"];
            var booking = bookings.Find("Pk_TourBooking", pk);
            if (booking == null) return Refuse(dto, $"Booking {pk} was not found.");
            var fields = new[] { "FirstName", "LastName", "Email", "Phone", "Voucher", "BookStatusE", "CountryOrigin", "ExtraInfo", "CustomerType" };
            var data = Json.Get(dto, "CheckinData") as JObject;
            if (data == null)
            {
                data = new JObject { ["Pk_TourBooking"] = pk };
                foreach (var field in fields) data[field] = Json.Get(booking, field)?.DeepClone();
                Json.Set(dto, "CheckinData", data);
            }
            else
            {
                int status = Json.Int(data, "BookStatusE");
                if (status == CheckedIn && !IsActive(booking))
                {
                    return Refuse(dto, $"Booking {pk} is not active and cannot be checked in.");
                }
                string oldName = BookingName(booking);
                bookings.Update(p => Json.Int(p, "Pk_TourBooking") == pk, p =>
                {
                    if (status == CheckedIn && Json.Int(p, "BookStatusE") != CheckedIn) SchedulerRoutes.AddHistory(p, "Status set to CheckedIn");
                    foreach (var field in fields)
                    {
                        var value = Json.Get(data, field);
                        if (value != null && value.Type != JTokenType.Null) Json.Set(p, field, value);
                    }
                });
                // The places take the name checked in, as the Itinerary's save names them.
                string name = $"{Json.Str(data, "FirstName")} {Json.Str(data, "LastName")}".Trim();
                if (name.Length > 0) ItineraryRoutes.NamePlaces(r.Store, pk, oldName, name);
            }
            Json.Set(dto, "Error", null);
            return dto;
        }
        #endregion

        #region Service availability and day templates
        private static DateTime QDate(Request r, string key)
        {
            DateTime value;
            DateTime.TryParse(r.Q(key), CultureInfo.InvariantCulture, DateTimeStyles.None, out value);
            return value;
        }

        /// <summary>
        /// The runs of the days from start to end (whole days), not those of day templates.
        /// </summary>
        private static List<JObject> DayRuns(Store store, DateTime start, DateTime end)
        {
            return store["serviceAvail"].Where(p => Json.Int(p, "Fk_ServiceTemplate") == 0 && Date(p, "ServiceDateTime").Date >= start.Date && Date(p, "ServiceDateTime").Date <= end.Date);
        }

        /// <summary>
        /// Runs as ServiceBO.ServiceAvail rows with their taken places, of the services listed (all
        /// when none are).
        /// </summary>
        private static List<JObject> RunRows(Store store, IEnumerable<JObject> runs, List<string> services)
        {
            return runs.Where(p => services.Count == 0 || services.Contains(Json.Int(p, "Fk_Service").ToString()))
                .OrderBy(p => Date(p, "ServiceDateTime"))
                .Select(p =>
                {
                    int pk = Json.Int(p, "Pk_ServiceAvail");
                    var row = (JObject)p.DeepClone();
                    row["Fk_ServiceAvail"] = pk;
                    row["PrimaryKey"] = pk;
                    row["ServiceID"] = Json.Int(p, "Fk_Service");
                    row["TakenPlaces"] = TakenPlaces(store, pk);
                    return row;
                }).ToList();
        }

        /// <summary>
        /// ServiceBO.Booking: the active bookings on the runs in fk_ServiceAvail_CSV.
        /// </summary>
        private static object ServiceBookings(Request r)
        {
            var result = new List<JObject>();
            foreach (var pk in Csv(r.Q("fk_ServiceAvail_CSV")).Select(int.Parse))
            {
                var run = r.Store["serviceAvail"].First(p => Json.Int(p, "Pk_ServiceAvail") == pk);
                var departures = r.Store["departures"].Where(p => Json.Int(p, "Fk_ServiceAvail") == pk);
                result.AddRange(BookingsOfRun(r.Store, pk).Where(IsActive).Select(b => new JObject
                {
                    ["Fk_Booking"] = Json.Int(b, "Pk_TourBooking"),
                    ["Fk_Product"] = departures.Where(d => Json.Same(d, "DepartureCode", Json.Str(b, "DepartureCode"))).Select(d => Json.Int(d, "Fk_Product")).FirstOrDefault(),
                    ["Fk_Service"] = Json.Int(run, "Fk_Service"),
                    ["BookName"] = BookingName(b),
                    ["StartDateTime"] = Json.Get(b, "ProductDateTime") ?? Json.Get(run, "ServiceDateTime"),
                    ["ProductName"] = Json.Str(b, "ProductName"),
                }));
            }
            return result;
        }

        /// <summary>
        /// PosBO.Device: the till (Device) of tillName, with the operator (fk_Contact) of its
        /// location; null when no device has that name.
        /// </summary>
        private static object Till(Request r)
        {
            var device = r.Store["Device"].First(p => Json.Same(p, "DeviceName", r.Q("tillName")));
            if (device == null)
            {
                return null;
            }
            var location = r.Store["Location"].First(p => Json.Int(p, "PrimaryKey") == Json.Int(device, "fk_Location"));
            return new JObject
            {
                ["PrimaryKey"] = Json.Int(device, "PrimaryKey"),
                ["DeviceName"] = Json.Str(device, "DeviceName"),
                ["DeviceTypeE"] = Json.Int(device, "DeviceTypeE"),
                ["Fk_Location"] = Json.Int(device, "fk_Location"),
                ["Fk_Contact"] = Json.Int(location, "fk_Contact"),
                ["Active"] = Json.Get(device, "Active") == null || Json.Bool(device, "Active"),
            };
        }

        /// <summary>The runs of the days from startDate up to endDate, the day after the screen's last.</summary>
        private static object GetServiceAvail(Request r)
        {
            return RunRows(r.Store, DayRuns(r.Store, QDate(r, "startDate"), QDate(r, "endDate").AddDays(-1)), Csv(r.Q("fk_Service_CSV")));
        }

        /// <summary>
        /// ServiceBO.BookService: the bookings holding places on the service's runs of the date; a
        /// run with none is a row of its own, with no booking.
        /// </summary>
        private static object BookingServices(Request r)
        {
            var day = QDate(r, "date");
            var list = new List<JObject>();
            foreach (var run in DayRuns(r.Store, day, day).Where(p => Json.Int(p, "Fk_Service") == r.QInt("fk_Service")))
            {
                var bookings = BookingsOfRun(r.Store, Json.Int(run, "Pk_ServiceAvail")).Where(IsActive).ToList();
                if (bookings.Count == 0)
                {
                    list.Add(new JObject { ["Fk_Service"] = Json.Int(run, "Fk_Service"), ["Fk_ServiceAvail"] = Json.Int(run, "Pk_ServiceAvail"), ["ServiceDateTime"] = Json.Get(run, "ServiceDateTime"), ["ServiceMaxPlaces"] = Json.Int(run, "MaxPlaces") });
                }
                foreach (var booking in bookings)
                {
                    int status = Json.Int(booking, "BookStatusE");
                    list.Add(new JObject
                    {
                        ["Fk_TourBooking"] = Json.Int(booking, "Pk_TourBooking"),
                        ["Fk_Service"] = Json.Int(run, "Fk_Service"),
                        ["Fk_ServiceAvail"] = Json.Int(run, "Pk_ServiceAvail"),
                        ["ProductName"] = Json.Str(booking, "ProductName"),
                        ["BookName"] = BookingName(booking),
                        ["ServiceDateTime"] = Json.Get(run, "ServiceDateTime"),
                        ["ServiceMaxPlaces"] = Json.Int(run, "MaxPlaces"),
                        ["BookStatusE"] = status,
                        ["BookStatus"] = StatusNames.ContainsKey(status) ? StatusNames[status] : status.ToString(),
                        ["BookPlaces"] = Json.Int(booking, "Places"),
                        ["IsActive"] = IsActive(booking),
                    });
                }
            }
            return list;
        }

        /// <summary>
        /// The text summary of a service run (objectName ServiceAvail): its service, time and places
        /// taken, then its log (serviceAvailLog), oldest first.
        /// </summary>
        private static object ObjectSummary(Request r)
        {
            int pk = r.QInt("primaryKey");
            var run = string.Equals(r.Q("objectName"), "ServiceAvail", StringComparison.OrdinalIgnoreCase) ? r.Store["serviceAvail"].Find("Pk_ServiceAvail", pk) : null;
            if (run == null) throw new ApiError(404, $"No {r.Q("objectName")} {pk} was found.");
            var lines = new List<string> { $"{Json.Str(run, "ServiceName")} {Date(run, "ServiceDateTime"):ddd d MMM yyyy HH:mm}", $"{TakenPlaces(r.Store, pk)} of {Json.Int(run, "MaxPlaces")} places taken" };
            lines.AddRange(r.Store["serviceAvailLog"].Where(p => Json.Same(p, "ServiceCode", Json.Str(run, "ServiceCode")) && Date(p, "ServiceDateTime") == Date(run, "ServiceDateTime"))
                .OrderBy(p => Date(p, "LogDateTime")).Select(p => $"{Date(p, "LogDateTime"):d MMM HH:mm} {Json.Str(p, "UserCode")} {Json.Str(p, "Detail")}"));
            return string.Join(Environment.NewLine, lines);
        }

        private static void Log(Request r, JObject run, int action, string detail)
        {
            r.Store["serviceAvailLog"].Add(new JObject
            {
                ["LogDateTime"] = DateTime.Now,
                ["UserCode"] = Json.Str(r.Session, "UserCode") ?? Json.Str(r.Store["users"].Find("Fk_SysUser", Json.Int(r.Session, "Fk_SysUser")), "UserCode"),
                ["ServiceCode"] = Json.Str(run, "ServiceCode"),
                ["ServiceDateTime"] = Json.Get(run, "ServiceDateTime"),
                ["LogActionE"] = action,
                ["Detail"] = detail,
            });
        }

        /// <summary>
        /// Saves the runs sent (ServiceBO.ServiceAvail; a day template's when Fk_ServiceTemplate is
        /// set): a new one when Fk_ServiceAvail is 0, deleted when IsDeleted. A run with bookings
        /// is not deleted.
        /// </summary>
        private static object PutServiceAvail(Request r)
        {
            var runs = r.Store["serviceAvail"];
            var services = r.Store["services"];
            int saved = 0;
            foreach (var row in r.BodyArray.OfType<JObject>())
            {
                int pk = Json.Int(row, "Fk_ServiceAvail");
                if (Json.Bool(row, "IsDeleted"))
                {
                    if (pk == 0) continue;
                    if (BookingsOfRun(r.Store, pk).Any(IsActive)) throw new ApiError(400, $"The service {Json.Str(row, "ServiceCode")} at {Date(row, "ServiceDateTime"):HH:mm} has bookings and was not deleted.");
                    runs.Remove(p => Json.Int(p, "Pk_ServiceAvail") == pk);
                    r.Store["departures"].Remove(p => Json.Int(p, "Fk_ServiceAvail") == pk);
                    Log(r, row, -1, "Deleted");
                    saved++;
                    continue;
                }
                var service = services.Find("Fk_Service", Json.Int(row, "Fk_Service"));
                if (service == null) throw new ApiError(400, "The run names no known service.");
                var run = pk == 0 ? new JObject() : runs.Find("Pk_ServiceAvail", pk) ?? new JObject();
                // A run moved to another time sells its products at the new time (AddRunDepartures).
                if (pk != 0 && Date(run, "ServiceDateTime") != Date(row, "ServiceDateTime")) r.Store["departures"].Remove(p => Json.Int(p, "Fk_ServiceAvail") == pk);
                foreach (var field in new[] { "Fk_Service", "Fk_ServiceTemplate", "ServiceDateTime", "MaxPlaces", "OnlinePolicyE", "ResGroup", "Driver", "DepartureNote" })
                {
                    run[field] = Json.Get(row, field)?.DeepClone();
                }
                run["ServiceCode"] = Json.Str(service, "Code");
                run["ServiceName"] = Json.Str(service, "Name");
                run["OperatorID"] = Json.Int(service, "Fk_Contact");
                run["CheckinRequired"] = Json.Bool(r.Store["Service"].Find("ServiceID", Json.Int(service, "Fk_Service")), "CheckinRequired");
                Json.Set(run, "Pk_ServiceAvail", pk);
                run = runs.Save(run, "Pk_ServiceAvail");
                Log(r, run, pk == 0 ? 1 : 0, $"{Json.Int(run, "MaxPlaces")} places");
                saved++;
            }
            return $"{saved} saved";
        }

        /// <summary>
        /// Puts the runs of the day template on the date (its services at their times), but those
        /// the date has already.
        /// </summary>
        private static object ApplyTemplate(Request r)
        {
            var date = QDate(r, "date").Date;
            var runs = r.Store["serviceAvail"];
            var existing = DayRuns(r.Store, date, date);
            int added = 0;
            foreach (var run in runs.Where(p => Json.Int(p, "Fk_ServiceTemplate") == r.QInt("fk_ServiceTemplate")))
            {
                var when = date + Date(run, "ServiceDateTime").TimeOfDay;
                if (existing.Any(p => Json.Int(p, "Fk_Service") == Json.Int(run, "Fk_Service") && Date(p, "ServiceDateTime") == when)) continue;
                var copy = (JObject)run.DeepClone();
                copy["Pk_ServiceAvail"] = 0;
                copy["Fk_ServiceTemplate"] = 0;
                copy["ServiceDateTime"] = when;
                Log(r, runs.Add(copy, "Pk_ServiceAvail"), 2, "Template applied");
                added++;
            }
            return $"{added} services added";
        }

        /// <summary>
        /// Copies the runs of one day template into another, on the other's date.
        /// </summary>
        private static object CopyTemplate(Request r)
        {
            int to = r.QInt("fk_ServiceTemplateTo");
            var target = r.Store["serviceTemplates"].Find("Fk_ServiceTemplate", to);
            if (target == null) throw new ApiError(400, $"No day template {to}.");
            var runs = r.Store["serviceAvail"];
            int copied = 0;
            foreach (var run in runs.Where(p => Json.Int(p, "Fk_ServiceTemplate") == r.QInt("fk_ServiceTemplateFrom")))
            {
                var copy = (JObject)run.DeepClone();
                copy["Pk_ServiceAvail"] = 0;
                copy["Fk_ServiceTemplate"] = to;
                copy["ServiceDateTime"] = Date(target, "ServiceDate").Date + Date(run, "ServiceDateTime").TimeOfDay;
                runs.Add(copy, "Pk_ServiceAvail");
                copied++;
            }
            return $"{copied} services copied";
        }

        /// <summary>
        /// The services of a legacy day template (legacyTemplateServices) of the operator, as
        /// unsaved rows of the day template fk_ServiceTemplate.
        /// </summary>
        private static object LegacyTemplate(Request r)
        {
            var target = r.Store["serviceTemplates"].Find("Fk_ServiceTemplate", r.QInt("fk_ServiceTemplate"));
            var day = Date(target, "ServiceDate").Date;
            int contact = r.QInt("fk_Contact");
            return r.Store["legacyTemplateServices"].Where(p => Json.Int(p, "Fk_LegacyTemplate") == r.QInt("fk_LegacyTemplate") && (contact == 0 || Json.Int(p, "Fk_Contact") == contact))
                .Select(p => new JObject
                {
                    ["Fk_ServiceAvail"] = 0,
                    ["Fk_Service"] = Json.Int(p, "Fk_Service"),
                    ["ServiceCode"] = Json.Str(p, "ServiceCode"),
                    ["Fk_ServiceTemplate"] = r.QInt("fk_ServiceTemplate"),
                    ["ServiceDateTime"] = day + Date(p, "ServiceTime").TimeOfDay,
                    ["MaxPlaces"] = Json.Int(p, "MaxPlaces"),
                    ["OnlinePolicyE"] = Json.Int(p, "OnlinePolicyE"),
                    ["IsEdited"] = true,
                }).ToList();
        }
        #endregion

        #region Check-in queues and resources
        /// <summary>
        /// CheckinMetaDTO: the resources and their managers (the active resources marked IsResManager).
        /// </summary>
        private static object CheckinMeta(Request r)
        {
            var dto = r.BodyObject;
            var resources = r.Store["serviceResources"].All();
            Json.Set(dto, "Resources", new JArray(resources.Select(p => new JObject { ["Key"] = Json.Int(p, "Fk_ServiceResource"), ["Value"] = Json.Str(p, "ResourceName") })));
            var managers = r.Store["ServiceResource"].Where(p => Json.Bool(p, "IsResManager") && Json.Bool(p, "Active")).Select(p => Json.Str(p, "ResName")).Distinct().OrderBy(p => p);
            Json.Set(dto, "ResourceManagers", new JArray(managers.Select((p, i) => new JObject { ["Key"] = i + 1, ["Value"] = p })));
            Json.Set(dto, "Error", null);
            return dto;
        }

        /// <summary>
        /// CheckinListDTO: the check-in queues (serviceResAvail) of WorkingDate and the people
        /// (bookPersons) of that day's bookings, each with the queue they are on (0 for none).
        /// </summary>
        private static object CheckinList(Request r)
        {
            var dto = r.BodyObject;
            var day = Date(dto, "WorkingDate").Date;
            var queues = r.Store["serviceResAvail"].Where(p => Date(p, "StartDateTime").Date == day);
            // The status caption is the text of the queue's status in the delivery status list (6).
            var statuses = r.Store["sysLists"].Where(p => Json.Int(p, "ListID") == 6);
            queues.ForEach(q => q["DeliveryCaption"] = Json.Str(statuses.FirstOrDefault(p => Json.Int(p, "ID") == Json.Int(q, "DeliveryStatus")), "ListText"));
            // Each queue with how many people are on it and the product of the first one's booking.
            var queued = r.Store["bookPersons"].Where(p => Json.Int(p, "ServiceResAvailID") != 0);
            queues.ForEach(q =>
            {
                var on = queued.Where(p => Json.Int(p, "ServiceResAvailID") == Json.Int(q, "ServiceResAvailID")).ToList();
                q["ActivityCount"] = on.Count;
                q["ServiceName"] = Json.Str(r.Store["tourBookings"].Find("Pk_TourBooking", Json.Int(on.FirstOrDefault(), "TourBookID")), "ProductName");
            });
            Json.Set(dto, "ServiceResourceAvailList", new JArray(queues.OrderBy(p => Json.Int(p, "CheckinNum"))));
            var bookings = r.Store["tourBookings"].Where(p => Date(p, "ProductDateTime").Date == day);
            var people = new JArray();
            foreach (var booking in bookings)
            {
                int pk = Json.Int(booking, "Pk_TourBooking");
                foreach (var person in r.Store["bookPersons"].Where(p => Json.Int(p, "TourBookID") == pk))
                {
                    person["IsActive"] = IsActive(booking);
                    person["Departure"] = Json.Str(booking, "ProductName");
                    people.Add(person);
                }
            }
            Json.Set(dto, "BookPersonList", people);
            Json.Set(dto, "Error", null);
            return dto;
        }

        /// <summary>
        /// CheckinServiceResourceDTO: the queue ServiceResAvailID with its people.
        /// </summary>
        private static object GetCheckinServiceResAvail(Request r)
        {
            var dto = r.BodyObject;
            int id = Json.Int(dto, "ServiceResAvailID");
            var queue = r.Store["serviceResAvail"].Find("ServiceResAvailID", id);
            if (queue == null) return Refuse(dto, $"Check-in queue {id} was not found.");
            return QueueDto(r.Store, dto, queue);
        }

        /// <summary>
        /// CheckinServiceResourceDTO: saves the queue (a new one, numbered after the others, when
        /// ServiceResAvailID is 0) and puts the people listed on it; people taken off the list
        /// leave it.
        /// </summary>
        private static object SetCheckinServiceResAvail(Request r)
        {
            var dto = r.BodyObject;
            var queues = r.Store["serviceResAvail"];
            int id = Json.Int(dto, "ServiceResAvailID");
            JObject queue = id == 0 ? null : queues.Find("ServiceResAvailID", id);
            if (id != 0 && queue == null) return Refuse(dto, $"Check-in queue {id} was not found.");
            if (queue == null)
            {
                int next = queues.All().Select(p => Json.Int(p, "CheckinNum")).DefaultIfEmpty(0).Max() + 1;
                queue = new JObject { ["CheckinNum"] = next, ["StartDateTime"] = Json.Get(dto, "StartDateTime") };
            }
            foreach (var field in new[] { "ServiceResourceID", "ResourceManager", "ResourceConfig" })
            {
                queue[field] = Json.Get(dto, field)?.DeepClone();
            }
            queue["DeliveryStatus"] = Json.Int(dto, "lst_DeliveryStatus");
            // Delivered when first marked Completed (delivery status 10).
            if (Json.Int(queue, "DeliveryStatus") == 10 && Json.Get(queue, "DeliveredDateTime") == null) queue["DeliveredDateTime"] = DateTime.Now;
            queue = queues.Save(queue, "ServiceResAvailID");
            id = Json.Int(queue, "ServiceResAvailID");

            var listed = (Json.Get(dto, "BookPersonList") as JArray ?? new JArray()).OfType<JObject>().Select(p => Json.Int(p, "TourBookPersonID")).ToList();
            var persons = r.Store["bookPersons"];
            persons.Update(p => Json.Int(p, "ServiceResAvailID") == id && !listed.Contains(Json.Int(p, "TourBookPersonID")), p => Json.Set(p, "ServiceResAvailID", 0));
            persons.Update(p => listed.Contains(Json.Int(p, "TourBookPersonID")), p => Json.Set(p, "ServiceResAvailID", id));
            return QueueDto(r.Store, dto, queue);
        }

        private static JObject QueueDto(Store store, JObject dto, JObject queue)
        {
            int id = Json.Int(queue, "ServiceResAvailID");
            Json.Set(dto, "ServiceResAvailID", id);
            foreach (var field in new[] { "ServiceResourceID", "ResourceManager", "ResourceConfig", "CheckinNum", "StartDateTime" })
            {
                var value = Json.Get(queue, field);
                if (value != null && value.Type != JTokenType.Null) Json.Set(dto, field, value);
            }
            Json.Set(dto, "lst_DeliveryStatus", Json.Int(queue, "DeliveryStatus"));
            var people = store["bookPersons"].Where(p => Json.Int(p, "ServiceResAvailID") == id);
            Json.Set(dto, "BookPersonList", new JArray(people));
            Json.Set(dto, "ActivityCount", people.Count);
            var first = people.FirstOrDefault();
            Json.Set(dto, "PersonName", Json.Str(first, "PersonName"));
            Json.Set(dto, "Weight", Json.Int(first, "Weight"));
            var booking = first == null ? null : store["tourBookings"].Find("Pk_TourBooking", Json.Int(first, "TourBookID"));
            Json.Set(dto, "ProductName", Json.Str(booking, "ProductName"));
            Json.Set(dto, "VoucherPromotion", Json.Str(booking, "Voucher"));
            Json.Set(dto, "ComponentNames", string.Join(", ", people.Select(p => Json.Str(p, "ProdComp")).Where(p => !string.IsNullOrEmpty(p)).Distinct()));
            Json.Set(dto, "Error", null);
            return dto;
        }

        /// <summary>
        /// The passes (HTML, one a page: lines end in &lt;br/&gt; and each is cut, as the client's
        /// thermal printing reads them) of the people on the check-in queue id.
        /// </summary>
        private static object QueueReceipt(Request r, string title)
        {
            int id = r.QInt("id");
            var queue = r.Store["serviceResAvail"].Find("ServiceResAvailID", id);
            if (queue == null) throw new ApiError(404, $"Check-in queue {id} was not found.");
            var html = new System.Text.StringBuilder("<html><body>");
            foreach (var person in r.Store["bookPersons"].Where(p => Json.Int(p, "ServiceResAvailID") == id))
            {
                var booking = r.Store["tourBookings"].Find("Pk_TourBooking", Json.Int(person, "TourBookID"));
                html.Append($"<h2>{title}</h2>{System.Web.HttpUtility.HtmlEncode(Json.Str(person, "PersonName"))}<br/>")
                    .Append($"Booking {Json.Int(person, "TourBookID")} - {System.Web.HttpUtility.HtmlEncode(Json.Str(booking, "ProductName"))}<br/>")
                    .Append($"{Date(booking, "ProductDateTime"):ddd d MMM yyyy HH:mm}  Check-in #{Json.Int(queue, "CheckinNum")}<br/>")
                    .Append($"{System.Web.HttpUtility.HtmlEncode(Json.Str(person, "OptionCode"))} {System.Web.HttpUtility.HtmlEncode(Json.Str(person, "OptionDetail"))}<br/><!--CUT-->");
            }
            html.Append("</body></html>");
            return new Reply { ContentType = "text/html; charset=utf-8", Body = System.Text.Encoding.UTF8.GetBytes(html.ToString()) };
        }

        /// <summary>
        /// The ticket (HTML) of booking id: its product, time, name and places, then, unless only
        /// a summary is asked for, its options and what is still owed.
        /// </summary>
        private static object Ticket(Request r)
        {
            var booking = r.Store["tourBookings"].Find("Pk_TourBooking", r.QInt("id")) ?? throw new ApiError(404, $"Booking {r.QInt("id")} was not found.");
            var lines = new List<string> { $"Ticket - booking {r.QInt("id")}", Json.Str(booking, "ProductName"), $"{Date(booking, "ProductDateTime"):ddd d MMM yyyy HH:mm}", $"{BookingName(booking)}  {Json.Int(booking, "Places")} place(s)" };
            if (!r.QBool("summary"))
            {
                lines.AddRange((Json.Get(booking, "Items") as JArray ?? new JArray()).OfType<JObject>().Where(p => Json.Int(p, "Units") != 0).Select(p => $"{Json.Int(p, "Units")} x {Json.Str(p, "Name")}"));
                lines.Add($"Owing {Json.Dec(booking, "BalanceInc"):0.00}");
            }
            var html = "<html><body>" + string.Concat(lines.Select(p => System.Web.HttpUtility.HtmlEncode(p) + "<br/>")) + "</body></html>";
            return new Reply { ContentType = "text/html; charset=utf-8", Body = System.Text.Encoding.UTF8.GetBytes(html) };
        }

        /// <summary>
        /// CheckinListDTO from the resource planner: saves the runs listed (new ones, with a
        /// negative or 0 ServiceResAvailID, get a key), with the fields the planner sets (a check-in
        /// queue keeps its number and delivery status), and puts each person listed on its run,
        /// with the note and the staff member (ResManager) the planner gave them there.
        /// </summary>
        private static object SetResourceLoads(Request r)
        {
            var dto = r.BodyObject;
            var queues = r.Store["serviceResAvail"];
            var newKeys = new Dictionary<int, int>();
            foreach (var run in (Json.Get(dto, "ServiceResourceAvailList") as JArray ?? new JArray()).OfType<JObject>())
            {
                int id = Json.Int(run, "ServiceResAvailID");
                var stored = id > 0 ? queues.Find("ServiceResAvailID", id) : null;
                var copy = stored == null ? new JObject { ["ServiceResAvailID"] = 0 } : (JObject)stored.DeepClone();
                foreach (var field in new[] { "ServiceResourceID", "ResourceManager", "ResAvailNum", "ResourceConfig", "Note", "StartDateTime" }) copy[field] = Json.Get(run, field)?.DeepClone();
                var saved = queues.Save(copy, "ServiceResAvailID");
                newKeys[id] = Json.Int(saved, "ServiceResAvailID");
            }
            foreach (var person in (Json.Get(dto, "BookPersonList") as JArray ?? new JArray()).OfType<JObject>())
            {
                int personId = Json.Int(person, "TourBookPersonID");
                int run = Json.Int(person, "ServiceResAvailID");
                int key;
                if (newKeys.TryGetValue(run, out key)) run = key;
                r.Store["bookPersons"].Update(p => Json.Int(p, "TourBookPersonID") == personId, p =>
                {
                    Json.Set(p, "ServiceResAvailID", run);
                    Json.Set(p, "Note", Json.Str(person, "Note"));
                    Json.Set(p, "ResManager", Json.Str(person, "ResManager"));
                });
            }
            Json.Set(dto, "Error", null);
            return dto;
        }

        /// <summary>
        /// SysListDTO: the pick-list entries of the lists asked for.
        /// </summary>
        private static object GetSysList(Request r)
        {
            var dto = r.BodyObject;
            var ids = (Json.Get(dto, "ListIDsToGet") as JArray ?? new JArray()).Select(p => (int)p).ToList();
            Json.Set(dto, "Items", new JArray(r.Store["sysLists"].Where(p => ids.Contains(Json.Int(p, "ListID")))));
            Json.Set(dto, "Error", null);
            return dto;
        }

        /// <summary>
        /// The on-site check-in of a guest (onsiteCheckins, by Fk_TourBookPerson), or 404.
        /// </summary>
        private static object GetOnsiteCheckin(Request r)
        {
            int id = r.QInt("fk_TourBookPerson");
            var item = r.Store["onsiteCheckins"].Find("Fk_TourBookPerson", id);
            if (item == null) throw new ApiError(404, $"No check-in for guest {id}.");
            return item;
        }

        /// <summary>
        /// With a body: saves the guest's check-in and answers it. Without one (Fk_TourBookPerson
        /// in the query): gives the guest the next check-in code of the day, "SC" and a three
        /// digit number (a guest keeps the code they have), and answers the code.
        /// </summary>
        private static object PutOnsiteCheckin(Request r)
        {
            var items = r.Store["onsiteCheckins"];
            if (r.Body == null)
            {
                int id = r.QInt("Fk_TourBookPerson");
                lock (items)
                {
                    var item = items.Find("Fk_TourBookPerson", id);
                    if (item == null) throw new ApiError(404, $"No check-in for guest {id}.");
                    var code = Json.Str(item, "CheckinCode");
                    if (string.IsNullOrEmpty(code))
                    {
                        var day = Date(item, "ProductDateTime").Date;
                        int count = items.Where(p => Date(p, "ProductDateTime").Date == day && !string.IsNullOrEmpty(Json.Str(p, "CheckinCode"))).Count();
                        code = $"SC{count + 1:000}";
                        items.Update(p => Json.Int(p, "Fk_TourBookPerson") == id, p => Json.Set(p, "CheckinCode", code));
                    }
                    return code;
                }
            }
            var model = r.BodyObject;
            if (Json.Int(model, "Fk_TourBookPerson") == 0) throw new ApiError(400, "The check-in names no guest.");
            Json.Set(model, "CheckedInBy", r.Q("historyUserCode"));
            return items.Save(model, "Fk_TourBookPerson");
        }

        /// <summary>
        /// The till user of a PIN, or 404.
        /// </summary>
        private static object UserForPIN(Request r)
        {
            int pin = r.QInt("pin");
            var user = pin == 0 ? null : r.Store["users"].First(p => Json.Int(p, "PIN") == pin && !Json.Bool(p, "Inactive"));
            if (user == null) throw new ApiError(404, "No user has that PIN.");
            return new JObject { ["Fk_SysUser"] = Json.Int(user, "Fk_SysUser"), ["UserCode"] = Json.Str(user, "UserCode"), ["PublicName"] = Json.Str(user, "PublicName") ?? Json.Str(user, "FullName") };
        }

        /// <summary>
        /// The resource runs (ResourceBO.ServiceResAvail) of a day, of the operator's resources.
        /// </summary>
        private static object ResourceServiceResAvail(Request r)
        {
            DateTime day;
            DateTime.TryParse(r.Q("date"), CultureInfo.InvariantCulture, DateTimeStyles.None, out day);
            int contact = r.QInt("fk_Contact");
            return r.Store["resourceAvail"].Where(p => Date(p, "DateTime").Date == day.Date && (contact == 0 || Json.Int(p, "Fk_Contact") == 0 || Json.Int(p, "Fk_Contact") == contact));
        }

        /// <summary>
        /// The booked services (ResourceBO.Booking) of a day: the active bookings on the day's runs,
        /// of the operator when fk_Contact is not 0, each with its options (its items, else its
        /// places). A booking holds one run here, so its service's key is the booking's.
        /// </summary>
        private static object ResourceBookings(Request r)
        {
            DateTime day;
            DateTime.TryParse(r.Q("date"), CultureInfo.InvariantCulture, DateTimeStyles.None, out day);
            int contact = r.QInt("fk_Contact");
            var list = new List<JObject>();
            foreach (var run in DayRuns(r.Store, day, day))
            {
                foreach (var booking in BookingsOfRun(r.Store, Json.Int(run, "Pk_ServiceAvail")).Where(p => IsActive(p) && (contact == 0 || Json.Int(p, "OperatorID") == contact)))
                {
                    var departure = r.Store["departures"].Find("DepartureCode", Json.Str(booking, "DepartureCode"));
                    var items = (Json.Get(booking, "Items") as JArray ?? new JArray { new JObject { ["Code"] = Json.Str(booking, "ProdCode"), ["Units"] = Json.Int(booking, "Places") } }).OfType<JObject>();
                    list.Add(new JObject
                    {
                        ["Fk_TourBooking"] = Json.Int(booking, "Pk_TourBooking"),
                        ["Fk_TourBookService"] = Json.Int(booking, "Pk_TourBooking"),
                        ["Fk_Service"] = Json.Int(run, "Fk_Service"),
                        ["Fk_ServiceAvail"] = Json.Int(run, "Pk_ServiceAvail"),
                        ["Fk_Product"] = Json.Int(departure, "Fk_Product"),
                        ["Fk_ServiceResAvail"] = Json.Get(booking, "Fk_ServiceResAvail"),
                        ["ProdCode"] = Json.Str(booking, "ProdCode"),
                        ["BookName"] = BookingName(booking),
                        ["ServiceCode"] = Json.Str(run, "ServiceCode"),
                        ["ServiceName"] = Json.Str(run, "ServiceName"),
                        ["Pickup"] = Json.Str(booking, "Pickup"),
                        ["Dropoff"] = Json.Str(booking, "Dropoff"),
                        ["ServiceDateTime"] = Json.Get(run, "ServiceDateTime"),
                        ["Options"] = new JArray(items.Where(i => ReservationRoutes.Places(new[] { i }) > 0).Select((i, n) => new JObject
                        {
                            ["OptionCode"] = Json.Str(i, "Code"),
                            ["OptionName"] = Json.Str(i, "Name") ?? Json.Str(i, "Code"),
                            ["ListOrder"] = n,
                            ["Units"] = Json.Int(i, "Units"),
                            ["PlacesPerUnit"] = Math.Max(1, Json.Int(i, "PlacesPerUnit")),
                        })),
                    });
                }
            }
            return list;
        }

        /// <summary>
        /// Puts a booked service (a booking) on a resource run (0 takes it off); answers how many
        /// changed.
        /// </summary>
        private static object PutBookServiceResource(Request r)
        {
            int service = r.QInt("fk_TourBookService");
            int run = r.QInt("fk_ServiceResAvail");
            if (run != 0 && r.Store["resourceAvail"].Find("Fk_ServiceResAvail", run) == null) throw new ApiError(400, $"No resource run {run}.");
            return r.Store["tourBookings"].Update(p => Json.Int(p, "Pk_TourBooking") == service, p => Json.Set(p, "Fk_ServiceResAvail", run == 0 ? null : (object)run)).Count;
        }

        /// <summary>
        /// Saves a resource run (a new one when Fk_ServiceResAvail is 0); answers its key.
        /// </summary>
        private static object PutServiceAvailResource(Request r)
        {
            var model = r.BodyObject;
            if (Json.Int(model, "Fk_ServiceResource") == 0) throw new ApiError(400, "The resource run has no resource.");
            return Json.Int(r.Store["resourceAvail"].Save(model, "Fk_ServiceResAvail"), "Fk_ServiceResAvail");
        }
        #endregion
    }
}
