// Stand-in for the client's server (NxServer): the routes of the scheduler (api/app/Scheduler, the
// scheduler's booking lists under api/app/Booking/meta, from the booking-list setup TourInfoDef)
// and of its setup (api/app/SchedulerSetup).
// Collections (seeded from data/<name>.json, the rest kept from what the client sends):
//   schedulerResources {Fk_Resource, Name, Group, Description, MaxPlaces, UseOrder, Kind}
//   schedulerManagers  {Fk_SysUser, Code, Name, Description}
//   schedulerProducts  {Fk_Product, Code, PLUcode (its till item, unless Product has its Code), Name, Group, Group2, Duration (minutes[+cleaning]), KeyWords, ProdTypeE,
//                       Prices [{OptionCode, OptionName, UnitPriceInc, PlacesPerUnit}]}
//   Account            the accounts (AccountCode, AccountName, PrimaryKey...) the scheduler lists: those
//                       taken on bookings (AccountUseE Bookings), read as {Fk_Account, Code, Name, AccountTypeE, Note}
//   schedulerCustomers {Fk_Customer, Fk_Person, NxID, FirstName, LastName, PhoneNumber, EmailAddress,
//                       Note, MarketingRegion, Balance}
//   tourBookings       {Booking: SchedulerBooking, Customer, Items, Fk_TourBookService,
//                       Attention, Fk_CancelReason, History [...]}  one booking of the scheduler, kept
//                       among the other screens' bookings with the fields their routes read (Replace)
//   resourceAvailability, managerAvailability {NxID, Fk_Resource / Fk_SysUser, StartDateTime,
//                       EndDateTime, StatusE, Note}   a resource's or a manager's time on the board
//   resourceProducts {Fk_ResourceProduct, Fk_Resource, Fk_Product, Active}
//   managerProducts  {Fk_ManagerProduct, Fk_SysUser, Fk_Product, Active}
//   scheduleNotes    {PrimaryKey, fk_AvailableResource, Fk_Resource, StartDateTime, EndDateTime, Note,
//                       AllDay, fk_ProductOnlineGroup}  the notes of the scheduler board
//   schedulerEmails  {BookID, SentAt}   booking confirmations asked for (nothing is delivered)
// A resource's Kind is "Appointment", "Hire" or "Activity": the scheduler screen that shows it; a
// product's is its ProdTypeE (Product.eType Appointment 80, Hire 40, Activity 10). Availability with StatusE below 100 is bookable time.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;
using NxServer.Server;

namespace NxServer.Routes
{
    public class SchedulerRoutes : IRouteFile
    {
        // TourBooking.eStatus
        private const int Active = 10;
        private const int Cancelled = 20;
        // TourBookAccount.eType of a debtor posting
        private const int DebtorType = 20;
        private static readonly int[] ActiveStatuses = { 10, 15, 16 };
        // Availability statuses below this are bookable (online or internal).
        private const int FirstUnavailableStatus = 100;
        // TourInfoDef.eInfoType of the booking lists, and TourInfoDef.eOnlinePolicy.Inactive.
        private const int CountryList = 10, CustomerTypeList = 20, ExtraInfoList = 40, InactivePolicy = 0;

        public void Register(RouteTable routes)
        {
            // Lists
            routes.Map("GET", "api/app/Scheduler/accounts", r => Accounts(r.Store));
            routes.Map("GET", "api/app/Scheduler/defaults", r => Defaults(r.Store));
            routes.Map("GET", "api/app/Scheduler/meta", r => Meta(r.Store));
            routes.Map("GET", "api/app/Booking/meta", r => Meta(r.Store));
            routes.Map("GET", "api/app/Scheduler/resources", r => Resources(r.Store, null));
            routes.Map("GET", "api/app/Scheduler/resources/{kind}", r => Resources(r.Store, r.RouteValues["kind"]));
            routes.Map("GET", "api/app/Scheduler/managers", r => Managers(r.Store));
            routes.Map("GET", "api/app/Scheduler/managers/active", r => Managers(r.Store));
            routes.Map("GET", "api/app/Scheduler/managers/status", ManagersStatus);
            routes.Map("GET", "api/app/Scheduler/managers/time", ManagersTime);
            routes.Map("GET", "api/app/Scheduler/resource/status", r => AvailabilityOfDay(r.Store["resourceAvailability"], QDate(r, "date")));
            routes.Map("GET", "api/app/Scheduler/products", r => Products(r.Store, null));
            routes.Map("GET", "api/app/Scheduler/products/scheduler", r => Products(r.Store, null));
            routes.Map("GET", "api/app/Scheduler/products/{kind}", r => Products(r.Store, r.RouteValues["kind"]));
            routes.Map("GET", "api/app/Scheduler/productgroups", ProductGroups);
            routes.Map("GET", "api/app/Scheduler/pricing", Pricing);
            routes.Map("GET", "api/app/Scheduler/person/search", r => SearchCustomers(r.Store, r.Q("searchString")));
            routes.Map("GET", "api/app/Scheduler/memberships", r => new JArray());
            routes.Map("GET", "api/app/Scheduler/transactions", r => new JArray());
            routes.Map("GET", "api/app/Scheduler/timeAvailability", TimeAvailability);
            routes.Map("GET", "api/app/Scheduler/hire/availability", HireAvailability);

            // Bookings
            routes.Map("GET", "api/app/Scheduler/bookings", r => Items(r, null, false));
            routes.Map("GET", "api/app/Scheduler/bookings/appointment", r => Items(r, "Appointment", false));
            routes.Map("GET", "api/app/Scheduler/bookings/hire", r => Items(r, "Hire", false));
            routes.Map("GET", "api/app/Scheduler/bookings/activity", r => Items(r, "Activity", false));
            routes.Map("GET", "api/app/Scheduler/bookings/cancelled", r => Items(r, null, true));
            routes.Map("GET", "api/app/Scheduler/bookings/search", r => Search(r, null));
            routes.Map("GET", "api/app/Scheduler/bookings/search/{kind}", r => Search(r, r.RouteValues["kind"]));
            routes.Map("GET", "api/app/Scheduler/bookings/related", Related);
            routes.Map("GET", "api/app/Scheduler/booking/dataset", r => Dataset(r.Store, FindBooking(r.Store, r.QInt("bookID"))));
            routes.Map("GET", "api/app/Scheduler/booking/history/checkin", r => History(r.Store["tourBookings"].First(p => Json.Same(Booking(p), "CheckinCode", r.Q("checkinCode")))));
            // The booking screen's history tab (GeneralAPI); a booking that is not the scheduler's has none here.
            routes.Map("GET", "api/app/General/booking/history", r => History(r.Store["tourBookings"].First(p => Json.Int(Booking(p), "Fk_Booking") == r.QInt("bookID"))));
            // The Itinerary's and pre-flight check-in's history tab (BookingAPI), by the booking's own key or the scheduler's.
            routes.Map("GET", "api/app/Booking/history", r => History(r.Store["tourBookings"].First(p => (r.QInt("fk_TourBooking") > 0 && Json.Int(p, "Pk_TourBooking") == r.QInt("fk_TourBooking")) || (r.QInt("fk_Booking") > 0 && Json.Int(Booking(p), "Fk_Booking") == r.QInt("fk_Booking")))));
            routes.Map("PUT", "api/app/Scheduler/booking", SaveBooking);
            routes.Map("PUT", "api/app/Scheduler/booking/checkSaveable", CheckSaveable);
            routes.Map("PUT", "api/app/Scheduler/booking/serviceResourceTime", MoveBooking);
            routes.Map("PUT", "api/app/Scheduler/booking/active/status", SetStatus);
            routes.Map("PUT", "api/app/Scheduler/booking/setAttention", SetAttention);
            routes.Map("PUT", "api/app/Scheduler/booking/cancelled", CancelBooking);
            routes.Map("POST", "api/app/Scheduler/Email/SendBookingConfirmation", SendConfirmation);

            // Setup
            routes.Map("GET", "api/app/SchedulerSetup/Resources", r => r.Store["schedulerResources"].All().OrderBy(p => Json.Int(p, "UseOrder")).ToList());
            routes.Map("GET", "api/app/SchedulerSetup/Managers", r => Managers(r.Store));
            routes.Map("GET", "api/app/SchedulerSetup/Products", r => Products(r.Store, null));
            routes.Map("GET", "api/app/SchedulerSetup/ResourceAvailability", r => AvailabilityBetween(r.Store["resourceAvailability"], QDate(r, "startDate"), QDate(r, "endDate")));
            routes.Map("GET", "api/app/SchedulerSetup/ManagerAvailability", r => AvailabilityBetween(r.Store["managerAvailability"], QDate(r, "startDate"), QDate(r, "endDate")));
            routes.Map("PUT", "api/app/SchedulerSetup/ResourceAvailability", r => SaveAvailability(r, "resourceAvailability", "Fk_ResourceAvailability"));
            routes.Map("PUT", "api/app/SchedulerSetup/ManagerAvailability", r => SaveAvailability(r, "managerAvailability", "Fk_ManagerAvailability"));
            routes.Map("PUT", "api/app/Scheduler/ManagerAvailability", r => SaveAvailability(r, "managerAvailability", "Fk_ManagerAvailability"));
            routes.Map("DELETE", "api/app/SchedulerSetup/ResourceAvailability", r => r.Store["resourceAvailability"].Remove(p => Json.Same(p, "NxID", r.Q("nxID"))));
            routes.Map("DELETE", "api/app/SchedulerSetup/ManagerAvailability", r => r.Store["managerAvailability"].Remove(p => Json.Same(p, "NxID", r.Q("nxID"))));
            routes.Map("PUT", "api/app/SchedulerSetup/ResourceAvailability/copy", r => CopyAvailability(r, "resourceAvailability", "Fk_Resource", "Fk_Resources_ToCopy", "Fk_ResourceAvailability"));
            routes.Map("PUT", "api/app/SchedulerSetup/ManagerAvailability/copy", r => CopyAvailability(r, "managerAvailability", "Fk_SysUser", "Fk_SysUser_ToCopy", "Fk_ManagerAvailability"));
            routes.Map("GET", "api/app/SchedulerSetup/ResourceProducts", r => Links(r.Store["resourceProducts"], "Fk_Resource", r.QInt("resourceID")));
            routes.Map("GET", "api/app/SchedulerSetup/ManagerProducts", r => Links(r.Store["managerProducts"], "Fk_SysUser", r.QInt("managerId")));
            routes.Map("GET", "api/app/SchedulerSetup/relationship/ProductResource", r => Links(r.Store["resourceProducts"], "Fk_Product", r.QInt("productId")));
            routes.Map("GET", "api/app/SchedulerSetup/relationship/ProductManager", r => Links(r.Store["managerProducts"], "Fk_Product", r.QInt("productId")));
            routes.Map("PUT", "api/app/SchedulerSetup/relationship/ProductResource", r => SaveLink(r, "resourceProducts", "Fk_ResourceProduct", "Fk_Resource"));
            routes.Map("PUT", "api/app/SchedulerSetup/relationship/ProductManager", r => SaveLink(r, "managerProducts", "Fk_ManagerProduct", "Fk_SysUser"));

            // Text messages for a booking: the confirmation texts its templates give, and a send.
            routes.Map("GET", "api/app/textmessage/messages/bookingconfirmation", r => ConfirmationTexts(r, null, null));
            routes.Map("GET", "api/app/textmessage/messages/bookingconfirmationII", r => ConfirmationTexts(r, r.Q("personName"), r.Q("phoneNumber")));
            routes.Map("PUT", "api/app/textmessage/sendmessage", SendText);

            // The notes of the scheduler board (SchedulerController's DTO routes).
            routes.Rpc(BoardItems, "Application_GetSchedulerItems");
            routes.Rpc(BoardNotes, "Application_GetSchedulerAppointments");
            routes.Rpc(SaveNotes, "Application_SetSchedulerAppointments");
            routes.Rpc(CopyNotes, "Application_CopySchedulerAppointments");
            routes.Rpc(SaveReservations, "Application_SetSchedulerReservations");
        }

