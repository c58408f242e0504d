// Stand-in for the client's server (NxServer): the routes of api/app/Aviation (flight planning,
// weight and balance, product delivery) and the check-in routes the pre-flight check-in screen
// calls. Collections (seed in data/<name>.json, weights in kg, arms in metres):
//   aviationLocations  {Fk_Location, Fk_Contact, LocationCode, LocationName, ContactName}  manifest locations
//   aviationAerodromes {Fk_Location, Code, Name, IsDropzone}
//   aviationAircraft   {Fk_Aircraft, CallSign, MakeModel, TareWeight, COG, MinCOG, MaxCOG, MaxWeight, FuelArm, PilotArm, MinFuel, MaxFuel, FuelUnitOfMeasureE}
//   aviationSeats      {Fk_AircraftConfig, Fk_Aircraft, ItemTypeE, CogArm, Zone, PositionDesc, RowNum, LateralPos}  one seat each
//   aviationZones      {Fk_Aircraft, Zone, MaxWeight}                                 zone limits
//   aviationStaff      {Fk_Staff, UserCode, FullName, PublicName, Weight, Certifications, Fk_Location, AtWork, WorkNote}
//   aviationSettings   one item, Settings_Aviation's fields (FlightDuration, gear weights, DeliveryResultList)
//   aviationFlights, aviationFlightConfigs (one row per seat of a flight's aircraft)
//   the bookings are those the departures routes keep (tourBookings), read as {Fk_TourBooking, Fk_Contact_Operator,
//   BookName, ProdName, ProdCode, Colour, ProdDateTime, Pax, BookStatusE, BalanceInc} (see Bookings),
//   the people of a booking are the departures routes' bookPersons (TourBookPersonID, TourBookID), read as
//   AviationBO.BookingPerson (see Persons); aviationBookGuides (AviationBO.BookingGuide + DeliveryResult)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;
using NxServer.Server;

namespace NxServer.Routes
{
    public class AviationRoutes : IRouteFile
    {
        private const string Root = "api/app/Aviation/";
        // Flight.eFlightStatus and Aircraft.eDeliveryStatus of the client.
        private static readonly string[][] FlightStatuses = { new[] { "0", "Manifest" }, new[] { "1", "On call" }, new[] { "5", "Approved" }, new[] { "10", "In progress" }, new[] { "20", "Landed" }, new[] { "30", "Completed" } };
        private static readonly string[][] DeliveryStatuses = { new[] { "0", "New" }, new[] { "1", "Pending" }, new[] { "5", "Manifested" }, new[] { "10", "Completed" } };
        private static readonly string[][] BookingSelections = { new[] { "0", "All" }, new[] { "1", "Not checked in" }, new[] { "2", "Checked in" } };

        public void Register(RouteTable routes)
        {
            routes.Map("GET", Root + "ManifestLocations", r => r.Store["aviationLocations"].All());
            routes.Map("GET", Root + "Enumerations", r => new JObject { ["FlightStatus"] = List(FlightStatuses), ["BookingSelection"] = List(BookingSelections), ["DeliveryStatus"] = List(DeliveryStatuses) });
            routes.Map("GET", Root + "aircraft", r => r.Store["aviationAircraft"].All());
            routes.Map("GET", Root + "Aircraft/Config", r => r.Store["aviationSeats"].Where(p => Json.Int(p, "Fk_Aircraft") == r.QInt("id")));
            routes.Map("GET", Root + "aerodromes", r => r.Store["aviationAerodromes"].All());
            routes.Map("GET", Root + "dropzones", r => r.Store["aviationAerodromes"].Where(p => Json.Bool(p, "IsDropzone")));
            routes.Map("GET", Root + "Settings", r => r.Store["aviationSettings"].All().FirstOrDefault() ?? new JObject());
            routes.Map("GET", Root + "staff", r => r.Store["aviationStaff"].All());
            routes.Map("GET", Root + "staff/working", r => StaffWorking(r.Store, r.QInt("locationID"), DateArg(r, "date")));
            routes.Map("PUT", Root + "staff/working", PutStaffWorking);

            routes.Map("GET", Root + "flights", r => Flights(r.Store, r.QInt("manifestLocID"), DateArg(r, "date")));
            routes.Map("GET", Root + "flight", r => Flight(r.Store, r.QInt("flightID")));
            routes.Map("GET", Root + "flight/template", FlightTemplate);
            routes.Map("PUT", Root + "flight", PutFlight);
            routes.Map("POST", Root + "flight/setStatus", r => SetStatus(r.Store, r.QInt("flightID"), r.QInt("newStatus")));
            routes.Map("POST", Root + "flight/reset", ResetFlight);
            routes.Map("GET", Root + "Flight/status", FlightStatus);
            routes.Map("GET", Root + "Flight/Config", r => Configs(r.Store, r.QInt("id")));
            routes.Map("PUT", Root + "flight/config", PutFlightConfig);
            routes.Map("PUT", Root + "flight/config/staff", PutFlightConfigStaff);
            routes.Map("DELETE", Root + "flight/config", DeleteFlightConfig);
            routes.Map("POST", Root + "flight/guide/move", MoveGuide);
            routes.Map("POST", Root + "flight/config/move", MoveGroup);
            routes.Map("GET", Root + "Flight/summary", r => Summary(r.Store, r.QInt("flightID")));
            routes.Map("GET", Root + "people/unAssigned", UnAssigned);
            routes.Map("GET", Root + "people/flight", PeopleOnFlight);
            routes.Map("PUT", Root + "DeliveryStatus", PutDeliveryStatus);

            routes.Map("GET", Root + "booking", r => Booking(r.Store, r.QInt("bookID")));
            routes.Map("PUT", Root + "booking/BookPerson", PutBookPersons);
            routes.Map("PUT", Root + "booking/BookGuide", PutBookGuides);
            routes.Map("POST", Root + "booking/duplicate", DuplicateBooking);
            routes.Map("POST", Root + "method/ResetCheckin", ResetCheckin);
            routes.Map("GET", "api/app/Checkin/bookings", CheckinBookings);
            // One expansion at a time: the check-in screen asks twice at once as it opens a booking.
            routes.Map("PUT", "api/app/Checkin/ExpandTourBookPerson", r => { lock (r.Store["bookPersons"]) return ExpandTourBookPerson(r); });
            routes.Map("PUT", "api/app/Checkin/CheckBookingStatus", CheckBookingStatus);
            routes.Map("GET", "api/app/Checkin/Booking/PersonsCheckedin", PersonsCheckedin);
            // The people the person screens keep (collection persons), as the check-in reads them.
            routes.Map("GET", "api/app/Checkin/persons", r => r.Store["persons"].Where(p => (r.Q("personIDs") ?? "").Split(',').Contains(Json.Str(p, "Fk_Person"))).Select(p => CheckinPerson(r.Store, p)).ToList());
            // Check-in names the person by id (its fk_Person stays 0).
            routes.Map("GET", "api/app/Checkin/person", r => CheckinPerson(r.Store, r.Store["persons"].Find("Fk_Person", r.QInt("fk_Person") > 0 ? r.QInt("fk_Person") : r.QInt("id"))));
        }

