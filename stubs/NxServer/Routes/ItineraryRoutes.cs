// Stand-in for the client's server (NxServer): the routes of api/app/Itinerary and the booking and
// package routes of api/app/Booking that the Itinerary screen calls (a departure's options, a
// booking's save, a package template and its save), and the itinerary's pro-forma invoice routes of
// api/app/Invoicing (its PDF, its email, kept in proformaEmails). Itineraries, their people and components,
// and package instances are kept in the store; bookings are the departures routes' tourBookings
// (Pk_TourBooking, with the fields the departures, aviation and debtors routes read, and the
// client's BookingBO.Booking fields beside them); a departure is a "departures" row whose
// product ("Product") is priced by its operator's current price season ("PriceSeasonOption").
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;
using NxServer.Server;

namespace NxServer.Routes
{
    public class ItineraryRoutes : IRouteFile
    {
        private const string Root = "api/app/Itinerary/";

        public void Register(RouteTable routes)
        {
            routes.Map("GET", "api/app/Itinerary", r => Itinerary(r.Store, r.QInt("fk_Itinerary")));
            routes.Map("PUT", "api/app/Itinerary", r => Json.Int(r.Store["itineraries"].Save(NewNxID(r.BodyObject, "Fk_Itinerary", "ITN"), "Fk_Itinerary"), "Fk_Itinerary"));
            routes.Map("PUT", Root + "Patch", Patch);
            routes.Map("PUT", Root + "ItineraryPerson", r => AddPerson(r.Store, r.QInt("fk_Itinerary"), r.QInt("fk_Person")));
            routes.Map("DELETE", Root + "ItineraryPerson", r => r.Store["itineraryPersons"].Remove(p => r.QInt("Fk_ItineraryPerson") > 0
                ? Json.Long(p, "Fk_ItineraryPerson") == r.QInt("Fk_ItineraryPerson")
                : Json.Long(p, "Fk_Itinerary") == r.QInt("fk_Itinerary") && Json.Long(p, "Fk_Person") == r.QInt("fk_Person")));
            routes.Map("GET", Root + "Search", r => Search(r, false));
            routes.Map("GET", Root + "Search/Booking", r => Search(r, true));
            routes.Map("GET", Root + "ToPosItems", r => ToPosItems(r.Store, r.QInt("fk_Itinerary")));
            routes.Map("PUT", Root + "MoveBooking", MoveBooking);
            routes.Map("GET", "api/app/Invoicing/ItineraryProformaInvoicePDF", ProformaInvoice);
            routes.Map("POST", "api/app/Invoicing/EmailProformaInvoice", r =>
            {
                string to = Json.Str(r.BodyObject, "ToEmailAddress") ?? Json.Str(r.BodyObject, "EmailAddress");
                if (string.IsNullOrEmpty(to)) throw new ApiError(400, "The pro-forma invoice has no email address to go to.");
                r.Store["proformaEmails"].Add(r.BodyObject);
                return $"Pro-forma invoice of itinerary {Json.Long(r.BodyObject, "Fk_Itinerary")} sent to {to}.";
            });

            routes.Map("GET", "api/app/Booking/departure/Meta", r => DepartureMeta(r.Store, r.Q("departureKey"), r.QInt("excludeBookingID"), r.Q("priceGroup")));
            routes.Map("GET", "api/app/Booking/booking", r => BookingOf(r.Store, r.QInt("fk_TourBooking")));
            routes.Map("PUT", "api/app/Booking/booking", PutBooking);
            // A booking's drivers and guides (BookingBO.DriverGuide), kept on the booking; no screen of the client sets one.
            routes.Map("GET", "api/app/Booking/DriverGuide", r => Json.Get(r.Store["tourBookings"].Find("Pk_TourBooking", r.QInt("fk_TourBooking")) ?? throw new ApiError(400, $"Booking {r.QInt("fk_TourBooking")} does not exist."), "DriverGuides") ?? new JArray());
            routes.Map("GET", "api/app/Booking/itineraryID", r => ItineraryOf(r.Store, r.QInt("fk_TourBooking")));
            routes.Map("GET", "api/app/Booking/package/template", PackageTemplate);
            routes.Map("PUT", "api/app/Booking/package", PutPackage);
            routes.Map("GET", "api/app/Booking/package/instance", PackageInstance);
            routes.Map("PUT", "api/app/Booking/package/Cancelled", r => r.Store["itineraryComponents"].Update(p => Json.Same(p, "PackageInstanceNxID", r.Q("packageInstanceNxID")), p => { Json.Set(p, "IsCancelled", true); Json.Set(p, "BalanceInc", 0); Json.Set(p, "PackageStatusE", 20); }).Count);
        }

        #region Itineraries

        private static JObject NewNxID(JObject item, string idField, string prefix)
        {
            if (Json.Long(item, idField) == 0 && string.IsNullOrEmpty(Json.Str(item, "NxID")))
            {
                Json.Set(item, "NxID", prefix + ":" + Guid.NewGuid().ToString("N").Substring(0, 8));
            }
            return item;
        }