        #region Helpers

        internal static DateTime Date(JObject item, string field)
        {
            var token = Json.Get(item, field);
            if (token == null || token.Type == JTokenType.Null)
                return DateTime.MinValue;
            if (token.Type == JTokenType.Date)
                return token.Value<DateTime>();
            DateTime value;
            return DateTime.TryParse(token.ToString(), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out value) ? value : DateTime.MinValue;
        }

        private static DateTime QDate(Request r, string key)
        {
            DateTime value;
            return DateTime.TryParse(r.Q(key), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out value) ? value : DateTime.Today;
        }

        private static bool Overlaps(DateTime start1, DateTime end1, DateTime start2, DateTime end2)
        {
            return start1 < end2 && start2 < end1;
        }

        // Product.eType of the scheduler's products.
        private static readonly Dictionary<int, string> ProductKinds = new Dictionary<int, string> { { 10, "Activity" }, { 40, "Hire" }, { 80, "Appointment" } };

        private static bool SameKind(JObject item, string kind)
        {
            return kind == null || Json.Same(item, "Kind", kind);
        }

        /// <summary>
        /// The screen a product is booked on, from its ProdTypeE.
        /// </summary>
        private static string ProductKind(JObject product)
        {
            string kind;
            return ProductKinds.TryGetValue(Json.Int(product, "ProdTypeE"), out kind) ? kind : null;
        }

        private static bool ProductOfKind(JObject product, string kind)
        {
            return kind == null || string.Equals(ProductKind(product), kind, StringComparison.OrdinalIgnoreCase);
        }

        private static JObject Booking(JObject record)
        {
            var booking = Json.Get(record, "Booking") as JObject ?? new JObject();
            // The status, sale type and voucher are the booking's own fields in tourBookings, which
            // the other screens' routes (check-in, postings) change too.
            if (booking.HasValues)
            {
                Json.Set(booking, "BookStatusE", Json.Int(record, "BookStatusE"));
                Json.Set(booking, "SaleTypeE", Json.Int(record, "SaleTypeE"));
                Json.Set(booking, "VoucherRef", Json.Str(record, "Voucher"));
            }
            return booking;
        }

        private static JObject FindBooking(Store store, int bookID)
        {
            var record = store["tourBookings"].First(p => Json.Int(p, "Pk_TourBooking") == bookID && Json.Get(p, "Booking") != null);
            if (record == null)
                throw new ApiError(400, "There is no booking " + bookID + ".");
            return record;
        }

        private static JObject Product(Store store, int fk_Product)
        {
            return store["schedulerProducts"].Find("Fk_Product", fk_Product) ?? new JObject();
        }

        /// <summary>A product's Duration is its minutes, and its cleaning time after a "+" ("60+15").</summary>
        private static int Minutes(JObject product)
        {
            int minutes;
            return int.TryParse((Json.Str(product, "Duration") ?? "").Split('+')[0], out minutes) && minutes > 0 ? minutes : 60;
        }

        private static int Cleaning(JObject product)
        {
            var parts = (Json.Str(product, "Duration") ?? "").Split('+');
            int minutes;
            return parts.Length > 1 && int.TryParse(parts[1], out minutes) ? minutes : 0;
        }

        internal static void AddHistory(JObject record, string text)
        {
            var history = Json.Get(record, "History") as JArray ?? new JArray();
            history.Add(new JObject { ["DateTime"] = DateTime.Now, ["HistoryTxt"] = text });
            Json.Set(record, "History", history);
        }

        /// <summary>
        /// The resources a product is booked on: those linked to it, else all resources of its kind.
        /// </summary>
        private static List<int> ProductResources(Store store, JObject product)
        {
            int fk_Product = Json.Int(product, "Fk_Product");
            var linked = store["resourceProducts"].Where(p => Json.Int(p, "Fk_Product") == fk_Product && Json.Bool(p, "Active")).Select(p => Json.Int(p, "Fk_Resource")).ToList();
            return linked.Count > 0 ? linked : store["schedulerResources"].Where(p => SameKind(p, ProductKind(product) ?? "")).Select(p => Json.Int(p, "Fk_Resource")).ToList();
        }

        /// <summary>
        /// Of the resources given, those with bookable time covering the slot and no active booking
        /// in it (the bookings listed in exclude left out).
        /// </summary>
        private static List<int> FreeResources(Store store, List<int> resources, DateTime start, DateTime end, ICollection<int> exclude)
        {
            var times = store["resourceAvailability"].Where(p => Json.Int(p, "StatusE") < FirstUnavailableStatus);
            var bookings = ActiveBookings(store, 0).Select(Booking).Where(b => !exclude.Contains(Json.Int(b, "Fk_Booking"))).ToList();
            return resources.Where(id => times.Any(t => Json.Int(t, "Fk_Resource") == id && Date(t, "StartDateTime") <= start && Date(t, "EndDateTime") >= end)
                && !bookings.Any(b => Json.Int(b, "Fk_Resource") == id && Overlaps(Date(b, "StartDateTime"), Date(b, "EndDateTime"), start, end))).ToList();
        }

        private static List<JObject> ActiveBookings(Store store, int excludeBookID)
        {
            return store["tourBookings"].Where(p => ActiveStatuses.Contains(Json.Int(Booking(p), "BookStatusE")) && Json.Int(Booking(p), "Fk_Booking") != excludeBookID);
        }