        #region Helpers
        /// <summary>
        /// CheckinBO.Person of a person: the person screens keep its e-mail as Email, the check-in reads EmailAddress;
        /// they keep its medical conditions as the answer to the question Medical, the check-in reads MedicalSummary.
        /// </summary>
        private static JObject CheckinPerson(Store store, JObject person)
        {
            if (person == null) return null;
            var reply = (JObject)person.DeepClone();
            Json.Set(reply, "EmailAddress", Json.Str(person, "Email"));
            Json.Set(reply, "MedicalSummary", Json.Str(person, "MedicalSummary") ?? store["personDetails"].Where(d => Json.Int(d, "Fk_Person") == Json.Int(person, "Fk_Person") && Json.Same(d, "Code", "Medical")).Select(d => Json.Str(d, "Value")).FirstOrDefault());
            return reply;
        }

        private static JArray List(string[][] items)
        {
            return new JArray(items.Select(p => new JObject { ["Key"] = p[0], ["Value"] = p[1] }));
        }

        private static DateTime Date(JObject item, string field)
        {
            DateTime value;
            return DateTime.TryParse(Json.Str(item, field), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out value) ? value : DateTime.MinValue;
        }

        private static DateTime DateArg(Request r, string key)
        {
            DateTime value;
            return DateTime.TryParse(r.Q(key), CultureInfo.InvariantCulture, DateTimeStyles.None, out value) ? value.Date : DateTime.Today;
        }

        private static string Iso(DateTime value)
        {
            return value.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
        }

        private static decimal Dec(JObject item, string field)
        {
            decimal value;
            return decimal.TryParse(Json.Str(item, field), NumberStyles.Any, CultureInfo.InvariantCulture, out value) ? value : 0m;
        }

        private static string StatusText(int statusE)
        {
            return FlightStatuses.Where(p => p[0] == statusE.ToString()).Select(p => p[1]).FirstOrDefault() ?? statusE.ToString();
        }

        private static JObject Settings(Store store)
        {
            return store["aviationSettings"].All().FirstOrDefault() ?? new JObject();
        }

        /// <summary>
        /// The bookings (tourBookings, as the departures routes keep them) that match, each read
        /// with the names the aviation screens use: Fk_TourBooking, the operator (OperatorID, else
        /// its product's contact) as Fk_Contact_Operator, BookName, ProdName, ProdDateTime and its
        /// places as Pax.
        /// </summary>
        private static List<JObject> Bookings(Store store, Func<JObject, bool> match)
        {
            return store["tourBookings"].All().Select(b =>
            {
                Json.Set(b, "Fk_TourBooking", Json.Int(b, "Pk_TourBooking"));
                // A booking saved without its operator has its product's.
                Json.Set(b, "Fk_Contact_Operator", Json.Int(b, "OperatorID") != 0 ? Json.Int(b, "OperatorID") : Json.Int(store["Product"].Find("ProdCode", Json.Str(b, "ProdCode")), "fk_Contact"));
                Json.Set(b, "BookName", DeparturesRoutes.BookingName(b));
                Json.Set(b, "ProdName", Json.Str(b, "ProductName"));
                Json.Set(b, "ProdDateTime", Json.Get(b, "ProductDateTime"));
                Json.Set(b, "Pax", Json.Int(b, "Places"));
                return b;
            }).Where(match).ToList();
        }

        private static JObject RequireFlight(Store store, int flightID)
        {
            var flight = store["aviationFlights"].Find("Fk_Flight", flightID);
            if (flight == null) throw new ApiError(400, $"Flight {flightID} not found.");
            return flight;
        }
        #endregion

        #region Staff
        private static List<JObject> StaffWorking(Store store, int locationID, DateTime date)
        {
            // Every staff member, AtWork only where they were put to work at this location, with
            // what they did on the day's flights there: a flight piloted (PILOT), a group guided
            // (the options its traveller booked, e.g. TI,HCAM).
            var staff = store["aviationStaff"].All();
            var flights = store["aviationFlights"].Where(f => Date(f, "TakeOffDateTime").Date == date && (locationID == 0 || Json.Int(f, "Fk_Location_Manifest") == locationID));
            foreach (var s in staff)
            {
                Json.Set(s, "AtWork", Json.Bool(s, "AtWork") && (locationID == 0 || Json.Int(s, "Fk_Location") == locationID));
                var activity = new JArray();
                foreach (var f in flights)
                {
                    Func<string, int, JObject> act = (action, booking) => new JObject { ["Fk_Staff"] = Json.Int(s, "Fk_Staff"), ["DateTime"] = Json.Str(f, "TakeOffDateTime"), ["Action"] = action, ["Reference"] = booking.ToString(), ["FlightNum"] = Json.Int(f, "FlightNum") };
                    if (Json.Int(f, "Fk_Staff_Pilot") == Json.Int(s, "Fk_Staff")) activity.Add(act("PILOT", 0));
                    foreach (var seat in Configs(store, Json.Int(f, "Fk_Flight")).Where(c => Json.Int(c, "Fk_Staff") == Json.Int(s, "Fk_Staff")))
                    {
                        var guide = store["aviationBookGuides"].Find("Fk_TourBookGuide", Json.Int(seat, "Fk_TourBookGuide")) ?? new JObject();
                        var traveller = store["aviationBookGuides"].First(g => Json.Int(g, "Fk_TourBooking") == Json.Int(seat, "Fk_TourBooking") && Json.Same(g, "GroupName", Json.Str(guide, "GroupName")) && !Json.Bool(g, "IsGuide"));
                        activity.Add(act(traveller == null ? "" : Json.Str(traveller, "Options"), Json.Int(seat, "Fk_TourBooking")));
                    }
                }
                s["Activity"] = activity;
            }
            return staff;
        }