        private static JObject Itinerary(Store store, int fk_Itinerary)
        {
            var itinerary = store["itineraries"].Find("Fk_Itinerary", fk_Itinerary) ?? throw new ApiError(400, $"Itinerary {fk_Itinerary} does not exist.");
            var items = store["itineraryComponents"].Where(p => Json.Long(p, "Fk_Itinerary") == fk_Itinerary).Select(p => WithBooking(store, p)).OrderBy(p => (DateTime?)Json.Get(p, "DateTime")).ToList();
            var personIds = store["itineraryPersons"].Where(p => Json.Long(p, "Fk_Itinerary") == fk_Itinerary).Select(p => Json.Long(p, "Fk_Person")).ToList();
            Json.Set(itinerary, "Items", new JArray(items));
            Json.Set(itinerary, "Persons", new JArray(store["persons"].Where(p => personIds.Contains(Json.Long(p, "Fk_Person"))).Select(p => new JObject
            {
                ["Fk_Person"] = Json.Long(p, "Fk_Person"),
                ["FirstName"] = Json.Str(p, "FirstName"),
                ["LastName"] = Json.Str(p, "LastName"),
                ["Identifier"] = Json.Str(p, "Identifier"),
                ["Email"] = Json.Str(p, "Email"),
            })));
            // Its payments: each finished sale of its bookings' or packages' lines, with what those lines came to.
            var bookings = items.Select(p => Json.Int(p, "Fk_TourBooking")).Where(p => p > 0).ToList();
            var components = items.Select(p => Json.Int(p, "Fk_ItineraryComponent")).ToList();
            Json.Set(itinerary, "Settlements", new JArray(PosSaleRoutes.FinishedSales(store)
                .Select(s => new { Sale = s, Lines = PosSaleRoutes.Lines(s, "Items").Where(p => bookings.Contains(Json.Int(p, "Pk_TourBooking")) || (Json.Int(p, "Pk_TourBooking") == 0 && components.Contains(Json.Int(p, "Pk_ItineraryComponent")))).ToList() })
                .Where(p => p.Lines.Any())
                .Select(p => new JObject { ["Fk_PosTransaction"] = Json.Int(p.Sale, "Pk_PosTransaction"), ["Summary"] = $"{(DateTime?)Json.Get(p.Sale, "TransDateTime"):d MMM} sale {Json.Int(p.Sale, "Pk_PosTransaction")}", ["Amount"] = Math.Round(p.Lines.Sum(PosSaleRoutes.LineTotalInc), 2) })));
            var live = items.Where(p => !Json.Bool(p, "IsCancelled")).ToList();
            Json.Set(itinerary, "ValueIncCommAndTax", live.Sum(p => Json.Dec(p, "ValueInc")));
            Json.Set(itinerary, "CustomerBalance", live.Sum(p => Json.Dec(p, "BalanceInc")));
            return itinerary;
        }

        /// <summary>Sets the fields sent (name → value) on the itinerary; returns its NxID.</summary>
        private static object Patch(Request r)
        {
            var changed = r.Store["itineraries"].Update(p => Json.Long(p, "Fk_Itinerary") == r.QInt("fk_Itinerary"), p =>
            {
                foreach (var field in r.BodyObject.Properties().Where(f => !f.Name.Equals("Fk_Itinerary", StringComparison.OrdinalIgnoreCase)))
                {
                    Json.Set(p, field.Name, field.Value);
                }
            });
            if (changed.Count == 0) throw new ApiError(400, $"Itinerary {r.QInt("fk_Itinerary")} does not exist.");
            return Json.Str(changed[0], "NxID");
        }

        private static object AddPerson(Store store, int fk_Itinerary, int fk_Person)
        {
            if (store["itineraries"].Find("Fk_Itinerary", fk_Itinerary) == null) throw new ApiError(400, $"Itinerary {fk_Itinerary} does not exist.");
            if (store["persons"].Find("Fk_Person", fk_Person) == null) throw new ApiError(400, $"Person {fk_Person} does not exist.");
            var existing = store["itineraryPersons"].First(p => Json.Long(p, "Fk_Itinerary") == fk_Itinerary && Json.Long(p, "Fk_Person") == fk_Person);
            if (existing != null) return Json.Long(existing, "Fk_ItineraryPerson");
            var row = store["itineraryPersons"].Add(new JObject { ["Fk_Itinerary"] = fk_Itinerary, ["Fk_Person"] = fk_Person }, "Fk_ItineraryPerson");
            // The first person added is the itinerary's owner.
            store["itineraries"].Update(p => Json.Long(p, "Fk_Itinerary") == fk_Itinerary && Json.Long(p, "Fk_Person") == 0, p => Json.Set(p, "Fk_Person", fk_Person));
            return Json.Long(row, "Fk_ItineraryPerson");
        }