        #endregion

        #region Lists

        private static JObject Defaults(Store store)
        {
            // The default account is the first direct (Cash type) account, else the first one.
            var accounts = Accounts(store);
            var account = accounts.FirstOrDefault(p => Json.Int(p, "AccountTypeE") == CashAccount) ?? accounts.FirstOrDefault() ?? new JObject();
            return new JObject
            {
                ["AccountName"] = Json.Str(account, "Name"),
                ["AccountCode"] = Json.Str(account, "Code"),
                ["Fk_Account"] = Json.Int(account, "Fk_Account"),
            };
        }

        // Account.eType values and their names.
        private static readonly Dictionary<int, string> AccountTypes = new Dictionary<int, string> { { 10, "Agent All" }, { 20, "Referral" }, { 30, "Deposit" } };
        private const int CashAccount = 40;
        // Account.eAccUse.Bookings
        private const int BookingsUse = 1;

        /// <summary>
        /// An Account row as the scheduler reads it (SchedulerBO.Account, BookingBO.Account).
        /// </summary>
        private static JObject AccountOf(JObject account)
        {
            return account == null ? null : new JObject
            {
                ["Fk_Account"] = Json.Int(account, "PrimaryKey"),
                ["Code"] = Json.Str(account, "AccountCode"),
                ["Name"] = Json.Str(account, "AccountName"),
                ["AccountTypeE"] = Json.Int(account, "AccountTypeE"),
                ["AccountUseE"] = Json.Int(account, "AccountUseE"),
                ["PriceGroup"] = Json.Str(account, "PriceGroup"),
                ["Note"] = Json.Str(account, "Note"),
            };
        }

        /// <summary>
        /// The active accounts taken on bookings.
        /// </summary>
        private static List<JObject> Accounts(Store store)
        {
            return store["Account"].Where(p => Json.Bool(p, "Active") && (Json.Int(p, "AccountUseE") & BookingsUse) != 0).Select(AccountOf).ToList();
        }

        private static JObject Meta(Store store)
        {
            return new JObject
            {
                ["Defaults"] = Defaults(store),
                // The booking lists' accounts carry their type as text as well.
                ["Accounts"] = new JArray(Accounts(store).Select(p =>
                {
                    Json.Set(p, "AccountType", AccountTypes.ContainsKey(Json.Int(p, "AccountTypeE")) ? AccountTypes[Json.Int(p, "AccountTypeE")] : "Direct");
                    return p;
                })),
                ["MarketingRegions"] = BookingList(store, CountryList),
                ["ExtraInfo"] = BookingList(store, ExtraInfoList),
                ["CustomerTypes"] = BookingList(store, CustomerTypeList),
            };
        }

        /// <summary>
        /// The entries of one booking list (TourInfoDef rows of the list's InfoTypeE, as
        /// TourInfoDefForm saves them) but the inactive ones (OnlinePolicyE 0), as the client's own
        /// lists read them, by their text.
        /// </summary>
        private static JArray BookingList(Store store, int infoType)
        {
            return new JArray(store["TourInfoDef"].Where(p => Json.Int(p, "InfoTypeE") == infoType && Json.Int(p, "OnlinePolicyE") != InactivePolicy)
                .OrderBy(p => Json.Str(p, "DisplayTxt")).Select(p => new JObject { ["ID"] = Json.Int(p, "TourInfoDefID"), ["Code"] = Json.Str(p, "DisplayTxt"), ["Name"] = Json.Str(p, "DisplayTxt"), ["Description"] = Json.Str(p, "ReportAs") }));
        }

        private static List<JObject> Resources(Store store, string kind)
        {
            return store["schedulerResources"].Where(p => SameKind(p, kind)).OrderBy(p => Json.Int(p, "UseOrder")).ToList();
        }

        private static List<JObject> Managers(Store store)
        {
            return store["schedulerManagers"].All().OrderBy(p => Json.Str(p, "Name")).ToList();
        }

        private static List<JObject> Products(Store store, string kind)
        {
            return store["schedulerProducts"].Where(p => ProductOfKind(p, kind)).OrderBy(p => Json.Str(p, "Name")).ToList();
        }

        private static object ProductGroups(Request r)
        {
            return r.Store["schedulerProducts"].All().GroupBy(p => Json.Str(p, "Group") ?? "")
                .Select((g, i) => new JObject { ["Fk_ProductGroup"] = i + 1, ["Code"] = g.Key, ["Name"] = g.Key, ["Fk_Products"] = new JArray(g.Select(p => Json.Int(p, "Fk_Product"))) })
                .ToList();
        }

        private static object Pricing(Request r)
        {
            var product = r.Store["schedulerProducts"].Find("Code", r.Q("prodCode"));
            if (product == null)
                throw new ApiError(400, "There is no product '" + r.Q("prodCode") + "'.");
            var prices = Json.Get(product, "Prices") as JArray ?? new JArray();
            return prices.OfType<JObject>().Select((p, i) => new JObject
            {
                ["ListOrder"] = i,
                ["OptionCode"] = Json.Str(p, "OptionCode"),
                ["OptionName"] = Json.Str(p, "OptionName"),
                ["Description"] = Json.Str(p, "OptionName"),
                ["UnitPriceInc"] = (decimal)(Json.Get(p, "UnitPriceInc") ?? 0),
                ["PlacesPerUnit"] = Math.Max(1, Json.Int(p, "PlacesPerUnit")),
                ["Units"] = 0,
            }).ToList();
        }

        private static List<JObject> SearchCustomers(Store store, string text)
        {
            text = (text ?? "").Trim();
            return store["schedulerCustomers"].Where(c => text.Length > 0 &&
                (Json.Same(c, "NxID", text) ||
                 new[] { "FirstName", "LastName", "PhoneNumber", "EmailAddress" }.Any(f => (Json.Str(c, f) ?? "").IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0) ||
                 ((Json.Str(c, "FirstName") + " " + Json.Str(c, "LastName")).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)))
                .OrderBy(c => Json.Str(c, "LastName")).ThenBy(c => Json.Str(c, "FirstName")).ToList();
        }

        private static List<JObject> AvailabilityOfDay(Collection availability, DateTime day)
        {
            return AvailabilityBetween(availability, day.Date, day.Date);
        }

        /// <summary>
        /// The entries that touch the days from startDate to endDate (both whole days).
        /// </summary>
        private static List<JObject> AvailabilityBetween(Collection availability, DateTime startDate, DateTime endDate)
        {
            var from = startDate.Date;
            var to = endDate.Date.AddDays(1);
            return availability.Where(p => Overlaps(Date(p, "StartDateTime"), Date(p, "EndDateTime"), from, to))
                .OrderBy(p => Date(p, "StartDateTime")).ToList();
        }

        private static object ManagersStatus(Request r)
        {
            var day = QDate(r, "date").Date;
            return Managers(r.Store).Select(m =>
            {
                var bookings = ActiveBookings(r.Store, 0).Select(Booking)
                    .Where(b => Json.Int(b, "Fk_SysUser") == Json.Int(m, "Fk_SysUser") && Date(b, "StartDateTime").Date == day).ToList();
                var total = TimeSpan.FromMinutes(bookings.Sum(b => (Date(b, "EndDateTime") - Date(b, "StartDateTime")).TotalMinutes));
                return new JObject
                {
                    ["Fk_Manager"] = Json.Int(m, "Fk_SysUser"),
                    ["BookingCount"] = bookings.Count,
                    ["BookingCountConstrained"] = bookings.Count,
                    ["TotalTime"] = total.ToString(),
                    ["TotalTimeConstrained"] = total.ToString(),
                    ["Alert"] = false,
                    ["Details"] = new JArray(bookings.Select(b => Date(b, "StartDateTime").ToString("h:mm tt", CultureInfo.InvariantCulture) + " " + Json.Str(b, "BookName"))),
                };
            }).ToList();
        }

        private static object ManagersTime(Request r)
        {
            return AvailabilityOfDay(r.Store["managerAvailability"], QDate(r, "date"))
                .Where(p => Json.Int(p, "StatusE") < FirstUnavailableStatus)
                .Select(p => new JObject
                {
                    ["Fk_Manager"] = Json.Int(p, "Fk_SysUser"),
                    ["StartDateTime"] = Date(p, "StartDateTime"),
                    ["EndDateTime"] = Date(p, "EndDateTime"),
                    ["Internal"] = Json.Int(p, "StatusE") == 1,
                }).ToList();
        }