        private static object PutStaffWorking(Request r)
        {
            int locationID = 0;
            foreach (var s in r.BodyArray.OfType<JObject>())
            {
                locationID = Json.Int(s, "Fk_Location");
                r.Store["aviationStaff"].Update(p => Json.Int(p, "Fk_Staff") == Json.Int(s, "Fk_Staff"), p =>
                {
                    Json.Set(p, "AtWork", Json.Bool(s, "AtWork"));
                    Json.Set(p, "Fk_Location", locationID);
                    Json.Set(p, "WorkNote", Json.Str(s, "WorkNote"));
                });
            }
            return StaffWorking(r.Store, locationID, DateArg(r, "date"));
        }
        #endregion

        #region Flights
        private static List<JObject> Flights(Store store, int manifestLocID, DateTime date)
        {
            return store["aviationFlights"].Where(f => Date(f, "TakeOffDateTime").Date == date && (manifestLocID == 0 || Json.Int(f, "Fk_Location_Manifest") == manifestLocID))
                .OrderBy(f => Json.Int(f, "FlightNum"))
                .Select(f => new JObject
                {
                    ["Fk_Flight"] = Json.Int(f, "Fk_Flight"), ["Fk_Aircraft"] = Json.Int(f, "Fk_Aircraft"), ["FlightNum"] = Json.Int(f, "FlightNum"),
                    ["CallSign"] = Json.Str(f, "CallSign"), ["Pilot"] = Json.Str(f, "Pilot"), ["StatusE"] = Json.Int(f, "StatusE"), ["Status"] = StatusText(Json.Int(f, "StatusE")),
                    ["TakeOffDateTime"] = Json.Str(f, "TakeOffDateTime"), ["LandingDateTime"] = Json.Str(f, "LandingDateTime"), ["Note"] = Json.Str(f, "FlightPlan"), ["FuelWeight"] = Dec(f, "FuelWeight")
                }).ToList();
        }

        private static JObject Flight(Store store, int flightID)
        {
            var flight = RequireFlight(store, flightID);
            flight["FlightConfigs"] = new JArray(Configs(store, flightID));
            return flight;
        }

        /// <summary>
        /// A new flight for the day and location: the next flight number, taking off when the
        /// day's last flight lands, but not before half an hour after the current minute rounded up
        /// to the 10, as the planner rounds it (today), or 08:00 (another day), landing
        /// FlightDuration later; late in the day, the day's last take-off that lands on it, so the
        /// flight stays on the day asked for.
        /// </summary>
        private static object FlightTemplate(Request r)
        {
            int locationID = r.QInt("manifestLocID");
            var date = DateArg(r, "date");
            var flights = Flights(r.Store, locationID, date);
            var last = flights.OrderBy(f => Date(f, "LandingDateTime")).LastOrDefault();
            var now = DateTime.Now;
            var soonest = now.Date == date ? now.Date.AddMinutes(Math.Ceiling((int)now.TimeOfDay.TotalMinutes / 10.0) * 10 + 30) : date.AddHours(8);
            var takeOff = last != null && Date(last, "LandingDateTime") > soonest ? Date(last, "LandingDateTime") : soonest;
            int duration = Json.Int(Settings(r.Store), "FlightDuration");
            if (takeOff.AddMinutes(duration) >= date.AddDays(1)) takeOff = date.AddDays(1).AddMinutes(-duration - 1);
            return new JObject
            {
                ["Fk_Flight"] = 0, ["Fk_Location_Manifest"] = locationID, ["Fk_Location_Takeoff"] = locationID, ["Fk_Location_Landing"] = locationID,
                ["FlightNum"] = flights.Select(f => Json.Int(f, "FlightNum")).DefaultIfEmpty(0).Max() + 1, ["StatusE"] = 0,
                ["TakeOffDateTime"] = Iso(takeOff), ["LandingDateTime"] = Iso(takeOff.AddMinutes(duration))
            };
        }

        private static object PutFlight(Request r)
        {
            var body = r.BodyObject;
            body.Remove("FlightConfigs");
            var aircraft = r.Store["aviationAircraft"].Find("Fk_Aircraft", Json.Int(body, "Fk_Aircraft"));
            if (aircraft == null) throw new ApiError(400, "Choose the aircraft for the flight.");
            if (Json.Int(body, "Fk_Staff_Pilot") == 0) throw new ApiError(400, "Choose the pilot for the flight.");
            if (Date(body, "LandingDateTime") <= Date(body, "TakeOffDateTime")) throw new ApiError(400, "The landing time must be after the take-off time.");
            var old = r.Store["aviationFlights"].Find("Fk_Flight", Json.Int(body, "Fk_Flight"));
            Json.Set(body, "CallSign", Json.Str(aircraft, "CallSign"));
            Json.Set(body, "TareWeight", Dec(aircraft, "TareWeight"));
            Json.Set(body, "Pilot", StaffName(r.Store, Json.Int(body, "Fk_Staff_Pilot")));
            Json.Set(body, "CoPilot", StaffName(r.Store, Json.Int(body, "Fk_Staff_CoPilot")));
            Json.Set(body, "SafetyOfficer", StaffName(r.Store, Json.Int(body, "Fk_Staff_SafetyOffier")));
            var saved = r.Store["aviationFlights"].Save(body, "Fk_Flight");
            int flightID = Json.Int(saved, "Fk_Flight");
            if (old == null || Json.Int(old, "Fk_Aircraft") != Json.Int(body, "Fk_Aircraft"))
            {
                // A new aircraft gives the flight a fresh seat map; anyone seated goes back to the unallocated list.
                ClearSeats(r.Store, flightID, Configs(r.Store, flightID).Select(c => Json.Int(c, "Fk_FlightConfig")).ToList());
                r.Store["aviationFlightConfigs"].Remove(c => Json.Int(c, "Fk_Flight") == flightID);
                foreach (var seat in r.Store["aviationSeats"].Where(s => Json.Int(s, "Fk_Aircraft") == Json.Int(body, "Fk_Aircraft")))
                {
                    r.Store["aviationFlightConfigs"].Add(new JObject
                    {
                        ["Fk_Flight"] = flightID, ["Fk_AircraftConfig"] = Json.Int(seat, "Fk_AircraftConfig"), ["ItemTypeE"] = Json.Int(seat, "ItemTypeE"),
                        ["RowNum"] = Json.Int(seat, "RowNum"), ["LateralPos"] = Json.Str(seat, "LateralPos"), ["Zone"] = Json.Str(seat, "Zone"), ["CogArm"] = Dec(seat, "CogArm"),
                        ["Fk_TourBooking"] = 0, ["Fk_TourBookGuide"] = 0, ["Fk_Staff"] = 0, ["PersonWeight"] = 0, ["GearWeight"] = 0
                    }, "Fk_FlightConfig");
                }
            }
            return Flight(r.Store, flightID);
        }