        /// <summary>
        /// Itineraries (or, for Search/Booking, their bookings and packages) whose people match every word of the
        /// search (name, email, phone) or whose itinerary or booking number is the search; with no
        /// search, those with a component on the date.
        /// </summary>
        private static object Search(Request r, bool bookings)
        {
            var store = r.Store;
            DateTime date;
            if (!DateTime.TryParse(r.Q("date"), CultureInfo.InvariantCulture, DateTimeStyles.None, out date)) date = DateTime.Today;
            string text = (r.Q("searchString") ?? "").Trim();
            var words = text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var result = new List<JObject>();
            foreach (var itinerary in store["itineraries"].All())
            {
                long id = Json.Long(itinerary, "Fk_Itinerary");
                var components = store["itineraryComponents"].Where(p => Json.Long(p, "Fk_Itinerary") == id);
                var personIds = store["itineraryPersons"].Where(p => Json.Long(p, "Fk_Itinerary") == id).Select(p => Json.Long(p, "Fk_Person")).ToList();
                var persons = store["persons"].Where(p => personIds.Contains(Json.Long(p, "Fk_Person")));
                var owner = persons.FirstOrDefault(p => Json.Long(p, "Fk_Person") == Json.Long(itinerary, "Fk_Person")) ?? persons.FirstOrDefault();
                bool match = words.Length == 0
                    ? components.Any(p => ((DateTime?)Json.Get(p, "DateTime"))?.Date == date.Date)
                    : text == id.ToString() || components.Any(p => Json.Same(p, "Fk_TourBooking", text))
                      || persons.Any(p => words.All(w => new[] { "FirstName", "LastName", "Email", "PhoneMobile" }.Any(f => (Json.Str(p, f) ?? "").IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0)));
                if (!match) continue;
                var item = new JObject
                {
                    ["Fk_Itinerary"] = id,
                    ["Fk_Person"] = Json.Long(owner, "Fk_Person"),
                    ["PersonName"] = owner == null ? $"Itinerary #{id}" : (Json.Str(owner, "FirstName") + " " + Json.Str(owner, "LastName")).Trim(),
                    ["Email"] = Json.Str(owner, "Email"),
                    ["Phone"] = Json.Str(owner, "PhoneMobile"),
                    ["StartDateTime"] = components.Select(p => (DateTime?)Json.Get(p, "DateTime")).Where(p => p.HasValue).DefaultIfEmpty((DateTime?)Json.Get(itinerary, "StartDateTime") ?? date).Min(),
                };
                if (!bookings)
                {
                    result.Add(item);
                    continue;
                }
                // A package is listed by its first line, under its itinerary.
                foreach (var component in components.Where(p => Json.Long(p, "Fk_TourBooking") > 0 || Json.Str(p, "PackageInstanceNxID") != null && Json.Long(p, "Fk_ItineraryPackage") == 0))
                {
                    var booking = (JObject)item.DeepClone();
                    Json.Set(booking, "Fk_TourBooking", Json.Long(component, "Fk_TourBooking"));
                    Json.Set(booking, "StartDateTime", Json.Get(component, "DateTime"));
                    Json.Set(booking, "BookStatusE", Json.Bool(component, "IsCancelled") ? 20 : Json.Int(component, "BookStatusE"));
                    Json.Set(booking, "BookStatus", Json.Bool(component, "IsCancelled") ? "Cancelled" : "Active");
                    result.Add(booking);
                }
            }
            return result.OrderBy(p => (DateTime?)Json.Get(p, "StartDateTime")).ToList();
        }

        /// <summary>What the itinerary still owes: one line for each live component with a balance.</summary>
        private static object ToPosItems(Store store, int fk_Itinerary)
        {
            return store["itineraryComponents"].Where(p => Json.Long(p, "Fk_Itinerary") == fk_Itinerary).Select(p => WithBooking(store, p)).Where(p => !Json.Bool(p, "IsCancelled") && Json.Dec(p, "BalanceInc") != 0m).Select(p => new JObject
            {
                ["Fk_TourBooking"] = Json.Long(p, "Fk_TourBooking"),
                ["Fk_ItineraryComponent"] = Json.Long(p, "Fk_ItineraryComponent"),
                ["TourBooking_nxID"] = Json.Str(p, "NxID"),
                ["PluCode"] = Json.Int(p, "PluCode"),
                ["Units"] = Math.Max(1, Json.Int(p, "RetailUnits")),
                ["AmountInc"] = Json.Get(p, "BalanceInc"),
                ["ToPosAmount"] = Json.Get(p, "BalanceInc"),
                ["ProductDateTime"] = Json.Get(p, "DateTime"),
                ["ItemDescription"] = Json.Str(p, "Summary"),
                ["ProdName"] = Json.Str(p, "ProdName"),
                ["BookName"] = Json.Str(p, "PersonName"),
                ["PackageNxID"] = Json.Str(p, "PackageInstanceNxID"),
            }).ToList();
        }

        /// <summary>
        /// InvoicingBO.ProformaInvoice of the itinerary for the account (its email; none for 0): a
        /// one-page PDF of its live lines and what they owe.
        /// </summary>
        private static object ProformaInvoice(Request r)
        {
            var itinerary = Itinerary(r.Store, r.QInt("fk_Itinerary"));
            var account = r.QInt("fk_Account") == 0 ? null : r.Store["Account"].Find("PrimaryKey", r.QInt("fk_Account"));
            var lines = new List<string> { $"Pro-forma invoice - itinerary {Json.Long(itinerary, "Fk_Itinerary")}", Json.Str(account, "AccountName") ?? "", "" };
            foreach (var item in ((JArray)itinerary["Items"]).OfType<JObject>().Where(p => !Json.Bool(p, "IsCancelled")))
            {
                lines.Add($"{(DateTime?)Json.Get(item, "DateTime"):d MMM yyyy HH:mm}  {Json.Str(item, "ProdName")}  {Json.Str(item, "Summary")}  {Json.Dec(item, "ValueInc"):0.00}");
            }
            lines.Add("");
            lines.Add($"Total {Json.Dec(itinerary, "ValueIncCommAndTax"):0.00}   Owing {Json.Dec(itinerary, "CustomerBalance"):0.00}");
            return new JObject
            {
                ["Fk_Itinerary"] = Json.Long(itinerary, "Fk_Itinerary"),
                ["AccountCode"] = Json.Str(account, "AccountCode"),
                ["AccountName"] = Json.Str(account, "AccountName"),
                ["EmailAddress"] = Json.Str(account, "EmailAddress") ?? Json.Str(r.Store["persons"].Find("Fk_Person", Json.Long(itinerary, "Fk_Person")), "Email"),
                ["PDF_Base64"] = Convert.ToBase64String(PeopleRoutes.Pdf(lines)),
            };
        }

        private static object MoveBooking(Request r)
        {
            if (r.Store["itineraries"].Find("Fk_Itinerary", r.QInt("fk_Itinerary")) == null) throw new ApiError(400, $"Itinerary {r.QInt("fk_Itinerary")} does not exist.");
            return r.Store["itineraryComponents"].Update(p => Json.Long(p, "Fk_TourBooking") == r.QInt("fk_TourBooking"), p => Json.Set(p, "Fk_Itinerary", r.QInt("fk_Itinerary"))).Count;
        }

        #endregion

        #region Bookings