        // The scheduler's time cells are 10 minutes; a booking can start at any of them.
        private static readonly TimeSpan StartStep = TimeSpan.FromMinutes(10);

        /// <summary>
        /// The times the products matching the filter (code or name, empty for all) can start: on
        /// each day, every 10 minutes within the bookable time of the resources it is linked to (all
        /// resources of its kind when it has no links) where its whole duration fits, with the
        /// resources and the managers that are free for all of it. Each ends a step (one time cell) after
        /// its start, so the calendar marks only the cell a booking can start in (SchedulerForm's
        /// HighlightProductCell takes a time whose start and end lie within the cell).
        /// </summary>
        private static object TimeAvailability(Request r)
        {
            var store = r.Store;
            var filter = r.Q("productFilter") ?? "";
            var products = store["schedulerProducts"].Where(p => filter.Length == 0 || Json.Same(p, "Code", filter) || Json.Same(p, "Name", filter));
            var bookings = ActiveBookings(store, 0).Select(Booking).ToList();
            var resourceTimes = store["resourceAvailability"].Where(p => Json.Int(p, "StatusE") < FirstUnavailableStatus);
            var managerTimes = store["managerAvailability"].Where(p => Json.Int(p, "StatusE") < FirstUnavailableStatus);
            var slots = new Dictionary<DateTime, JObject>();
            foreach (var product in products)
            {
                var linked = ProductResources(store, product);
                var length = TimeSpan.FromMinutes(Minutes(product));
                for (var day = QDate(r, "startDate").Date; day <= QDate(r, "endDate").Date; day = day.AddDays(1))
                {
                    foreach (var window in resourceTimes.Where(p => linked.Contains(Json.Int(p, "Fk_Resource")) && Date(p, "StartDateTime").Date == day))
                    {
                        for (var start = Date(window, "StartDateTime"); start + length <= Date(window, "EndDateTime"); start += StartStep)
                        {
                            var end = start + length;
                            var freeResources = FreeResources(store, linked, start, end, new int[0]);
                            if (freeResources.Count == 0)
                                continue;
                            var freeManagers = managerTimes.Where(t => Date(t, "StartDateTime") <= start && Date(t, "EndDateTime") >= end).Select(t => Json.Int(t, "Fk_SysUser")).Distinct()
                                .Where(id => !bookings.Any(b => Json.Int(b, "Fk_SysUser") == id && Overlaps(Date(b, "StartDateTime"), Date(b, "EndDateTime"), start, end))).ToList();
                            JObject slot;
                            if (!slots.TryGetValue(start, out slot))
                            {
                                slot = new JObject { ["StartDateTime"] = start, ["EndDateTime"] = start + StartStep, ["Fk_Resources"] = new JArray(), ["Fk_Managers"] = new JArray() };
                                slots[start] = slot;
                            }
                            foreach (var id in freeResources.Where(id => !((JArray)slot["Fk_Resources"]).Any(t => t.Value<int>() == id)))
                                ((JArray)slot["Fk_Resources"]).Add(id);
                            foreach (var id in freeManagers.Where(id => !((JArray)slot["Fk_Managers"]).Any(t => t.Value<int>() == id)))
                                ((JArray)slot["Fk_Managers"]).Add(id);
                        }
                    }
                }
            }
            return slots.Values.OrderBy(p => Date(p, "StartDateTime")).ToList();
        }

        /// <summary>
        /// A hire product's start times from startDate up to endDate, [startDate, endDate) as the
        /// hire popup asks for its week: every time cell through the bookable time of its resources
        /// where its whole duration fits, as TimeAvailability gives the calendar, with how many are
        /// free (the bookings in excludeBookings not counted) and the hire's departure code.
        /// </summary>
        private static object HireAvailability(Request r)
        {
            var product = r.Store["schedulerProducts"].Find("Code", r.Q("prodCode"));
            if (product == null)
                throw new ApiError(400, "There is no product '" + r.Q("prodCode") + "'.");
            var exclude = (r.Q("excludeBookings") ?? "").Split(',').Select(p => p.Trim()).Where(p => p.Length > 0).Select(int.Parse).ToList();
            var resources = ProductResources(r.Store, product);
            int capacity = r.Store["schedulerResources"].Where(p => resources.Contains(Json.Int(p, "Fk_Resource"))).Select(p => Json.Int(p, "MaxPlaces")).DefaultIfEmpty(0).Max();
            var length = TimeSpan.FromMinutes(Minutes(product));
            var starts = new SortedSet<DateTime>();
            foreach (var window in r.Store["resourceAvailability"].Where(p => resources.Contains(Json.Int(p, "Fk_Resource")) && Json.Int(p, "StatusE") < FirstUnavailableStatus
                && Date(p, "StartDateTime").Date >= QDate(r, "startDate").Date && Date(p, "StartDateTime").Date < QDate(r, "endDate").Date))
            {
                for (var start = Date(window, "StartDateTime"); start + length <= Date(window, "EndDateTime"); start += StartStep)
                    starts.Add(start);
            }
            return starts.Select(start =>
            {
                var free = FreeResources(r.Store, resources, start, start + length, exclude);
                return new JObject
                {
                    ["DepartureCode"] = "hire." + start.ToString("yyyyMMddTHHmm", CultureInfo.InvariantCulture) + "." + Json.Str(product, "Code"),
                    ["StartDateTime"] = start,
                    ["EndDateTime"] = start + length,
                    ["Fk_Product"] = Json.Int(product, "Fk_Product"),
                    ["ProdCode"] = Json.Str(product, "Code"),
                    ["Units"] = free.Count,
                    ["Fk_Resources"] = new JArray(free),
                    ["MaxResourceCapacity"] = capacity,
                    ["Summary"] = free.Count + " of " + resources.Count + " free",
                };
            }).ToList();
        }

        #endregion

        #region Bookings

        /// <summary>
        /// The booking as a calendar entry (SchedulerBO.SchedulerItem).
        /// </summary>
        private static JObject Item(Store store, JObject record)
        {
            var booking = Booking(record);
            var customer = Json.Get(record, "Customer") as JObject ?? new JObject();
            var product = Product(store, Json.Int(booking, "Fk_Product"));
            var resource = store["schedulerResources"].Find("Fk_Resource", Json.Int(booking, "Fk_Resource"));
            var manager = store["schedulerManagers"].Find("Fk_SysUser", Json.Int(booking, "Fk_SysUser"));
            var account = AccountOf(store["Account"].Find("AccountCode", Json.Str(record, "AccountCode")));
            return new JObject
            {
                ["Fk_Booking"] = Json.Int(booking, "Fk_Booking"),
                ["AppointmentId"] = Json.Int(booking, "Fk_Booking"),
                ["Fk_TourBookService"] = Json.Int(record, "Fk_TourBookService"),
                ["NxID"] = Json.Str(booking, "NxID"),
                ["Start"] = Date(booking, "StartDateTime"),
                ["End"] = Date(booking, "EndDateTime"),
                ["BookStatusE"] = Json.Int(booking, "BookStatusE"),
                ["Attention"] = Json.Bool(record, "Attention"),
                ["Fk_Product"] = Json.Int(booking, "Fk_Product"),
                ["ProdName"] = Json.Str(product, "Name"),
                ["Fk_Resource"] = Json.Int(booking, "Fk_Resource"),
                ["Resource"] = Json.Str(resource, "Name"),
                ["Fk_SysUser"] = Json.Int(booking, "Fk_SysUser"),
                ["Manager"] = Json.Str(manager, "Name"),
                ["Fk_Account"] = Json.Int(account, "Fk_Account"),
                ["Account"] = Json.Str(account, "Name"),
                ["Fk_Customer"] = Json.Int(customer, "Fk_Customer"),
                ["Fk_Person"] = Json.Int(customer, "Fk_Person"),
                ["FirstName"] = Json.Str(customer, "FirstName"),
                ["LastName"] = Json.Str(customer, "LastName"),
                ["Note"] = Json.Str(booking, "PublicNote"),
                ["VoucherRef"] = Json.Str(booking, "VoucherRef"),
                ["CheckinCode"] = Json.Str(booking, "CheckinCode"),
                ["BalanceInc"] = Balance(record),
            };
        }

        private static decimal Balance(JObject record)
        {
            if (Json.Int(Booking(record), "BookStatusE") == Cancelled)
                return 0m;
            var items = Json.Get(record, "Items") as JArray ?? new JArray();
            return (decimal?)Json.Get(record, "BalanceInc") ?? items.OfType<JObject>().Sum(p => Json.Int(p, "Units") * (decimal)(Json.Get(p, "UnitPriceInc") ?? 0));
        }