        private static string StaffName(Store store, int fk_Staff)
        {
            var staff = store["aviationStaff"].Find("Fk_Staff", fk_Staff);
            return staff == null ? null : Json.Str(staff, "FullName");
        }

        private static JObject SetStatus(Store store, int flightID, int newStatus)
        {
            RequireFlight(store, flightID);
            store["aviationFlights"].Update(f => Json.Int(f, "Fk_Flight") == flightID, f => Json.Set(f, "StatusE", newStatus));
            return Flight(store, flightID);
        }

        private static object ResetFlight(Request r)
        {
            int flightID = r.QInt("flightID");
            RequireFlight(r.Store, flightID);
            ClearSeats(r.Store, flightID, Configs(r.Store, flightID).Select(c => Json.Int(c, "Fk_FlightConfig")).ToList());
            return SetStatus(r.Store, flightID, 0);
        }

        private static object FlightStatus(Request r)
        {
            var flight = RequireFlight(r.Store, r.QInt("flightID"));
            return new JObject
            {
                ["Fk_Flight"] = Json.Int(flight, "Fk_Flight"), ["TakeOffDateTime"] = Json.Str(flight, "TakeOffDateTime"), ["LandingDateTime"] = Json.Str(flight, "LandingDateTime"),
                ["FuelKg"] = Dec(flight, "FuelWeight"), ["FlightPlan"] = Json.Str(flight, "FlightPlan")
            };
        }
        #endregion

        #region Seats
        private static List<JObject> Configs(Store store, int flightID)
        {
            return store["aviationFlightConfigs"].Where(c => Json.Int(c, "Fk_Flight") == flightID).OrderBy(c => Json.Int(c, "RowNum")).ThenBy(c => Json.Str(c, "LateralPos")).ToList();
        }

        /// <summary>What a seat holds of its occupant, moved with them to another seat.</summary>
        private static readonly string[] SeatHolding = new[] { "Fk_TourBooking", "Fk_TourBookGuide", "Fk_Staff", "PersonWeight", "GearWeight", "PersonName", "Grouping", "Certifications", "ProdCode", "ProdName", "ProdColour", "BookingInfo" };

        private static void ClearSeats(Store store, int flightID, List<int> configIDs)
        {
            var guides = store["aviationFlightConfigs"].Where(c => Json.Int(c, "Fk_Flight") == flightID && configIDs.Contains(Json.Int(c, "Fk_FlightConfig"))).Select(c => Json.Int(c, "Fk_TourBookGuide")).Where(g => g > 0).ToList();
            store["aviationBookGuides"].Update(g => guides.Contains(Json.Int(g, "Fk_TourBookGuide")), g => { Json.Set(g, "Fk_Flight", null); Json.Set(g, "FlightNum", null); Json.Set(g, "DeliveryStatusE", 1); });
            store["aviationFlightConfigs"].Update(c => Json.Int(c, "Fk_Flight") == flightID && configIDs.Contains(Json.Int(c, "Fk_FlightConfig")), c =>
            {
                foreach (var field in new[] { "Fk_TourBooking", "Fk_TourBookGuide", "Fk_Staff", "PersonWeight", "GearWeight", "CogMoment" }) Json.Set(c, field, 0);
                foreach (var field in new[] { "PersonName", "Grouping", "Certifications", "ProdCode", "ProdName", "BookPersonRef", "BookingInfo" }) Json.Set(c, field, null);
            });
        }

        private static void RequireManifest(JObject flight)
        {
            if (Json.Int(flight, "StatusE") != 0) throw new ApiError(400, "People can only be added to a flight at status 'Manifest'.");
        }

        /// <summary>
        /// Seats a passenger group: each detail goes into the seat the client chose for it
        /// (Fk_FlightConfig), guides with the staff member picked for them.
        /// </summary>
        private static object PutFlightConfig(Request r)
        {
            var group = r.BodyObject;
            int flightID = Json.Int(group, "Fk_Flight");
            var flight = RequireFlight(r.Store, flightID);
            RequireManifest(flight);
            var settings = Settings(r.Store);
            int booking = Json.Int(group, "Fk_TourBooking");
            foreach (var detail in (group["Details"] as JArray ?? new JArray()).OfType<JObject>())
            {
                int configID = Json.Int(detail, "Fk_FlightConfig");
                var seat = r.Store["aviationFlightConfigs"].First(c => Json.Int(c, "Fk_FlightConfig") == configID && Json.Int(c, "Fk_Flight") == flightID);
                if (seat == null || Json.Int(seat, "Fk_TourBooking") != 0) throw new ApiError(400, $"Seat {configID} is not free on flight {Json.Int(flight, "FlightNum")}.");
                bool isGuide = Json.Bool(detail, "IsGuide");
                int staffID = Json.Int(detail, "Fk_Staff");
                var staff = r.Store["aviationStaff"].Find("Fk_Staff", staffID);
                decimal weight = isGuide && staff != null ? Dec(staff, "Weight") : Dec(detail, "PersonWeight");
                decimal gear = isGuide ? Dec(settings, "TandemGearWeight") : 0m;
                r.Store["aviationFlightConfigs"].Update(c => Json.Int(c, "Fk_FlightConfig") == configID, c =>
                {
                    Json.Set(c, "Fk_TourBooking", booking);
                    Json.Set(c, "Fk_TourBookGuide", Json.Int(detail, "Fk_TourBookGuide"));
                    Json.Set(c, "Fk_Staff", isGuide ? staffID : 0);
                    Json.Set(c, "PersonName", isGuide && staff != null ? Json.Str(staff, "PublicName") : Json.Str(detail, "PersonName"));
                    Json.Set(c, "PersonWeight", weight);
                    Json.Set(c, "GearWeight", gear);
                    Json.Set(c, "CogMoment", (weight + gear) * Dec(c, "CogArm"));
                    Json.Set(c, "Certifications", Json.Str(detail, "CertsRequired"));
                    Json.Set(c, "Grouping", Json.Str(group, "Grouping"));
                    Json.Set(c, "ProdCode", Json.Str(group, "ProdCode"));
                    Json.Set(c, "ProdName", Json.Str(group, "ProductName"));
                    Json.Set(c, "ProdColour", Json.Str(group, "Colour"));
                    Json.Set(c, "BookingInfo", isGuide ? null : $"{booking} {Json.Str(group, "ProductName")}");
                });
                r.Store["aviationBookGuides"].Update(g => Json.Int(g, "Fk_TourBookGuide") == Json.Int(detail, "Fk_TourBookGuide"), g =>
                {
                    Json.Set(g, "Fk_Flight", flightID);
                    Json.Set(g, "FlightNum", Json.Int(flight, "FlightNum"));
                    Json.Set(g, "DeliveryStatusE", 5);
                });
            }
            return Configs(r.Store, flightID);
        }