        private static JObject Departure(Store store, string departureKey)
        {
            var departure = store["departures"].Find("DepartureCode", departureKey);
            if (departure != null) return departure;
            // A scheduler or hire slot (type.yyyyMMddTHHmm.PRODCODE): the product at that time.
            var parts = (departureKey ?? "").Split('.');
            DateTime when;
            var product = parts.Length > 2 ? store["Product"].Find("ProdCode", parts[2]) : null;
            if (product == null || !DateTime.TryParseExact(parts[1], "yyyyMMddTHHmm", CultureInfo.InvariantCulture, DateTimeStyles.None, out when))
                throw new ApiError(400, $"Departure {departureKey} does not exist.");
            return new JObject { ["DepartureCode"] = departureKey, ["Fk_Product"] = Json.Long(product, "ProductID"), ["ProductCode"] = parts[2], ["ProductName"] = Json.Str(product, "ProdName"), ["ProductDateTime"] = when };
        }

        /// <summary>The options of the product's price code in its operator's season current on the date.</summary>
        internal static List<JObject> ProductOptions(Store store, JObject product, DateTime date)
        {
            long season = store["PriceSeason"].Where(p => Json.Long(p, "fk_Contact") == Json.Long(product, "fk_Contact") && (DateTime?)Json.Get(p, "SeasonStart") <= date)
                .OrderByDescending(p => (DateTime?)Json.Get(p, "SeasonStart")).Select(p => Json.Long(p, "PriceSeasonID")).FirstOrDefault();
            return store["PriceSeasonOption"].Where(p => Json.Long(p, "PriceSeasonID") == season && Json.Same(p, "GkPriceCode", Json.Str(product, "gkProdCode"))).OrderBy(p => Json.Int(p, "OrderNum")).ToList();
        }

        private static JObject DepartureMeta(Store store, string departureKey, int excludeBookingID, string priceGroup)
        {
            var departure = Departure(store, departureKey);
            var product = store["Product"].Find("ProductID", Json.Long(departure, "Fk_Product"));
            var when = (DateTime?)Json.Get(departure, "ProductDateTime") ?? DateTime.Today;
            var run = store["serviceAvail"].Find("Pk_ServiceAvail", Json.Long(departure, "Fk_ServiceAvail"));
            var options = product == null ? new List<JObject>() : ProductOptions(store, product, when);
            // A run's places are shared by its departures: taken are the places of their active bookings
            // (this one's aside) and packages. A slot with no run of its own (scheduler, hire) sets no limit of places here.
            int avail = run == null ? 999 : Math.Max(0, DeparturesRoutes.OpenPlaces(run) - DeparturesRoutes.BookingsOfRun(store, Json.Int(run, "Pk_ServiceAvail"))
                .Where(p => Json.Long(p, "Pk_TourBooking") != excludeBookingID && DeparturesRoutes.IsActive(p)).Sum(p => Json.Int(p, "Places")) - DeparturesRoutes.PackagePlaces(store, run));
            return new JObject
            {
                ["DepartureKey"] = departureKey,
                ["DepartureDateTime"] = when,
                ["ProdDateTime"] = when,
                ["PickupServiceDateTime"] = when,
                ["DropoffServiceDateTime"] = when,
                ["Fk_Product"] = Json.Long(departure, "Fk_Product"),
                ["ProdCode"] = Json.Str(departure, "ProductCode"),
                ["ProdName"] = Json.Str(departure, "ProductName"),
                ["PluCode"] = Json.Int(product, "PLUcode"),
                ["PriceGroup"] = priceGroup ?? "",
                ["AvailPlaces"] = avail,
                ["BookItems"] = new JArray(options.Select((p, i) => new JObject
                {
                    ["Fk_PriceOption"] = Json.Long(p, "PriceSeasonOptionID"),
                    ["Code"] = Json.Str(p, "OptionCode"),
                    ["Name"] = Json.Str(p, "OptionCode"),
                    ["PlacesPerUnit"] = Json.Int(p, "PlacesPU"),
                    ["UnitPriceInc"] = Json.Dec(p, "UnitPriceInc"),
                    ["ListOrder"] = i,
                    ["MaxAvail"] = avail,
                })),
            };
        }

        /// <summary>
        /// A component of a booking with the booking's balance and status as they are now (the
        /// check-in, the till and the invoicing change them on the booking).
        /// </summary>
        private static JObject WithBooking(Store store, JObject component)
        {
            var booking = Json.Long(component, "Fk_TourBooking") > 0 ? store["tourBookings"].Find("Pk_TourBooking", Json.Long(component, "Fk_TourBooking")) : null;
            if (booking == null) return component;
            Json.Set(component, "BookStatusE", Json.Int(booking, "BookStatusE"));
            Json.Set(component, "IsCancelled", Json.Int(booking, "BookStatusE") == 20);
            Json.Set(component, "BalanceInc", Json.Get(booking, "BalanceInc"));
            return component;
        }