        /// <summary>
        /// The bookings that start between startDate and endDate (whole days) for the screen of the
        /// kind; cancelled ones only when asked for them.
        /// </summary>
        private static object Items(Request r, string kind, bool cancelled)
        {
            var from = QDate(r, "startDate").Date;
            var to = QDate(r, "endDate").Date.AddDays(1);
            return r.Store["tourBookings"].Where(p =>
                {
                    var booking = Booking(p);
                    var start = Date(booking, "StartDateTime");
                    bool isCancelled = Json.Int(booking, "BookStatusE") == Cancelled;
                    return start >= from && start < to && isCancelled == cancelled && ProductOfKind(Product(r.Store, Json.Int(booking, "Fk_Product")), kind);
                })
                .Select(p => Item(r.Store, p)).OrderBy(p => Date(p, "Start")).ToList();
        }

        /// <summary>
        /// The booking as SchedulerBO.BookingDataset: the booking, its customer and person, its
        /// account, its priced items and its postings and till payments as transactions.
        /// </summary>
        private static JObject Dataset(Store store, JObject record)
        {
            var booking = Booking(record);
            var customer = Json.Get(record, "Customer") as JObject ?? new JObject();
            // The booking's account is its AccountCode, which a posting may change.
            var account = AccountOf(store["Account"].Find("AccountCode", Json.Str(record, "AccountCode"))) ?? new JObject();
            Json.Set(booking, "Fk_Account", Json.Int(account, "Fk_Account"));
            return new JObject
            {
                ["Booking"] = booking,
                ["Customer"] = customer,
                ["Person"] = new JObject
                {
                    ["Fk_Person"] = Json.Int(customer, "Fk_Person"),
                    ["NxID"] = Json.Str(customer, "NxID"),
                    ["FirstName"] = Json.Str(customer, "FirstName"),
                    ["LastName"] = Json.Str(customer, "LastName"),
                    ["PhoneNumber"] = Json.Str(customer, "PhoneNumber"),
                    ["EmailAddress"] = Json.Str(customer, "EmailAddress"),
                    ["Note"] = Json.Str(customer, "Note"),
                    ["MarketingRegion"] = Json.Str(customer, "MarketingRegion"),
                },
                ["Account"] = account,
                ["Items"] = Json.Get(record, "Items") as JArray ?? new JArray(),
                // Its debtor postings: what its account pays comes off what its customer owes.
                ["Transactions"] = new JArray(store["tourBookAccounts"].Where(p => Json.Int(p, "Fk_TourBooking") == Json.Int(booking, "Fk_Booking") && Json.Int(p, "DetailTypeE") == DebtorType)
                    .Select(p => new JObject { ["TransDateTime"] = Date(p, "TransDateTime"), ["AccountCode"] = Json.Str(p, "AccountCode"), ["Note"] = Json.Str(p, "Description"), ["RowType"] = "Posted", ["Amount"] = -Json.Dec(p, "Amount") })
                    // and what the till's finished sales paid on it.
                    .Concat(PosSaleRoutes.FinishedSales(store).SelectMany(s => PosSaleRoutes.Lines(s, "Items").Where(p => Json.Int(p, "Pk_TourBooking") == Json.Int(booking, "Fk_Booking"))
                        .Select(p => new JObject { ["TransDateTime"] = Date(s, "TransDateTime"), ["AccountCode"] = Json.Str(s, "TillName"), ["Note"] = "Sale " + Json.Int(s, "Pk_PosTransaction"), ["RowType"] = "Paid", ["Amount"] = -Math.Round(PosSaleRoutes.LineTotalInc(p), 2) })))),
                ["UserCode"] = Json.Str(record, "UserCode"),
            };
        }

        /// <summary>
        /// Saves a BookingDataset: a new booking gets its number, service row and check-in code; the
        /// customer is kept (matched by person NxID, else added) when one is sent, and a booking
        /// that is saved without one keeps the customer it had.
        /// </summary>
        private static object SaveBooking(Request r)
        {
            var dto = r.BodyObject;
            var booking = Json.Get(dto, "Booking") as JObject;
            if (booking == null)
                throw new ApiError(400, "The booking is missing.");
            if (Json.Int(booking, "Fk_Product") <= 0 || r.Store["schedulerProducts"].Find("Fk_Product", Json.Int(booking, "Fk_Product")) == null)
                throw new ApiError(400, "The booking has no product.");
            var product = Product(r.Store, Json.Int(booking, "Fk_Product"));
            // A new booking lasts its product's minutes and, unless it is booked without, its cleaning time.
            if (Json.Int(booking, "Fk_Booking") <= 0)
                Json.Set(booking, "EndDateTime", Date(booking, "StartDateTime").AddMinutes(Minutes(product) + (Json.Bool(booking, "NoCleaning") ? 0 : Cleaning(product))));
            if (Date(booking, "EndDateTime") <= Date(booking, "StartDateTime"))
                throw new ApiError(400, "The booking must end after it starts.");

            // Status and SaleType are the client's typed views of BookStatusE and SaleTypeE; only the
            // numbers are kept, so a later status change is not undone by a stale view.
            foreach (var view in booking.Properties().Where(p => p.Name.Equals("Status", StringComparison.OrdinalIgnoreCase) || p.Name.Equals("SaleType", StringComparison.OrdinalIgnoreCase)).ToList())
                view.Remove();
            int bookID = Json.Int(booking, "Fk_Booking");
            // A hire is booked on the first of the product's resources that is free for it.
            if (Json.Int(booking, "Fk_Resource") <= 0 && ProductKind(product) == "Hire")
            {
                var free = FreeResources(r.Store, ProductResources(r.Store, product), Date(booking, "StartDateTime"), Date(booking, "EndDateTime"), new[] { bookID });
                if (free.Count == 0)
                    throw new ApiError(400, "No " + Json.Str(product, "Name") + " is free at " + Date(booking, "StartDateTime").ToString("ddd d MMM h:mm tt", CultureInfo.InvariantCulture) + ".");
                Json.Set(booking, "Fk_Resource", free[0]);
            }
            var record = bookID > 0 ? FindBooking(r.Store, bookID) : new JObject();
            // An existing customer picked for the booking comes as its NxID only, with no customer.
            var picked = new[] { Json.Str(booking, "NxID_Customer"), Json.Str(booking, "NxID_Person") }.Where(p => !string.IsNullOrEmpty(p))
                .Select(p => r.Store["schedulerCustomers"].Find("NxID", p)).FirstOrDefault(p => p != null);
            var customer = SaveCustomer(r.Store, Json.Get(dto, "Customer") as JObject, booking) ?? picked ?? Json.Get(record, "Customer") as JObject ?? new JObject();
            if (bookID <= 0)
            {
                bookID = r.Store["tourBookings"].All().Select(p => Json.Int(p, "Pk_TourBooking")).DefaultIfEmpty(1000).Max() + 1;
                Json.Set(booking, "Fk_Booking", bookID);
                Json.Set(booking, "CheckinCode", bookID.ToString(CultureInfo.InvariantCulture));
                Json.Set(record, "Fk_TourBookService", bookID * 10 + 1);
                if (string.IsNullOrEmpty(Json.Str(booking, "NxID")))
                    Json.Set(booking, "NxID", Guid.NewGuid().ToString("N"));
                if (Json.Int(booking, "BookStatusE") == 0)
                    Json.Set(booking, "BookStatusE", Active);
                AddHistory(record, "Booked by " + Json.Str(dto, "UserCode"));
            }
            else
            {
                AddHistory(record, "Changed by " + Json.Str(dto, "UserCode"));
            }
            Json.Set(booking, "NxID_Person", Json.Str(customer, "NxID"));
            Json.Set(booking, "NxID_Customer", Json.Str(customer, "NxID"));
            Json.Set(record, "Booking", booking);
            Json.Set(record, "Customer", customer);
            Json.Set(record, "Items", Json.Get(dto, "Items") as JArray ?? new JArray());
            // The popup sends its lines with no places per unit: each takes its option's from the product's prices.
            foreach (var item in ((JArray)Json.Get(record, "Items")).OfType<JObject>().Where(i => Json.Int(i, "PlacesPerUnit") == 0))
                Json.Set(item, "PlacesPerUnit", (Json.Get(product, "Prices") as JArray ?? new JArray()).OfType<JObject>().Where(p => Json.Same(p, "OptionCode", Json.Str(item, "OptionCode"))).Select(p => Math.Max(1, Json.Int(p, "PlacesPerUnit"))).FirstOrDefault());
            Json.Set(record, "UserCode", Json.Str(dto, "UserCode"));
            Replace(r.Store, record);
            return Dataset(r.Store, record);
        }