        private static object PutFlightConfigStaff(Request r)
        {
            int flightID = r.QInt("flightID");
            RequireFlight(r.Store, flightID);
            var staff = r.Store["aviationStaff"].Find("Fk_Staff", r.QInt("staffID"));
            if (staff == null) throw new ApiError(400, "Staff member not found.");
            r.Store["aviationFlightConfigs"].Update(c => Json.Int(c, "Fk_FlightConfig") == r.QInt("flightConfigID") && Json.Int(c, "Fk_Flight") == flightID, c =>
            {
                Json.Set(c, "Fk_Staff", Json.Int(staff, "Fk_Staff"));
                Json.Set(c, "PersonName", Json.Str(staff, "PublicName"));
                Json.Set(c, "PersonWeight", Dec(staff, "Weight"));
                Json.Set(c, "CogMoment", (Dec(staff, "Weight") + Dec(c, "GearWeight")) * Dec(c, "CogArm"));
            });
            return Configs(r.Store, flightID);
        }

        private static object DeleteFlightConfig(Request r)
        {
            int flightID = r.QInt("flightID");
            RequireManifest(RequireFlight(r.Store, flightID));
            var ids = (r.Q("flightConfigCSV") ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(p => int.Parse(p.Trim())).ToList();
            ClearSeats(r.Store, flightID, ids);
            return Configs(r.Store, flightID);
        }

        /// <summary>
        /// Swaps what two seats of a flight hold (a person dragged onto another seat).
        /// </summary>
        private static object MoveGuide(Request r)
        {
            var move = r.BodyObject;
            int flightID = Json.Int(move, "Fk_Flight");
            RequireManifest(RequireFlight(r.Store, flightID));
            var source = r.Store["aviationFlightConfigs"].Find("Fk_FlightConfig", Json.Int(move, "Fk_FlightConfig_Source"));
            var target = r.Store["aviationFlightConfigs"].Find("Fk_FlightConfig", Json.Int(move, "Fk_FlightConfig_Target"));
            if (source == null || target == null) throw new ApiError(400, "Seat not found.");
            foreach (var pair in new[] { new[] { source, target }, new[] { target, source } })
            {
                r.Store["aviationFlightConfigs"].Update(c => Json.Int(c, "Fk_FlightConfig") == Json.Int(pair[0], "Fk_FlightConfig"), c =>
                {
                    foreach (var field in SeatHolding) Json.Set(c, field, Json.Get(pair[1], field));
                    Json.Set(c, "CogMoment", (Dec(pair[1], "PersonWeight") + Dec(pair[1], "GearWeight")) * Dec(c, "CogArm"));
                });
            }
            return Configs(r.Store, flightID);
        }

        /// <summary>
        /// Moves a seated group (a passenger with their guide) to the seats from the chosen one back along its side,
        /// in the order they sat; those seats must be free or the group's own.
        /// </summary>
        private static object MoveGroup(Request r)
        {
            var move = r.BodyObject;
            int flightID = Json.Int(move, "Fk_Flight");
            var flight = RequireFlight(r.Store, flightID);
            RequireManifest(flight);
            string grouping = Json.Str(move, "Grouping");
            var configs = Configs(r.Store, flightID);
            var target = configs.FirstOrDefault(c => Json.Int(c, "Fk_FlightConfig") == Json.Int(move, "Fk_FlightConfig"));
            var seated = configs.Where(c => !string.IsNullOrEmpty(grouping) && Json.Str(c, "Grouping") == grouping).Select(c => (JObject)c.DeepClone()).ToList();
            if (target == null || seated.Count == 0) throw new ApiError(400, "Seat not found.");
            var seats = configs.Where(c => Json.Str(c, "LateralPos") == Json.Str(target, "LateralPos") && Json.Int(c, "RowNum") >= Json.Int(target, "RowNum")).Take(seated.Count).ToList();
            if (seats.Count < seated.Count || seats.Any(c => Json.Int(c, "Fk_TourBooking") != 0 && Json.Str(c, "Grouping") != grouping))
            {
                throw new ApiError(400, "The group's seats from there are not free.");
            }
            ClearSeats(r.Store, flightID, seated.Select(c => Json.Int(c, "Fk_FlightConfig")).ToList());
            for (int i = 0; i < seated.Count; i++)
            {
                var from = seated[i];
                r.Store["aviationFlightConfigs"].Update(c => Json.Int(c, "Fk_FlightConfig") == Json.Int(seats[i], "Fk_FlightConfig"), c =>
                {
                    foreach (var field in SeatHolding) Json.Set(c, field, Json.Get(from, field));
                    Json.Set(c, "CogMoment", (Dec(from, "PersonWeight") + Dec(from, "GearWeight")) * Dec(c, "CogArm"));
                });
            }
            r.Store["aviationBookGuides"].Update(g => seated.Any(c => Json.Int(c, "Fk_TourBookGuide") == Json.Int(g, "Fk_TourBookGuide")), g =>
            {
                Json.Set(g, "Fk_Flight", flightID);
                Json.Set(g, "FlightNum", Json.Int(flight, "FlightNum"));
                Json.Set(g, "DeliveryStatusE", 5);
            });
            return Configs(r.Store, flightID);
        }
        #endregion