        /// <summary>
        /// The booking as the client's Booking reads it. One made on another screen, with no items
        /// of its own, has its places as units of its departure's first option at its price.
        /// </summary>
        private static JObject BookingOf(Store store, int fk_TourBooking)
        {
            var booking = store["tourBookings"].Find("Pk_TourBooking", fk_TourBooking) ?? throw new ApiError(400, $"Booking {fk_TourBooking} does not exist.");
            Json.Set(booking, "Fk_TourBooking", fk_TourBooking);
            Json.Set(booking, "BookName", Json.Str(booking, "BookName") ?? DeparturesRoutes.BookingName(booking));
            Json.Set(booking, "ProdDateTime", Json.Get(booking, "ProdDateTime") ?? Json.Get(booking, "ProductDateTime"));
            Json.Set(booking, "StartDateTime", Json.Get(booking, "StartDateTime") ?? Json.Get(booking, "ProductDateTime"));
            Json.Set(booking, "VoucherRef", Json.Str(booking, "VoucherRef") ?? Json.Str(booking, "Voucher"));
            var itinerary = store["itineraries"].Find("Fk_Itinerary", Json.Long(store["itineraryComponents"].Find("Fk_TourBooking", fk_TourBooking), "Fk_Itinerary"));
            if (itinerary != null) Json.Set(booking, "NxID_Itinerary", Json.Str(itinerary, "NxID"));
            if (Json.Get(booking, "Items") == null && Json.Int(booking, "Places") > 0 && store["departures"].Find("DepartureCode", Json.Str(booking, "DepartureCode")) != null)
            {
                var option = ((JArray)DepartureMeta(store, Json.Str(booking, "DepartureCode"), fk_TourBooking, null)["BookItems"]).OfType<JObject>().FirstOrDefault();
                if (option != null)
                {
                    Json.Set(option, "Units", Json.Int(booking, "Places") / Math.Max(1, Json.Int(option, "PlacesPerUnit")));
                    Json.Set(option, "UnitPriceInc", Json.Dec(booking, "AmountInc") / Math.Max(1, Json.Int(option, "Units")));
                    Json.Set(booking, "Items", new JArray(option));
                }
            }
            return booking;
        }

        /// <summary>
        /// The itinerary of the booking. Every booking is on one: a booking made on another screen
        /// gets its own the first time it is asked for, holding its line.
        /// </summary>
        private static long ItineraryOf(Store store, int fk_TourBooking)
        {
            var line = store["itineraryComponents"].Find("Fk_TourBooking", fk_TourBooking);
            if (line != null) return Json.Long(line, "Fk_Itinerary");
            var booking = store["tourBookings"].Find("Pk_TourBooking", fk_TourBooking);
            if (booking == null) return 0;
            var itinerary = store["itineraries"].Add(NewNxID(new JObject { ["StartDateTime"] = Json.Get(booking, "ProductDateTime") }, "Fk_Itinerary", "ITN"), "Fk_Itinerary");
            store["itineraryComponents"].Add(new JObject
            {
                ["Fk_Itinerary"] = Json.Long(itinerary, "Fk_Itinerary"),
                ["Fk_TourBooking"] = fk_TourBooking,
                ["NxID"] = Json.Str(booking, "NxID"),
                ["DateTime"] = Json.Get(booking, "ProductDateTime"),
                ["ProdName"] = Json.Str(booking, "ProductName"),
                ["Summary"] = Json.Int(booking, "Places") + " place(s)",
                ["PersonName"] = DeparturesRoutes.BookingName(booking),
                ["Pax"] = Json.Int(booking, "Places"),
                ["PluCode"] = Json.Int(store["Product"].Find("ProdCode", Json.Str(booking, "ProdCode")), "PLUcode"),
                ["ValueInc"] = Json.Get(booking, "AmountInc"),
                ["BalanceInc"] = Json.Get(booking, "BalanceInc"),
            }, "Fk_ItineraryComponent");
            return Json.Long(itinerary, "Fk_Itinerary");
        }