        private static JObject SaveCustomer(Store store, JObject sent, JObject booking)
        {
            if (sent == null)
                return null;
            var nxID = Json.Str(booking, "NxID_Person");
            var existing = (!string.IsNullOrEmpty(nxID) ? store["schedulerCustomers"].Find("NxID", nxID) : null)
                ?? (Json.Int(sent, "Fk_Customer") > 0 ? store["schedulerCustomers"].Find("Fk_Customer", Json.Int(sent, "Fk_Customer")) : null);
            if (existing == null)
            {
                if (string.IsNullOrEmpty(Json.Str(sent, "LastName")) && string.IsNullOrEmpty(Json.Str(sent, "FirstName")))
                    throw new ApiError(400, "The customer needs a name.");
                Json.Set(sent, "Fk_Customer", 0);
                Json.Set(sent, "NxID", string.IsNullOrEmpty(nxID) ? Guid.NewGuid().ToString("N") : nxID);
                var added = store["schedulerCustomers"].Add(sent, "Fk_Customer");
                Json.Set(added, "Fk_Person", Json.Int(added, "Fk_Customer"));
                store["schedulerCustomers"].Save(added, "Fk_Customer");
                return added;
            }
            foreach (var field in new[] { "FirstName", "LastName", "PhoneNumber", "EmailAddress", "Note", "MarketingRegion" })
                Json.Set(existing, field, Json.Str(sent, field));
            return store["schedulerCustomers"].Save(existing, "Fk_Customer");
        }

        /// <summary>
        /// Whether the booking can be moved to the new time, resource and manager: Response lists
        /// the clashes with other active bookings, empty when there are none.
        /// </summary>
        private static object CheckSaveable(Request r)
        {
            var test = r.BodyObject;
            var start = Date(test, "StartDateTime");
            var end = Date(test, "EndDateTime");
            int exclude = Json.Int(test, "Fk_Booking_Existing");
            // An existing booking is moved with its own length (MoveBooking keeps it), whatever end was sent.
            var existing = exclude == 0 ? null : r.Store["tourBookings"].All().Select(Booking).FirstOrDefault(b => Json.Int(b, "Fk_Booking") == exclude);
            if (existing != null)
            {
                end = start + (Date(existing, "EndDateTime") - Date(existing, "StartDateTime"));
                Json.Set(test, "EndDateTime", end);
            }
            else if (end <= start)
            {
                var product = Product(r.Store, Json.Int(test, "Fk_Product"));
                end = start.AddMinutes(Minutes(product));
                Json.Set(test, "EndDateTime", end);
            }
            var problems = new List<string>();
            foreach (var other in ActiveBookings(r.Store, exclude).Select(Booking).Where(b => Overlaps(Date(b, "StartDateTime"), Date(b, "EndDateTime"), start, end)))
            {
                if (Json.Int(test, "Fk_Resource") > 0 && Json.Int(other, "Fk_Resource") == Json.Int(test, "Fk_Resource"))
                    problems.Add("The resource is already booked by " + Json.Str(other, "BookName") + " (booking " + Json.Int(other, "Fk_Booking") + ").");
                if (Json.Int(test, "Fk_SysUser") > 0 && Json.Int(other, "Fk_SysUser") == Json.Int(test, "Fk_SysUser"))
                    problems.Add("The manager is already booked by " + Json.Str(other, "BookName") + " (booking " + Json.Int(other, "Fk_Booking") + ").");
            }
            Json.Set(test, "Response", string.Join(Environment.NewLine, problems));
            return test;
        }

        private static object MoveBooking(Request r)
        {
            var move = r.BodyObject;
            var record = r.Store["tourBookings"].First(p => Json.Int(p, "Fk_TourBookService") == Json.Int(move, "Fk_TourBookService"));
            if (record == null)
                throw new ApiError(400, "There is no booking service " + Json.Int(move, "Fk_TourBookService") + ".");
            var booking = Booking(record);
            var oldStart = Date(booking, "StartDateTime");
            var oldEnd = Date(booking, "EndDateTime");
            var start = Json.Get(move, "StartDateTime") == null || Json.Get(move, "StartDateTime").Type == JTokenType.Null ? oldStart : Date(move, "StartDateTime");
            // A new start without an end keeps the booking's length.
            var end = Json.Get(move, "EndDateTime") == null || Json.Get(move, "EndDateTime").Type == JTokenType.Null ? start + (oldEnd - oldStart) : Date(move, "EndDateTime");
            if (end <= start)
                throw new ApiError(400, "The booking must end after it starts.");
            Json.Set(booking, "StartDateTime", start);
            Json.Set(booking, "EndDateTime", end);
            // The client sends the assignment of the column the booking was moved to; the other (0) stays.
            if (Json.Int(move, "Fk_Resource") > 0)
                Json.Set(booking, "Fk_Resource", Json.Int(move, "Fk_Resource"));
            if (Json.Int(move, "Fk_SysUser") > 0)
                Json.Set(booking, "Fk_SysUser", Json.Int(move, "Fk_SysUser"));
            Json.Set(record, "Booking", booking);
            AddHistory(record, "Moved by " + Json.Str(move, "UserCode_ChangedBy"));
            Replace(r.Store, record);
            return Dataset(r.Store, record);
        }

        /// <summary>
        /// Keeps the booking in tourBookings with the fields the other screens' routes read (the
        /// departures, debtors and postings): its number, product, date, name, account, places and
        /// value. Its BalanceInc is its own balance, as the itinerary routes keep it: its value at
        /// first, moving by the change of its value (what posting took off it stays off).
        /// </summary>
        private static void Replace(Store store, JObject record)
        {
            // The booking as saved or changed here, not as the stored fields read it.
            var booking = Json.Get(record, "Booking") as JObject ?? new JObject();
            int bookID = Json.Int(booking, "Fk_Booking");
            var product = Product(store, Json.Int(booking, "Fk_Product"));
            var customer = Json.Get(record, "Customer") as JObject ?? new JObject();
            var items = (Json.Get(record, "Items") as JArray ?? new JArray()).OfType<JObject>().ToList();
            decimal value = items.Sum(p => Json.Int(p, "Units") * (decimal)(Json.Get(p, "UnitPriceInc") ?? 0));
            Json.Set(record, "Pk_TourBooking", bookID);
            Json.Set(record, "ProdCode", Json.Str(product, "Code"));
            Json.Set(record, "ProductName", Json.Str(product, "Name"));
            Json.Set(record, "ProductTypeE", Json.Int(product, "ProdTypeE"));
            Json.Set(record, "ProductDateTime", Date(booking, "StartDateTime"));
            Json.Set(record, "BookingName", Json.Str(booking, "BookName"));
            Json.Set(record, "FirstName", Json.Str(customer, "FirstName"));
            Json.Set(record, "LastName", Json.Str(customer, "LastName"));
            Json.Set(record, "Email", Json.Str(customer, "EmailAddress"));
            Json.Set(record, "Phone", Json.Str(customer, "PhoneNumber"));
            Json.Set(record, "BookStatusE", Json.Int(booking, "BookStatusE"));
            Json.Set(record, "SaleTypeE", Json.Int(booking, "SaleTypeE"));
            Json.Set(record, "Voucher", Json.Str(booking, "VoucherRef"));
            Json.Set(record, "AccountCode", Json.Str(store["Account"].Find("PrimaryKey", Json.Int(booking, "Fk_Account")), "AccountCode"));
            Json.Set(record, "Places", ReservationRoutes.Places(items));
            Json.Set(record, "BalanceInc", Json.Dec(record, "BalanceInc") + value - Json.Dec(record, "AmountInc"));
            Json.Set(record, "AmountInc", value);
            store["tourBookings"].Remove(p => Json.Int(p, "Pk_TourBooking") == bookID);
            store["tourBookings"].Add(record);
        }

        private static object SetStatus(Request r)
        {
            var record = FindBooking(r.Store, r.QInt("bookID"));
            int status = r.QInt("bookStatusE");
            if (!ActiveStatuses.Contains(status))
                throw new ApiError(400, "A booking is cancelled with its cancellation reason, not by its status.");
            var booking = Booking(record);
            Json.Set(booking, "BookStatusE", status);
            Json.Set(record, "Booking", booking);
            AddHistory(record, "Status set to " + status);
            Replace(r.Store, record);
            return Item(r.Store, record);
        }

        private static object SetAttention(Request r)
        {
            var record = FindBooking(r.Store, r.QInt("bookID"));
            bool state;
            bool.TryParse(r.Q("attentionState"), out state);
            Json.Set(record, "Attention", state);
            Replace(r.Store, record);
            return Item(r.Store, record);
        }