        #region Weight and balance
        /// <summary>
        /// The flight's load: the empty aircraft at its COG, the fuel at the fuel arm, the pilot
        /// and every occupied seat at its arm; the zones' loads against their limits.
        /// </summary>
        private static JObject Summary(Store store, int flightID)
        {
            var flight = RequireFlight(store, flightID);
            var aircraft = store["aviationAircraft"].Find("Fk_Aircraft", Json.Int(flight, "Fk_Aircraft")) ?? new JObject();
            var settings = Settings(store);
            var items = new List<JObject>();
            Action<string, string, decimal, decimal> add = (zone, name, arm, weight) =>
                items.Add(new JObject { ["Zone"] = zone, ["PersonName"] = name, ["CogArm"] = arm, ["Weight"] = weight, ["CogMoment"] = arm * weight });
            add("Aircraft", Json.Str(aircraft, "CallSign"), Dec(aircraft, "COG"), Dec(aircraft, "TareWeight"));
            add("Fuel", "Fuel", Dec(aircraft, "FuelArm"), Dec(flight, "FuelWeight"));
            var pilot = store["aviationStaff"].Find("Fk_Staff", Json.Int(flight, "Fk_Staff_Pilot"));
            if (pilot != null)
            {
                add("Pilot", Json.Str(pilot, "FullName"), Dec(aircraft, "PilotArm"), Dec(pilot, "Weight") + Dec(settings, "PilotGearWeight"));
            }
            var seats = Configs(store, flightID).Where(c => Json.Int(c, "Fk_TourBookGuide") > 0 || Json.Int(c, "Fk_Staff") > 0).ToList();
            foreach (var seat in seats)
            {
                add(Json.Str(seat, "Zone"), Json.Str(seat, "PersonName"), Dec(seat, "CogArm"), Dec(seat, "PersonWeight") + Dec(seat, "GearWeight"));
            }

            decimal total = items.Sum(i => Dec(i, "Weight"));
            decimal moment = items.Sum(i => Dec(i, "CogMoment"));
            var zones = new JArray();
            var errors = new List<string>();
            foreach (var limit in store["aviationZones"].Where(z => Json.Int(z, "Fk_Aircraft") == Json.Int(aircraft, "Fk_Aircraft")))
            {
                string zone = Json.Str(limit, "Zone");
                var inZone = items.Where(i => string.Equals(Json.Str(i, "Zone"), zone, StringComparison.OrdinalIgnoreCase)).ToList();
                decimal carried = inZone.Sum(i => Dec(i, "Weight"));
                decimal max = Dec(limit, "MaxWeight");
                string error = carried > max ? $"Zone {zone} carries {carried:0} kg, over its limit of {max:0} kg." : null;
                if (error != null) errors.Add(error);
                zones.Add(new JObject { ["Zone"] = zone, ["Names"] = string.Join(", ", inZone.Select(i => Json.Str(i, "PersonName"))), ["CarriedWeight"] = carried, ["MaxWeight"] = max, ["ErrorMsg"] = error });
            }
            return new JObject
            {
                ["Flight"] = Flight(store, flightID),
                ["COG"] = total == 0 ? 0m : Math.Round(moment / total, 4),
                ["COG_Min"] = Dec(aircraft, "MinCOG"), ["COG_Max"] = Dec(aircraft, "MaxCOG"), ["Weight_Max"] = Dec(aircraft, "MaxWeight"),
                ["TotalWeight"] = total, ["TotalCogMoment"] = moment, ["FreeWeight"] = Dec(aircraft, "MaxWeight") - total,
                ["CogItems"] = new JArray(items), ["ZoneItems"] = zones,
                ["Passengers"] = seats.Count(c => Json.Int(c, "Fk_Staff") == 0),
                ["ErrorMessage"] = errors.Count == 0 ? null : string.Join(Environment.NewLine, errors)
            };
        }
        #endregion

        #region Passengers
        /// <summary>
        /// The day's manifest lines not yet on a flight, one group per booking and group name
        /// (a traveller with their guides), for the operator of the location's contact.
        /// </summary>
        private static object UnAssigned(Request r)
        {
            var date = DateArg(r, "date");
            int contact = r.QInt("prodContactID");
            var bookings = Bookings(r.Store, b => Date(b, "ProdDateTime").Date == date && (contact == 0 || Json.Int(b, "Fk_Contact_Operator") == contact));
            var groups = new List<JObject>();
            foreach (var booking in bookings.OrderBy(b => Date(b, "ProdDateTime")))
            {
                int bookID = Json.Int(booking, "Fk_TourBooking");
                var lines = r.Store["aviationBookGuides"].Where(g => Json.Int(g, "Fk_TourBooking") == bookID && Json.Int(g, "Fk_Flight") == 0);
                foreach (var group in lines.GroupBy(g => Json.Str(g, "GroupName")))
                {
                    var first = group.OrderBy(g => Json.Int(g, "ListOrder")).First();
                    groups.Add(new JObject
                    {
                        ["Fk_TourBooking"] = bookID, ["Grouping"] = $"{bookID}-{group.Key}", ["GroupName"] = group.Key,
                        ["ProdCode"] = Json.Str(booking, "ProdCode"), ["ProductName"] = Json.Str(booking, "ProdName"), ["Colour"] = Json.Str(booking, "Colour"),
                        ["ProdDateTime"] = Json.Str(booking, "ProdDateTime"), ["OptionCode"] = Json.Str(group.FirstOrDefault(g => !Json.Bool(g, "IsGuide")) ?? first, "Options"),
                        ["Details"] = new JArray(group.OrderBy(g => Json.Int(g, "ListOrder")).Select(g => new JObject
                        {
                            ["Fk_TourBookGuide"] = Json.Int(g, "Fk_TourBookGuide"), ["CertsRequired"] = Json.Str(g, "CertsRequired"), ["PersonName"] = Json.Str(g, "PersonName"),
                            ["PersonWeight"] = Json.Int(g, "PersonWeight"), ["LoadOrder"] = Json.Int(g, "ListOrder"), ["Note"] = Json.Str(g, "Note"), ["IsGuide"] = Json.Bool(g, "IsGuide")
                        }))
                    });
                }
            }
            return groups;
        }