        /// <summary>
        /// Keeps the booking (in tourBookings, with the fields the other screens' routes read) and
        /// its line on its itinerary (the one of NxID_Itinerary); returns its number. A booking
        /// with no units or more places than the departure has left is refused.
        /// </summary>
        private static object PutBooking(Request r)
        {
            var booking = r.BodyObject;
            var items = ((JArray)Json.Get(booking, "Items") ?? new JArray()).OfType<JObject>().ToList();
            int places = ReservationRoutes.Places(items);
            if (items.Sum(i => Json.Int(i, "Units")) <= 0) throw new ApiError(400, "The booking has no units.");
            var itinerary = r.Store["itineraries"].Find("NxID", Json.Str(booking, "NxID_Itinerary")) ?? throw new ApiError(400, $"Itinerary {Json.Str(booking, "NxID_Itinerary")} does not exist.");
            var meta = DepartureMeta(r.Store, Json.Str(booking, "DepartureCode"), Json.Int(booking, "Fk_TourBooking"), Json.Str(booking, "PriceGroup"));
            if (places > Json.Int(meta, "AvailPlaces")) throw new ApiError(400, $"Only {Json.Int(meta, "AvailPlaces")} places are left on this departure.");
            NewNxID(booking, "Fk_TourBooking", "TB");
            if (Json.Int(booking, "BookStatusE") == 0) Json.Set(booking, "BookStatusE", 10);
            Json.Set(booking, "UserCode", r.Q("userCode"));
            // A cancelled booking has no value: what was paid on it is owed back.
            decimal value = Json.Int(booking, "BookStatusE") == 20 ? 0m : items.Sum(i => Json.Int(i, "Units") * Json.Dec(i, "UnitPriceInc"));
            decimal paid = ((JArray)Json.Get(booking, "Transactions") ?? new JArray()).OfType<JObject>().Sum(t => Json.Dec(t, "Amount"));
            long id = Json.Long(booking, "Fk_TourBooking");
            var stored = id == 0 ? null : r.Store["tourBookings"].Find("Pk_TourBooking", id);
            string oldName = Json.Str(stored, "BookName");
            // A stored booking keeps what was posted or paid against it elsewhere; its balance moves by the change of value.
            decimal balance = stored == null ? value - paid : Json.Dec(stored, "BalanceInc") + value - Json.Dec(stored, "AmountInc");
            var row = stored ?? new JObject();
            row.Merge(booking, new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Replace });
            SchedulerRoutes.AddHistory(row, (stored == null ? "Booked by " : "Changed by ") + r.Q("userCode"));
            var product = r.Store["Product"].Find("ProductID", Json.Long(meta, "Fk_Product"));
            var person = r.Store["persons"].Find("Fk_Person", Json.Long(booking, "Fk_Person"));
            var account = Json.Long(booking, "Fk_Account") == 0 ? null : r.Store["Account"].Find("PrimaryKey", Json.Long(booking, "Fk_Account"));
            DateTime when = (DateTime?)Json.Get(booking, "ProdDateTime") ?? DateTime.MinValue;
            Json.Set(row, "Pk_TourBooking", id);
            Json.Set(row, "ProdCode", Json.Str(meta, "ProdCode"));
            Json.Set(row, "ProductName", Json.Str(meta, "ProdName"));
            Json.Set(row, "ProductTypeE", Json.Int(product, "ProdTypeE"));
            Json.Set(row, "ProductDateTime", when.Year > 1 ? when : Json.Get(meta, "ProdDateTime"));
            Json.Set(row, "OperatorID", Json.Int(product, "fk_Contact"));
            Json.Set(row, "BookingName", Json.Str(booking, "BookName"));
            if (person != null)
            {
                Json.Set(row, "FirstName", Json.Str(person, "FirstName"));
                Json.Set(row, "LastName", Json.Str(person, "LastName"));
                Json.Set(row, "Email", Json.Str(person, "Email"));
                Json.Set(row, "Phone", Json.Str(person, "PhoneMobile"));
            }
            if (account != null) Json.Set(row, "AccountCode", Json.Str(account, "AccountCode"));
            Json.Set(row, "Voucher", Json.Str(booking, "VoucherRef"));
            Json.Set(row, "Places", places);
            Json.Set(row, "AmountInc", value);
            Json.Set(row, "BalanceInc", balance);
            id = Json.Long(r.Store["tourBookings"].Save(row, "Pk_TourBooking"), "Pk_TourBooking");
            r.Store["tourBookings"].Update(p => Json.Long(p, "Pk_TourBooking") == id, p => Json.Set(p, "Fk_TourBooking", id));
            var line = r.Store["itineraryComponents"].First(p => Json.Long(p, "Fk_TourBooking") == id) ?? new JObject { ["Fk_TourBooking"] = id };
            Json.Set(line, "Fk_Itinerary", Json.Long(itinerary, "Fk_Itinerary"));
            Json.Set(line, "NxID", Json.Str(row, "NxID"));
            Json.Set(line, "DateTime", Json.Get(row, "ProductDateTime"));
            Json.Set(line, "ProdName", Json.Str(meta, "ProdName"));
            Json.Set(line, "Summary", string.Join(", ", items.Where(i => Json.Int(i, "Units") > 0).Select(i => Json.Int(i, "Units") + " " + Json.Str(i, "Name"))));
            Json.Set(line, "PersonName", Json.Str(booking, "BookName"));
            Json.Set(line, "Fk_Person", Json.Long(booking, "Fk_Person"));
            Json.Set(line, "Pax", places);
            Json.Set(line, "PluCode", Json.Int(meta, "PluCode"));
            Json.Set(line, "ValueInc", value);
            Json.Set(line, "BalanceInc", balance);
            Json.Set(line, "IsCancelled", Json.Int(booking, "BookStatusE") == 20);
            Json.Set(line, "BookStatusE", Json.Int(booking, "BookStatusE"));
            Json.Set(line, "PackageInstanceNxID", Json.Str(booking, "PackageInstanceNxID"));
            r.Store["itineraryComponents"].Save(line, "Fk_ItineraryComponent");
            // A person (bookPersons) for each place of each option, as the aviation routes record
            // them: the check-in queue and the resource loads read them. Places given up go.
            var component = r.Store["ProductComponent"].Where(p => Json.Long(p, "ProductID") == Json.Long(meta, "Fk_Product")).OrderBy(p => Json.Int(p, "Priority")).FirstOrDefault();
            NamePlaces(r.Store, id, oldName, Json.Str(booking, "BookName"));
            var people = r.Store["bookPersons"].Where(p => Json.Long(p, "TourBookID") == id);
            foreach (var code in items.Select(i => Json.Str(i, "Code") ?? "").Concat(people.Select(p => Json.Str(p, "OptionCode") ?? "")).Distinct(StringComparer.OrdinalIgnoreCase).ToList())
            {
                int want = ReservationRoutes.Places(items.Where(i => code.Equals(Json.Str(i, "Code") ?? "", StringComparison.OrdinalIgnoreCase)));
                var have = people.Where(p => code.Equals(Json.Str(p, "OptionCode") ?? "", StringComparison.OrdinalIgnoreCase)).Select(p => Json.Int(p, "TourBookPersonID")).ToList();
                r.Store["bookPersons"].Remove(p => have.Skip(want).Contains(Json.Int(p, "TourBookPersonID")));
                for (int i = have.Count; i < want; i++)
                {
                    r.Store["bookPersons"].Add(new JObject { ["TourBookID"] = id, ["Places"] = 1, ["OptionCode"] = code, ["PersonName"] = Json.Str(booking, "BookName"), ["ProdComp"] = Json.Str(component, "ProdComp"), ["ServiceResAvailID"] = 0 }, "TourBookPersonID");
                }
            }
            return id;
        }

        /// <summary>The places of booking id named after it as oldName (or not named) take its name as it is now.</summary>
        internal static void NamePlaces(Store store, long id, string oldName, string name)
        {
            store["bookPersons"].Update(p => Json.Long(p, "TourBookID") == id && (Json.Str(p, "PersonName") ?? "") == (oldName ?? ""), p => Json.Set(p, "PersonName", name));
        }

        #endregion

        #region Packages