        private static object CancelBooking(Request r)
        {
            var record = FindBooking(r.Store, r.QInt("bookID"));
            int reason = r.QInt("cancelReasonID");
            if (reason <= 0)
                throw new ApiError(400, "A cancellation needs a reason.");
            var booking = Booking(record);
            Json.Set(booking, "BookStatusE", Cancelled);
            Json.Set(record, "Booking", booking);
            Json.Set(record, "Fk_CancelReason", reason);
            AddHistory(record, "Cancelled, reason " + reason);
            Replace(r.Store, record);
            return Dataset(r.Store, record);
        }

        private static object SendConfirmation(Request r)
        {
            var record = FindBooking(r.Store, r.QInt("bookID"));
            var customer = Json.Get(record, "Customer") as JObject ?? new JObject();
            if (string.IsNullOrEmpty(Json.Str(customer, "EmailAddress")))
                throw new ApiError(400, "The booking's customer has no email address.");
            r.Store["schedulerEmails"].Add(new JObject { ["BookID"] = r.QInt("bookID"), ["EmailAddress"] = Json.Str(customer, "EmailAddress"), ["SentAt"] = DateTime.Now });
            return "Sent";
        }

        private static object Search(Request r, string kind)
        {
            var text = (r.Q("searchString") ?? "").Trim();
            var from = QDate(r, "fromDate").Date;
            return r.Store["tourBookings"].Where(p =>
                {
                    var booking = Booking(p);
                    var customer = Json.Get(p, "Customer") as JObject ?? new JObject();
                    return Date(booking, "StartDateTime") >= from && ProductOfKind(Product(r.Store, Json.Int(booking, "Fk_Product")), kind) &&
                        (Json.Same(booking, "Fk_Booking", text) || Json.Same(booking, "CheckinCode", text) ||
                         new[] { Json.Str(booking, "BookName"), Json.Str(customer, "PhoneNumber"), Json.Str(customer, "EmailAddress") }.Any(f => (f ?? "").IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0));
                })
                .Select(p => SearchRow(r.Store, p)).OrderBy(p => Date(p, "StartDateTime")).ToList();
        }

        private static JObject SearchRow(Store store, JObject record)
        {
            var booking = Booking(record);
            return new JObject
            {
                ["Fk_Booking"] = Json.Int(booking, "Fk_Booking"),
                ["Fk_Product"] = Json.Int(booking, "Fk_Product"),
                ["Booking_NxID"] = Json.Str(booking, "NxID"),
                ["Person_NxID"] = Json.Str(booking, "NxID_Person"),
                ["BookingName"] = Json.Str(booking, "BookName"),
                ["StartDateTime"] = Date(booking, "StartDateTime"),
                ["BookStatusE"] = Json.Int(booking, "BookStatusE"),
                ["Product"] = Json.Str(Product(store, Json.Int(booking, "Fk_Product")), "Name"),
                ["CheckinCode"] = Json.Str(booking, "CheckinCode"),
            };
        }

        private static object Related(Request r)
        {
            var record = FindBooking(r.Store, r.QInt("bookID"));
            var person = Json.Str(Booking(record), "NxID_Person");
            return r.Store["tourBookings"].Where(p => !string.IsNullOrEmpty(person) && Json.Same(Booking(p), "NxID_Person", person) && Json.Int(Booking(p), "Fk_Booking") != r.QInt("bookID"))
                .Select(p => SearchRow(r.Store, p)).OrderBy(p => Date(p, "StartDateTime")).ToList();
        }

        internal static object History(JObject record)
        {
            if (record == null)
                return new JArray();
            int bookID = Json.Int(record, "Pk_TourBooking");
            return (Json.Get(record, "History") as JArray ?? new JArray()).OfType<JObject>().Select((p, i) => new JObject
            {
                ["Fk_TourBooking"] = bookID,
                ["Fk_TourBookHistory"] = i + 1,
                ["DateTime"] = Json.Get(p, "DateTime"),
                ["HistoryTxt"] = Json.Str(p, "HistoryTxt"),
            }).ToList();
        }

        #endregion

        #region Setup

        private static object SaveAvailability(Request r, string collection, string idField)
        {
            var item = r.BodyObject;
            if (Date(item, "EndDateTime") <= Date(item, "StartDateTime"))
                throw new ApiError(400, "The time must end after it starts.");
            if (string.IsNullOrEmpty(Json.Str(item, "NxID")))
                Json.Set(item, "NxID", Guid.NewGuid().ToString("N"));
            var existing = r.Store[collection].Find("NxID", Json.Str(item, "NxID"));
            if (existing != null)
                Json.Set(item, idField, Json.Int(existing, idField));
            return r.Store[collection].Save(item, idField);
        }

        /// <summary>
        /// Copies the availability of the source day (or of the week from it, in week mode) onto
        /// the destination days whose weekday is ticked, for the resources or managers listed. An
        /// entry already there at the same start for the same resource or manager is not copied
        /// again but counted as a duplicate.
        /// </summary>
        private static object CopyAvailability(Request r, string collection, string ownerField, string listField, string idField)
        {
            var model = r.BodyObject;
            var owners = (Json.Get(model, listField) as JArray ?? new JArray()).Select(t => t.Value<int>()).ToList();
            var source = Date(model, "SourceDate").Date;
            bool weekMode = Json.Bool(model, "WeekMode");
            var days = new Dictionary<DayOfWeek, string>
            {
                { DayOfWeek.Monday, "CopyMonday" }, { DayOfWeek.Tuesday, "CopyTuesday" }, { DayOfWeek.Wednesday, "CopyWednesday" },
                { DayOfWeek.Thursday, "CopyThursday" }, { DayOfWeek.Friday, "CopyFriday" }, { DayOfWeek.Saturday, "CopySaturday" }, { DayOfWeek.Sunday, "CopySunday" },
            };
            var entries = r.Store[collection].Where(p => owners.Contains(Json.Int(p, ownerField)) &&
                Date(p, "StartDateTime") >= source && Date(p, "StartDateTime") < source.AddDays(weekMode ? 7 : 1));
            int copied = 0, duplicates = 0;
            for (var day = Date(model, "DestinationStartDate").Date; day <= Date(model, "DestinationEndDate").Date; day = day.AddDays(1))
            {
                if (!Json.Bool(model, days[day.DayOfWeek]))
                    continue;
                // In week mode each destination day takes the source week's entries of its weekday.
                foreach (var entry in entries.Where(p => weekMode ? Date(p, "StartDateTime").DayOfWeek == day.DayOfWeek : true))
                {
                    var shift = day - Date(entry, "StartDateTime").Date;
                    var start = Date(entry, "StartDateTime") + shift;
                    if (r.Store[collection].First(p => Json.Int(p, ownerField) == Json.Int(entry, ownerField) && Date(p, "StartDateTime") == start) != null)
                    {
                        duplicates++;
                        continue;
                    }
                    var copy = (JObject)entry.DeepClone();
                    Json.Set(copy, idField, 0);
                    Json.Set(copy, "NxID", Guid.NewGuid().ToString("N"));
                    Json.Set(copy, "StartDateTime", start);
                    Json.Set(copy, "EndDateTime", Date(entry, "EndDateTime") + shift);
                    r.Store[collection].Add(copy, idField);
                    copied++;
                }
            }
            return new JObject { ["CopyCount"] = copied, ["FailDuplicateCount"] = duplicates };
        }

        private static List<JObject> Links(Collection links, string field, int value)
        {
            return links.Where(p => value <= 0 || Json.Int(p, field) == value);
        }

        /// <summary>
        /// Saves a product's link to a resource or manager; the pair is kept once, so a second save
        /// of the same pair changes the one there.
        /// </summary>
        private static object SaveLink(Request r, string collection, string idField, string ownerField)
        {
            var link = r.BodyObject;
            if (Json.Int(link, "Fk_Product") <= 0 || Json.Int(link, ownerField) <= 0)
                throw new ApiError(400, "The link needs a product and a " + (ownerField == "Fk_Resource" ? "resource." : "manager."));
            var existing = r.Store[collection].First(p => Json.Int(p, "Fk_Product") == Json.Int(link, "Fk_Product") && Json.Int(p, ownerField) == Json.Int(link, ownerField));
            if (existing != null)
                Json.Set(link, idField, Json.Int(existing, idField));
            return r.Store[collection].Save(link, idField);
        }

        #endregion

        #region Text messages

        // TextMessageBO.eTemplateType.BookingConfirmation and eMessageStatus values.
        private const int BookingConfirmationTemplate = 1;
        private const int MessageFailed = 0;
        private const int MessagePending = 1;
        private const int MessageNotSentYet = 99;