        private static object PeopleOnFlight(Request r)
        {
            int flightID = r.QInt("fk_Flight");
            var seats = Configs(r.Store, flightID).Where(c => Json.Int(c, "Fk_TourBookGuide") > 0).ToList();
            return seats.Select(c =>
            {
                var guide = r.Store["aviationBookGuides"].Find("Fk_TourBookGuide", Json.Int(c, "Fk_TourBookGuide")) ?? new JObject();
                return new JObject
                {
                    ["Fk_TourBookGuide"] = Json.Int(c, "Fk_TourBookGuide"), ["Fk_FlightConfig"] = Json.Int(c, "Fk_FlightConfig"), ["PersonName"] = Json.Str(c, "PersonName"),
                    ["CertsRequired"] = Json.Str(guide, "CertsRequired"), ["DeliveryStatusE"] = Json.Int(guide, "DeliveryStatusE"),
                    ["DeliveryStatus"] = DeliveryStatuses.Where(p => p[0] == Json.Int(guide, "DeliveryStatusE").ToString()).Select(p => p[1]).FirstOrDefault(),
                    ["Options"] = Json.Str(guide, "Options"), ["IsGuide"] = Json.Bool(guide, "IsGuide"), ["Grouping"] = Json.Str(c, "Grouping"), ["DeliveryResult"] = Json.Str(guide, "DeliveryResult")
                };
            }).ToList();
        }

        /// <summary>
        /// Records how a seated person's product was delivered (one of the DeliveryResultList
        /// words); the line is then Completed.
        /// </summary>
        private static object PutDeliveryStatus(Request r)
        {
            var status = r.BodyObject;
            var seat = r.Store["aviationFlightConfigs"].Find("Fk_FlightConfig", Json.Int(status, "Fk_FlightConfig"));
            if (seat == null || Json.Int(seat, "Fk_TourBookGuide") == 0) throw new ApiError(400, "Nobody is seated there.");
            string result = Json.Str(status, "DeliveryResult");
            r.Store["aviationBookGuides"].Update(g => Json.Int(g, "Fk_TourBookGuide") == Json.Int(seat, "Fk_TourBookGuide"), g =>
            {
                Json.Set(g, "DeliveryResult", result);
                Json.Set(g, "DeliveryStatusE", string.IsNullOrEmpty(result) ? 5 : 10);
            });
            return Booking(r.Store, Json.Int(seat, "Fk_TourBooking"));
        }
        #endregion

        #region Check-in
        private static JObject Booking(Store store, int bookID)
        {
            var booking = Bookings(store, b => Json.Int(b, "Fk_TourBooking") == bookID).FirstOrDefault();
            if (booking == null) throw new ApiError(400, $"Booking {bookID} not found.");
            booking["BookingPersons"] = new JArray(Persons(store, bookID).OrderBy(p => Json.Int(p, "Fk_TourBookPerson")));
            booking["BookingGuide"] = new JArray(store["aviationBookGuides"].Where(g => Json.Int(g, "Fk_TourBooking") == bookID).OrderBy(g => Json.Str(g, "GroupName")).ThenBy(g => Json.Int(g, "ListOrder"))
                .Select(g => { g["DeliveryStatus"] = DeliveryStatuses.Where(p => p[0] == Json.Int(g, "DeliveryStatusE").ToString()).Select(p => p[1]).FirstOrDefault(); return g; }));
            booking["BookingDetails"] = new JArray();
            booking["HasBookPerson"] = ((JArray)booking["BookingPersons"]).Count > 0;
            booking["HasBookGuide"] = ((JArray)booking["BookingGuide"]).Count > 0;
            return booking;
        }

        /// <summary>
        /// The booking's people (bookPersons, as the departures routes keep them), each with the
        /// keys the aviation screens read: Fk_TourBookPerson and Fk_TourBooking.
        /// </summary>
        private static List<JObject> Persons(Store store, int bookID)
        {
            return store["bookPersons"].Where(p => Json.Int(p, "TourBookID") == bookID).Select(p =>
            {
                Json.Set(p, "Fk_TourBookPerson", Json.Int(p, "TourBookPersonID"));
                Json.Set(p, "Fk_TourBooking", bookID);
                return p;
            }).ToList();
        }

        /// <summary>A copy of the stored booking and its travellers, as a new Active booking on the same departure.</summary>
        private static object DuplicateBooking(Request r)
        {
            int bookID = r.QInt("bookID");
            var copy = (JObject)Booking(r.Store, bookID).DeepClone();
            foreach (var field in new[] { "Pk_TourBooking", "Fk_TourBooking", "History", "BookingPersons", "BookingGuide", "BookingDetails", "HasBookPerson", "HasBookGuide" }) copy.Remove(field);
            Json.Set(copy, "BalanceInc", Json.Dec(copy, "AmountInc"));
            Json.Set(copy, "BookStatusE", 10);
            if (Json.Get(copy, "NxID") != null) Json.Set(copy, "NxID", "TB:" + Guid.NewGuid().ToString("N").Substring(0, 8));
            int newId = Json.Int(r.Store["tourBookings"].Add(copy, "Pk_TourBooking"), "Pk_TourBooking");
            foreach (var person in Persons(r.Store, bookID))
            {
                person.Remove("TourBookPersonID");
                person.Remove("Fk_TourBookPerson");
                Json.Set(person, "TourBookID", newId);
                r.Store["bookPersons"].Add(person, "TourBookPersonID");
            }
            return Booking(r.Store, newId);
        }

        private static object PutBookPersons(Request r)
        {
            int bookID = Json.Int(r.BodyObject, "Fk_TourBooking");
            Booking(r.Store, bookID);
            foreach (var person in (r.BodyObject["BookingPersons"] as JArray ?? new JArray()).OfType<JObject>())
            {
                if (Json.Int(person, "Weight") < 0) throw new ApiError(400, $"The weight of {Json.Str(person, "PersonName")} can't be negative.");
                int id = Json.Int(person, "Fk_TourBookPerson");
                Json.Set(person, "TourBookID", bookID);
                // What the departures side keeps of the person (its check-in queue) stays.
                if (id == 0 || r.Store["bookPersons"].Update(p => Json.Int(p, "TourBookPersonID") == id, p => p.Merge(person)).Count == 0) r.Store["bookPersons"].Add(person, "TourBookPersonID");
            }
            return Booking(r.Store, bookID);
        }