        /// <summary>
        /// The package of the key package(CODE).yyyyMMddTHHmm on that date: each component (a product
        /// on the date plus its day offset, or a retail item) priced from the package's option lines.
        /// </summary>
        private static object PackageTemplate(Request r)
        {
            string key = r.Q("availCode") ?? "";
            int open = key.IndexOf('('), close = key.IndexOf(')');
            string code = open >= 0 && close > open ? key.Substring(open + 1, close - open - 1) : "";
            DateTime date;
            var parts = key.Substring(close + 1).Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0 || !DateTime.TryParseExact(parts[0], "yyyyMMddTHHmm", CultureInfo.InvariantCulture, DateTimeStyles.None, out date)) throw new ApiError(400, $"'{key}' is no package departure.");
            var package = r.Store["Package"].Find("Code", code) ?? throw new ApiError(400, $"Package {code} does not exist.");
            long fk_Package = Json.Long(package, "PrimaryKey");
            var lines = r.Store["packageOptionPrices"].Where(p => Json.Long(p, "Fk_Package") == fk_Package);
            Func<long, string, decimal> price = (component, option) => lines.Where(p => (component == 0 || Json.Long(p, "Fk_PackageComponent") == component) && Json.Same(p, "Code", option)).Sum(p => Json.Dec(p, "UnitPrice"));
            var instance = new JObject
            {
                ["PackageName"] = Json.Str(package, "Name"),
                ["Fk_Package"] = fk_Package,
                ["AvailCode"] = key,
                ["BookName"] = Json.Str(package, "Name"),
                ["Adults"] = Json.Int(package, "Adults"),
                ["Children"] = Json.Int(package, "Children"),
                ["AdultPriceInc"] = price(0, "ADULT"),
                ["ChildPriceInc"] = price(0, "CHILD"),
            };
            var components = new JArray();
            foreach (var component in r.Store["PackageComponent"].Where(p => Json.Long(p, "Fk_Package") == fk_Package && Json.Bool(p, "Active")))
            {
                long pk = Json.Long(component, "PrimaryKey");
                var product = r.Store["Product"].Find("ProductID", Json.Long(component, "Fk_Product"));
                var item = r.Store["RetailItem"].Find("ItemID", Json.Long(component, "Fk_RetailItem"));
                var when = date.AddDays(Json.Int(component, "DayOffset"));
                string id = "PC" + pk;
                components.Add(new JObject
                {
                    ["GroupE"] = Json.Int(component, "Group"),
                    ["Name"] = Json.Str(product, "ProdName") ?? Json.Str(item, "ItemDesc"),
                    ["Fk_PackageComponent_Primary"] = pk,
                    ["SelectedItemID"] = id,
                    ["Items"] = new JArray(new JObject
                    {
                        ["ID"] = id,
                        ["ComponentID"] = pk,
                        ["AvailCode"] = when.ToString("yyyyMMddTHHmm", CultureInfo.InvariantCulture) + "." + Json.Str(product, "ProdCode"),
                        ["AdultPriceInc"] = price(pk, "ADULT"),
                        ["ChildPriceInc"] = price(pk, "CHILD"),
                        ["RetailUnitPriceInc"] = Json.Dec(item, "PriceInc"),
                        ["Fk_PackageComponent"] = pk,
                        ["Fk_RetailItem"] = Json.Long(component, "Fk_RetailItem"),
                        ["Fk_Product"] = Json.Long(component, "Fk_Product"),
                        ["SpaceAvail"] = DeparturesRoutes.PlacesLeft(r.Store, Json.Long(component, "Fk_Product"), when),
                        ["Name"] = (Json.Str(product, "ProdName") ?? Json.Str(item, "ItemDesc")) + " " + when.ToString("d MMM HH:mm", CultureInfo.InvariantCulture),
                        ["GroupE"] = Json.Int(component, "Group"),
                    }),
                });
            }
            instance["Components"] = components;
            instance["Options"] = new JArray(r.Store["PackageOption"].Where(p => Json.Long(p, "Fk_Package") == fk_Package && Json.Bool(p, "Active")).OrderBy(p => Json.Int(p, "ListOrder")).Select(p => new JObject
            {
                ["Fk_PriceOption"] = Json.Long(p, "PrimaryKey"),
                ["Code"] = Json.Str(p, "Code"),
                ["Name"] = Json.Str(p, "Code"),
                ["PlacesPerUnit"] = Math.Max(1, Json.Int(p, "Places")),
                ["Units"] = Json.Same(p, "Code", "ADULT") ? Json.Int(package, "Adults") : Json.Same(p, "Code", "CHILD") ? Json.Int(package, "Children") : 0,
                ["UnitPriceInc"] = price(0, Json.Str(p, "Code")),
            }));
            return instance;
        }

        /// <summary>The stored package instance, its items showing their run's places left now.</summary>
        private static object PackageInstance(Request r)
        {
            var instance = r.Store["packageInstances"].Find("NxID", r.Q("packageInstanceNxID")) ?? throw new ApiError(400, $"Package {r.Q("packageInstanceNxID")} does not exist.");
            foreach (var item in ((JArray)Json.Get(instance, "Components") ?? new JArray()).OfType<JObject>().SelectMany(c => ((JArray)Json.Get(c, "Items") ?? new JArray()).OfType<JObject>()))
                Json.Set(item, "SpaceAvail", DeparturesRoutes.PlacesLeft(r.Store, Json.Long(item, "Fk_Product"), AvailTime(item)));
            return instance;
        }

        private static DateTime AvailTime(JObject item)
        {
            DateTime when;
            DateTime.TryParseExact((Json.Str(item, "AvailCode") ?? "").Split('.')[0], "yyyyMMddTHHmm", CultureInfo.InvariantCulture, DateTimeStyles.None, out when);
            return when;
        }

        private static IEnumerable<JObject> SelectedItems(JObject instance)
        {
            return ((JArray)Json.Get(instance, "Components") ?? new JArray()).OfType<JObject>()
                .Select(c => ((JArray)Json.Get(c, "Items") ?? new JArray()).OfType<JObject>().FirstOrDefault(p => Json.Same(p, "ID", Json.Str(c, "SelectedItemID")))).Where(p => p != null);
        }

        /// <summary>
        /// Keeps the package instance on its itinerary: one itinerary line for each component's
        /// selected item, the package's price on the first, less what was paid on it before. Returns the package's itinerary line.
        /// A package of more people than a run it books has left (its own earlier places aside) is refused, and so is a cancelled one.
        /// </summary>
        private static object PutPackage(Request r)
        {
            var instance = NewNxID(r.BodyObject, "Fk_ItineraryPackage", "PKG");
            var itinerary = r.Store["itineraries"].Find("NxID", Json.Str(instance, "NxID_Itinerary")) ?? throw new ApiError(400, $"Itinerary {Json.Str(instance, "NxID_Itinerary")} does not exist.");
            if (r.Store["itineraryComponents"].Where(p => Json.Same(p, "PackageInstanceNxID", Json.Str(instance, "NxID"))).Any(p => Json.Bool(p, "IsCancelled"))) throw new ApiError(400, "The package is cancelled.");
            var options = ((JArray)Json.Get(instance, "Options") ?? new JArray()).OfType<JObject>().ToList();
            int pax = options.Sum(p => Json.Int(p, "Units") * Math.Max(1, Json.Int(p, "PlacesPerUnit")));
            if (pax + Json.Int(instance, "GroupCount") <= 0) throw new ApiError(400, "The package has no people.");
            string nxID = Json.Str(instance, "NxID");
            foreach (var item in SelectedItems(instance).Where(p => Json.Long(p, "Fk_Product") > 0))
            {
                int left = DeparturesRoutes.PlacesLeft(r.Store, Json.Long(item, "Fk_Product"), AvailTime(item)) + r.Store["itineraryComponents"].Where(p => Json.Same(p, "PackageInstanceNxID", nxID) && !Json.Bool(p, "IsCancelled")
                    && Json.Long(p, "Fk_PackageComponent") == Json.Long(item, "Fk_PackageComponent") && (DateTime?)Json.Get(p, "DateTime") == AvailTime(item)).Sum(p => Json.Int(p, "Pax"));
                if (pax > left) throw new ApiError(400, $"Only {left} places are left on this departure.");
            }
            decimal paid = r.Store["itineraryComponents"].Where(p => Json.Same(p, "PackageInstanceNxID", nxID)).Sum(p => Json.Dec(p, "ValueInc") - Json.Dec(p, "BalanceInc"));
            // Each component's line keeps its key, by which the sales that paid it find it.
            var keys = r.Store["itineraryComponents"].Where(p => Json.Same(p, "PackageInstanceNxID", nxID)).GroupBy(p => Json.Long(p, "Fk_PackageComponent")).ToDictionary(p => p.Key, p => Json.Long(p.First(), "Fk_ItineraryComponent"));
            r.Store["packageInstances"].Remove(p => Json.Same(p, "NxID", nxID));
            r.Store["packageInstances"].Add(instance);
            r.Store["itineraryComponents"].Remove(p => Json.Same(p, "PackageInstanceNxID", nxID));
            decimal value = Json.Bool(instance, "IsGroupRate")
                ? Json.Int(instance, "GroupCount") * Json.Dec(instance, "GroupPriceInc")
                : options.Sum(p => Json.Int(p, "Units") * Json.Dec(p, "UnitPriceInc"));
            long first = 0;
            foreach (var item in SelectedItems(instance))
            {
                DateTime when = AvailTime(item);
                var line = r.Store["itineraryComponents"].Add(new JObject
                {
                    ["Fk_ItineraryComponent"] = keys.TryGetValue(Json.Long(item, "Fk_PackageComponent"), out long key) ? key : 0,
                    ["Fk_Itinerary"] = Json.Long(itinerary, "Fk_Itinerary"),
                    ["Fk_PackageComponent"] = Json.Long(item, "Fk_PackageComponent"),
                    ["Fk_ItineraryPackage"] = first == 0 ? (long?)null : first,
                    ["Fk_Package"] = Json.Long(instance, "Fk_Package"),
                    ["Fk_RetailItem"] = Json.Long(item, "Fk_RetailItem"),
                    ["DateTime"] = when == DateTime.MinValue ? (DateTime?)null : when,
                    ["Summary"] = Json.Str(item, "Name"),
                    ["ProdName"] = Json.Str(item, "Name"),
                    ["PackageName"] = Json.Str(instance, "PackageName"),
                    ["PackageInstanceNxID"] = nxID,
                    ["PackageStatusE"] = 10,
                    ["Pax"] = pax,
                    ["RetailUnits"] = Json.Long(item, "Fk_RetailItem") > 0 ? pax : 0,
                    ["Fk_Person"] = Json.Long(instance, "Fk_Person"),
                    ["PersonName"] = Json.Str(instance, "BookName"),
                    ["PluCode"] = first == 0 ? Json.Int(r.Store["Product"].Find("ProductID", Json.Long(item, "Fk_Product")), "PLUcode") : 0,
                    ["ValueInc"] = first == 0 ? value : 0m,
                    ["BalanceInc"] = first == 0 ? value - paid : 0m,
                }, "Fk_ItineraryComponent");
                if (first == 0) first = Json.Long(line, "Fk_ItineraryComponent");
            }
            if (first == 0) throw new ApiError(400, "The package has no components chosen.");
            return first;
        }

        #endregion
    }
}