        /// <summary>
        /// One text per active booking-confirmation template, its {Field} names filled from the
        /// booking (a scheduler booking, or only the name and phone given when the booking is not
        /// one of the scheduler's).
        /// </summary>
        private static object ConfirmationTexts(Request r, string personName, string phoneNumber)
        {
            int bookID = r.QInt("bookID");
            var record = r.Store["tourBookings"].First(p => Json.Int(Booking(p), "Fk_Booking") == bookID);
            if (record == null && personName == null)
                throw new ApiError(400, "There is no booking " + bookID + ".");
            var booking = record == null ? new JObject() : Booking(record);
            var customer = record == null ? new JObject() : Json.Get(record, "Customer") as JObject ?? new JObject();
            var product = Product(r.Store, Json.Int(booking, "Fk_Product"));
            var start = Date(booking, "StartDateTime");
            var fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "PersonName", string.IsNullOrEmpty(personName) ? (Json.Str(customer, "FirstName") + " " + Json.Str(customer, "LastName")).Trim() : personName },
                { "BookingName", Json.Str(booking, "BookName") },
                { "BookingID", bookID.ToString(CultureInfo.InvariantCulture) },
                { "ProductName", Json.Str(product, "Name") },
                { "ProductDate", record == null ? "" : start.ToString("ddd dd MMM yyyy", CultureInfo.InvariantCulture) },
                { "ProductTime", record == null ? "" : start.ToString("hh:mm tt", CultureInfo.InvariantCulture) },
                { "MergeText", "" },
            };
            string phone = string.IsNullOrEmpty(phoneNumber) ? Json.Str(customer, "PhoneNumber") : phoneNumber;
            return r.Store["textMessageTemplates"].Where(t => Json.Int(t, "TemplateTypeE") == BookingConfirmationTemplate && Json.Bool(t, "Active"))
                .Select(t => new JObject
                {
                    ["Pk_TextMessageTemplate"] = Json.Int(t, "Pk_TextMessageTemplate"),
                    ["TemplateName"] = Json.Str(t, "TemplateName"),
                    ["Text"] = fields.Aggregate(Json.Str(t, "TemplateFormat") ?? "", (text, f) => text.Replace("{" + f.Key + "}", f.Value ?? "")).Trim(),
                    ["PhoneNumber"] = phone,
                    ["Fk_TourBooking"] = bookID,
                    ["TourBookingNxID"] = Json.Str(booking, "NxID"),
                    ["MessageStatus"] = MessageNotSentYet,
                }).ToList();
        }

        /// <summary>
        /// Sends one text (kept in textMessagesSent; nothing is delivered). A number without digits
        /// or an empty text comes back Failed with the reason.
        /// </summary>
        private static object SendText(Request r)
        {
            var detail = r.BodyObject;
            var digits = new string((Json.Str(detail, "PhoneNumber") ?? "").Where(char.IsDigit).ToArray());
            var text = Json.Str(detail, "Text") ?? "";
            Json.Set(detail, "StatusDateTime", DateTime.Now);
            if (digits.Length < 6 || text.Trim().Length == 0)
            {
                Json.Set(detail, "MessageStatus", MessageFailed);
                Json.Set(detail, "SendResultDetails", digits.Length < 6 ? "The phone number is not valid." : "The message is empty.");
                return detail;
            }
            // A national number (leading 0) is sent with the country code 64 in its place.
            Json.Set(detail, "InternationalPhoneNumber", digits.StartsWith("0") ? "64" + digits.Substring(1) : digits);
            Json.Set(detail, "NumberOfSegments", (text.Length + 159) / 160);
            Json.Set(detail, "MessageID", Guid.NewGuid().ToString("N"));
            Json.Set(detail, "MessageStatus", MessagePending);
            Json.Set(detail, "SendResultDetails", "Sent");
            r.Store["textMessagesSent"].Add(detail);
            return detail;
        }

        #endregion

        #region Board notes

        // The notes that start in the window, from its start up to its end.
        private static JArray Notes(Store store, DateTime from, DateTime to)
        {
            return new JArray(store["scheduleNotes"].Where(p => Date(p, "StartDateTime") >= from && Date(p, "StartDateTime") < to).OrderBy(p => Date(p, "StartDateTime")));
        }

        private static object BoardItems(Request r)
        {
            var dto = r.BodyObject;
            var day = Date(dto, "StartDate");
            Json.Set(dto, "ScheduleNotes", Notes(r.Store, day.Date, day.Date.AddDays(1)));
            Json.Set(dto, "Reservations", new JArray(r.Store["tourBookings"].Where(p => Date(Booking(p), "StartDateTime").Date == day.Date && Json.Int(Booking(p), "BookStatusE") != Cancelled)
                .Select(p => new JObject
                {
                    ["PrimaryKey"] = Json.Int(Booking(p), "Fk_Booking"),
                    ["Fk_Resource"] = Json.Int(Booking(p), "Fk_Resource"),
                    ["StartDateTime"] = Date(Booking(p), "StartDateTime"),
                    ["EndDateTime"] = Date(Booking(p), "EndDateTime"),
                    ["Name"] = Json.Str(Booking(p), "BookName"),
                    ["BookNum"] = Json.Int(Booking(p), "Fk_Booking"),
                    ["Fk_Product"] = Json.Int(Booking(p), "Fk_Product"),
                    ["ProdCode"] = Json.Str(Product(r.Store, Json.Int(Booking(p), "Fk_Product")), "Code"),
                    ["Status"] = Json.Int(Booking(p), "BookStatusE"),
                    ["MobilePhone"] = Json.Str(Json.Get(p, "Customer") as JObject, "PhoneNumber"),
                    ["BalanceInc"] = Balance(p),
                })));
            return dto;
        }

        private static object BoardNotes(Request r)
        {
            var dto = r.BodyObject;
            Json.Set(dto, "ScheduleNotes", Notes(r.Store, Date(dto, "StartDate"), Date(dto, "EndDate")));
            return dto;
        }

        /// <summary>
        /// Saves the notes sent; a note sent with Deleted set, or with no text, is removed.
        /// </summary>
        private static object SaveNotes(Request r)
        {
            var dto = r.BodyObject;
            foreach (var note in (Json.Get(dto, "ScheduleNotes") as JArray ?? new JArray()).OfType<JObject>())
            {
                int id = Json.Int(note, "fk_AvailableResource") > 0 ? Json.Int(note, "fk_AvailableResource") : Json.Int(note, "PrimaryKey");
                if (Json.Bool(note, "Deleted") || string.IsNullOrEmpty(Json.Str(note, "Note")))
                {
                    r.Store["scheduleNotes"].Remove(p => Json.Int(p, "PrimaryKey") == id);
                    continue;
                }
                if (Date(note, "EndDateTime") < Date(note, "StartDateTime"))
                    throw new ApiError(400, "A note must not end before it starts.");
                Json.Set(note, "PrimaryKey", id);
                var saved = r.Store["scheduleNotes"].Save(note, "PrimaryKey");
                Json.Set(saved, "fk_AvailableResource", Json.Int(saved, "PrimaryKey"));
                r.Store["scheduleNotes"].Save(saved, "PrimaryKey");
            }
            return dto;
        }

        private static object CopyNotes(Request r)
        {
            var dto = r.BodyObject;
            var from = Date(dto, "StartDate").Date;
            var to = Date(dto, "CopyToDate").Date;
            foreach (var note in r.Store["scheduleNotes"].Where(p => Date(p, "StartDateTime").Date == from))
            {
                var copy = (JObject)note.DeepClone();
                Json.Set(copy, "PrimaryKey", 0);
                Json.Set(copy, "StartDateTime", Date(note, "StartDateTime") + (to - from));
                Json.Set(copy, "EndDateTime", Date(note, "EndDateTime") + (to - from));
                var saved = r.Store["scheduleNotes"].Add(copy, "PrimaryKey");
                Json.Set(saved, "fk_AvailableResource", Json.Int(saved, "PrimaryKey"));
                r.Store["scheduleNotes"].Save(saved, "PrimaryKey");
            }
            return dto;
        }

        private static object SaveReservations(Request r)
        {
            var dto = r.BodyObject;
            foreach (var res in (Json.Get(dto, "Reservations") as JArray ?? new JArray()).OfType<JObject>())
            {
                var record = FindBooking(r.Store, Json.Int(res, "PrimaryKey"));
                var booking = Booking(record);
                Json.Set(booking, "StartDateTime", Date(res, "StartDateTime"));
                Json.Set(booking, "EndDateTime", Date(res, "EndDateTime"));
                Json.Set(booking, "Fk_Resource", Json.Int(res, "Fk_Resource"));
                Json.Set(record, "Booking", booking);
                Replace(r.Store, record);
            }
            return dto;
        }

        #endregion
    }
}