        /// <summary>
        /// Replaces the booking's manifest lines with those sent; a line already on a flight keeps
        /// its flight.
        /// </summary>
        private static object PutBookGuides(Request r)
        {
            int bookID = Json.Int(r.BodyObject, "Fk_TourBooking");
            Booking(r.Store, bookID);
            var sent = (r.BodyObject["BookingGuide"] as JArray ?? new JArray()).OfType<JObject>().ToList();
            var keep = sent.Select(g => Json.Int(g, "Fk_TourBookGuide")).Where(id => id > 0).ToList();
            r.Store["aviationBookGuides"].Remove(g => Json.Int(g, "Fk_TourBooking") == bookID && !keep.Contains(Json.Int(g, "Fk_TourBookGuide")) && Json.Int(g, "Fk_Flight") == 0);
            foreach (var guide in sent)
            {
                var old = r.Store["aviationBookGuides"].Find("Fk_TourBookGuide", Json.Int(guide, "Fk_TourBookGuide"));
                Json.Set(guide, "Fk_TourBooking", bookID);
                Json.Set(guide, "Fk_Flight", old == null ? null : Json.Get(old, "Fk_Flight"));
                Json.Set(guide, "FlightNum", old == null ? null : Json.Get(old, "FlightNum"));
                r.Store["aviationBookGuides"].Save(guide, "Fk_TourBookGuide");
            }
            return Booking(r.Store, bookID);
        }

        private static object ResetCheckin(Request r)
        {
            int bookID = r.QInt("bookID");
            Booking(r.Store, bookID);
            r.Store["aviationBookGuides"].Remove(g => Json.Int(g, "Fk_TourBooking") == bookID && Json.Int(g, "Fk_Flight") == 0);
            return null;
        }

        private static object CheckinBookings(Request r)
        {
            var date = DateArg(r, "date");
            int contact = r.QInt("prodContactID");
            int selection = r.QInt("selection");
            string nameLike = r.Q("nameLike") ?? "";
            var list = new List<JObject>();
            foreach (var b in Bookings(r.Store, b => Date(b, "ProdDateTime").Date == date && (contact == 0 || Json.Int(b, "Fk_Contact_Operator") == contact)))
            {
                if (nameLike.Length > 0 && (Json.Str(b, "BookName") ?? "").IndexOf(nameLike, StringComparison.OrdinalIgnoreCase) < 0) continue;
                int bookID = Json.Int(b, "Fk_TourBooking");
                var persons = Persons(r.Store, bookID).Where(p => Json.Int(p, "Places") > 0).ToList();
                int guides = r.Store["aviationBookGuides"].Where(g => Json.Int(g, "Fk_TourBooking") == bookID).Count;
                if (selection == 1 && guides > 0 || selection == 2 && guides == 0) continue;
                var summary = (JObject)b.DeepClone();
                Json.Set(summary, "Pax", Json.Int(b, "Pax"));
                Json.Set(summary, "TourBookPersonCount", persons.Count);
                Json.Set(summary, "PersonWeightCount", persons.Count(p => Json.Int(p, "Weight") > 0));
                Json.Set(summary, "TourBookGuideCount", guides);
                Json.Set(summary, "CheckinCount", persons.Count(p => Json.Int(p, "Fk_SignedAgreement") > 0));
                list.Add(summary);
            }
            return list;
        }

        /// <summary>
        /// The booking's people who have signed an agreement (collection signedAgreements, the
        /// latest of each), as the check-in screen links them.
        /// </summary>
        private static object PersonsCheckedin(Request r)
        {
            int bookID = r.QInt("fk_TourBooking");
            var list = new List<JObject>();
            foreach (var person in Persons(r.Store, bookID).Where(p => Json.Int(p, "Fk_Person") > 0))
            {
                var agreement = r.Store["signedAgreements"].Where(a => Json.Int(a, "Fk_Person") == Json.Int(person, "Fk_Person")).OrderBy(a => Json.Str(a, "DateTimeAdded")).LastOrDefault();
                if (agreement == null) continue;
                list.Add(new JObject
                {
                    ["Fk_Person"] = Json.Int(person, "Fk_Person"), ["Fk_SignedAgreement"] = Json.Int(agreement, "Fk_SignedAgreement"),
                    ["FirstName"] = Json.Str(agreement, "FirstName"), ["LastName"] = Json.Str(agreement, "LastName"), ["OptionCode"] = Json.Str(person, "OptionCode")
                });
            }
            return list;
        }

        /// <summary>
        /// Gives the booking one traveller line per booked place it lacks; the reply is how many
        /// were added.
        /// </summary>
        private static object ExpandTourBookPerson(Request r)
        {
            int bookID = r.QInt("fk_TourBooking");
            var booking = Booking(r.Store, bookID);
            var have = Persons(r.Store, bookID).Where(p => Json.Int(p, "Places") > 0).ToList();
            // Each new traveller takes a place of a booked option (the booking's lines) that no traveller holds yet.
            var options = new List<string>();
            foreach (var item in (Json.Get(booking, "Items") as JArray ?? new JArray()).OfType<JObject>())
            {
                int places = ReservationRoutes.Places(new[] { item }) - have.Count(p => Json.Same(p, "OptionCode", Json.Str(item, "Code")));
                options.AddRange(Enumerable.Repeat(Json.Str(item, "Code"), Math.Max(0, places)));
            }
            int added = 0;
            for (int i = have.Count; i < Json.Int(booking, "Pax"); i++, added++)
            {
                r.Store["bookPersons"].Add(new JObject { ["TourBookID"] = bookID, ["Places"] = 1, ["Weight"] = 0, ["OptionCode"] = added < options.Count ? options[added] : null }, "TourBookPersonID");
            }
            return added;
        }

        /// <summary>
        /// A booking whose travellers all have a weight and a signed agreement is checked in
        /// (TourBooking status 15), as one already checked in stays; otherwise it stays active (10).
        /// </summary>
        private static object CheckBookingStatus(Request r)
        {
            int bookID = r.QInt("fk_TourBooking");
            var booking = Booking(r.Store, bookID);
            var persons = Persons(r.Store, bookID).Where(p => Json.Int(p, "Places") > 0).ToList();
            bool done = Json.Int(booking, "BookStatusE") == 15 || persons.Count > 0 && persons.All(p => Json.Int(p, "Weight") > 0 && Json.Int(p, "Fk_SignedAgreement") > 0);
            r.Store["tourBookings"].Update(b => Json.Int(b, "Pk_TourBooking") == bookID, b =>
            {
                if (Json.Int(b, "BookStatusE") != (done ? 15 : 10)) SchedulerRoutes.AddHistory(b, "Status set to " + (done ? "CheckedIn" : "Active"));
                Json.Set(b, "BookStatusE", done ? 15 : 10);
            });
            return done ? "CheckedIn" : "Active";
        }
        #endregion
    }
}
