// Stand-in for the client's server (NxServer): the booking routes of the booking screens (the
// Itinerary, the scheduler's booking popup, the flight check-in) that change a booking as a whole:
// splitting a booking by person (api/app/Reservation), promotions (api/app/Promotion) and clearing
// or reversing a booking's account postings (api/app/Booking/ResetInvoicePostings and the DTO routes
// Application_ClearBookAccPosting and Application_ReverseBookAccPosting). Collections:
//   tourBookings, bookPersons (TourBookPersonID, TourBookID, Places, OptionCode, Fk_Person) as the
//   departures routes keep them, a booking's Items (BookingBO.BookItem) as the itinerary routes do,
//   and its line on its itinerary (itineraryComponents);
//   promotions {Fk_Promotion, Code, Name, Description, Active, PromoTypeE (Promotion.ePromoType),
//               Rate, MinimumPlaces, MaximumDiscount}   a promotion's line on a booking is the item PROMO
//   tourBookAccounts (a booking's postings, as the debtors routes keep them) and invoices.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using NxServer.Server;

namespace NxServer.Routes
{
    public class ReservationRoutes : IRouteFile
    {
        private const string PromoCode = "PROMO";

        /// <summary>The places a booking's lines hold: units by places per unit (one when a line names none), a promotion's line (PROMO) and an add-on of 0 places holding none.</summary>
        internal static int Places(IEnumerable<JObject> items)
        {
            return items.Where(i => !IsPromo(i)).Sum(i => Json.Int(i, "Units") * ((int?)Json.Get(i, "PlacesPerUnit") ?? 1));
        }
        /// <summary>A promotion's line: PROMO under the Itinerary's Code or the scheduler's OptionCode (SchedulerBO.BookingItem), which its booking popup saves back.</summary>
        private static bool IsPromo(JObject item)
        {
            return Json.Same(item, "Code", PromoCode) || Json.Same(item, "OptionCode", PromoCode);
        }
        // Promotion.ePromoType of the client.
        private const int Percentage = 0, PerPerson = 1, PerBooking = 2, PerItem = 3;
        private const int HeaderType = 10, DebtorType = 20;

        public void Register(RouteTable routes)
        {
            routes.Map("POST", "api/app/Reservation/splitByPerson", SplitByPerson);
            routes.Map("GET", "api/app/Promotion/List", r => r.Store["promotions"].All().Select(p =>
            {
                Json.Set(p, "Code", Json.Str(p, "Code") ?? Json.Str(p, "PromoCode"));
                return p;
            }).ToList());
            routes.Map("PUT", "api/app/Promotion/ApplyTobooking", ApplyPromotion);
            routes.Map("PUT", "api/app/Booking/ResetInvoicePostings", r => ClearPostings(r.Store, r.QInt("fk_TourBooking")));
            routes.Rpc(r => PostingsDto(r, ClearPostings), "Application_ClearBookAccPosting");
            routes.Rpc(r => PostingsDto(r, ReversePostings), "Application_ReverseBookAccPosting");
        }

        private static JObject Booking(Store store, int fk_TourBooking)
        {
            return store["tourBookings"].Find("Pk_TourBooking", fk_TourBooking) ?? throw new ApiError(400, $"Booking {fk_TourBooking} does not exist.");
        }

        private static List<JObject> Items(JObject booking)
        {
            return (Json.Get(booking, "Items") as JArray)?.OfType<JObject>().ToList();
        }

        /// <summary>
        /// Sets the booking's line on its itinerary to the booking's places and value.
        /// </summary>
        private static void UpdateLine(Store store, JObject booking)
        {
            long id = Json.Long(booking, "Pk_TourBooking");
            store["itineraryComponents"].Update(p => Json.Long(p, "Fk_TourBooking") == id, p =>
            {
                Json.Set(p, "Pax", Json.Int(booking, "Places"));
                Json.Set(p, "ValueInc", Json.Dec(booking, "AmountInc"));
                Json.Set(p, "BalanceInc", Json.Dec(booking, "BalanceInc"));
                var items = Items(booking);
                Json.Set(p, "Summary", items == null ? Json.Int(booking, "Places") + " place(s)" : string.Join(", ", items.Where(i => Json.Int(i, "Units") > 0 && !IsPromo(i)).Select(i => Json.Int(i, "Units") + " " + Json.Str(i, "Name"))));
            });
        }

        #region Split by person
        /// <summary>
        /// ReservationBO.SplitByPerson: the people listed move to a new booking of the same
        /// departure, with their places and the units of their options (of those the booking
        /// holds, the promotion line staying); their share of the value, balance and account
        /// postings moves with them. The new booking is in the name of the first of them who is a
        /// person, on the same itinerary.
        /// Answers the new booking's number.
        /// </summary>
        private static object SplitByPerson(Request r)
        {
            var model = r.BodyObject;
            int fromId = Json.Int(model, "Fk_TourBooking");
            var booking = Booking(r.Store, fromId);
            var ids = (Json.Get(model, "Fk_TourBookPersons") as JArray ?? new JArray()).Select(p => p.Value<int>()).ToList();
            var people = r.Store["bookPersons"].Where(p => ids.Contains(Json.Int(p, "TourBookPersonID")));
            if (people.Count < ids.Distinct().Count() || people.Any(p => Json.Int(p, "TourBookID") != fromId))
                throw new ApiError(400, $"Not everyone chosen is on booking {fromId}.");
            int places = Json.Int(booking, "Places");
            int moved = people.Sum(p => Json.Int(p, "Places"));
            if (moved <= 0) throw new ApiError(400, "Choose at least one person with a place to split off.");
            if (moved >= places) throw new ApiError(400, $"At least one place must stay on booking {fromId}.");

            decimal value = Json.Dec(booking, "AmountInc");
            decimal movedValue;
            var items = Items(booking);
            JArray newItems = null;
            if (items == null)
            {
                movedValue = Math.Round(value * moved / places, 2);
            }
            else
            {
                // The units of the people's own options first, then any places left from the rest.
                var units = items.ToDictionary(i => i, i => 0);
                int left = moved;
                foreach (var item in items.Where(i => !IsPromo(i)))
                {
                    int ppu = Math.Max(1, Json.Int(item, "PlacesPerUnit"));
                    int own = people.Where(p => Json.Same(p, "OptionCode", Json.Str(item, "Code"))).Sum(p => Json.Int(p, "Places"));
                    units[item] = Math.Min(Json.Int(item, "Units"), Math.Min(own, left) / ppu);
                    left -= units[item] * ppu;
                }
                foreach (var item in items.Where(i => !IsPromo(i)))
                {
                    int ppu = Math.Max(1, Json.Int(item, "PlacesPerUnit"));
                    int more = Math.Min(Json.Int(item, "Units") - units[item], left / ppu);
                    units[item] += more;
                    left -= more * ppu;
                }
                newItems = new JArray();
                foreach (var item in items.Where(i => units[i] > 0))
                {
                    var copy = (JObject)item.DeepClone();
                    Json.Set(copy, "Units", units[item]);
                    Json.Set(copy, "Fk_TourBookDetail", 0);
                    newItems.Add(copy);
                    Json.Set(item, "Units", Json.Int(item, "Units") - units[item]);
                }
                movedValue = items.Sum(i => units[i] * Json.Dec(i, "UnitPriceInc"));
                Json.Set(booking, "Items", new JArray(items));
            }
            decimal movedBalance = value == 0 ? 0m : Math.Round(Json.Dec(booking, "BalanceInc") * movedValue / value, 2);

            var split = (JObject)booking.DeepClone();
            Json.Set(split, "Pk_TourBooking", 0);
            if (Json.Get(split, "NxID") != null) Json.Set(split, "NxID", "TB:" + Guid.NewGuid().ToString("N").Substring(0, 8));
            if (newItems != null) Json.Set(split, "Items", newItems);
            Json.Set(split, "Places", moved);
            Json.Set(split, "AmountInc", movedValue);
            Json.Set(split, "BalanceInc", movedBalance);
            var first = people.OrderBy(p => ids.IndexOf(Json.Int(p, "TourBookPersonID"))).FirstOrDefault(p => Json.Int(p, "Fk_Person") > 0);
            var person = first == null ? null : r.Store["persons"].Find("Fk_Person", Json.Int(first, "Fk_Person"));
            if (person != null)
            {
                Json.Set(split, "Fk_Person", Json.Int(person, "Fk_Person"));
                Json.Set(split, "FirstName", Json.Str(person, "FirstName"));
                Json.Set(split, "LastName", Json.Str(person, "LastName"));
                Json.Set(split, "Email", Json.Str(person, "Email"));
                Json.Set(split, "Phone", Json.Str(person, "PhoneMobile"));
                Json.Set(split, "BookingName", $"{Json.Str(person, "LastName")}, {Json.Str(person, "FirstName")}".Trim(',', ' '));
                Json.Set(split, "BookName", Json.Str(split, "BookingName"));
            }
            int newId = Json.Int(r.Store["tourBookings"].Add(split, "Pk_TourBooking"), "Pk_TourBooking");
            Json.Set(split, "Pk_TourBooking", newId);
            r.Store["tourBookings"].Update(p => Json.Int(p, "Pk_TourBooking") == newId, p =>
            {
                Json.Set(p, "Fk_TourBooking", newId);
                if (Json.Get(p, "TourBookID") != null) Json.Set(p, "TourBookID", newId);
            });
            r.Store["tourBookings"].Update(p => Json.Int(p, "Pk_TourBooking") == fromId, p =>
            {
                if (items != null) Json.Set(p, "Items", Json.Get(booking, "Items"));
                Json.Set(p, "Places", places - moved);
                Json.Set(p, "AmountInc", value - movedValue);
                Json.Set(p, "BalanceInc", Json.Dec(p, "BalanceInc") - movedBalance);
            });
            r.Store["bookPersons"].Update(p => ids.Contains(Json.Int(p, "TourBookPersonID")), p => Json.Set(p, "TourBookID", newId));
            // Their manifest lines (pre-flight check-in's, by BookPersonRef "TBP.<id>") go with them.
            r.Store["aviationBookGuides"].Update(g => ids.Any(id => Json.Same(g, "BookPersonRef", "TBP." + id)), g => Json.Set(g, "Fk_TourBooking", newId));
            // Each account posting's share of the value moves too, in order, so the new booking's header line stays first.
            foreach (var posting in r.Store["tourBookAccounts"].Where(p => Json.Int(p, "Fk_TourBooking") == fromId).OrderBy(p => Json.Int(p, "pk_TourBookAccount")))
            {
                decimal share = value == 0 ? 0m : Math.Round(Json.Dec(posting, "Amount") * movedValue / value, 2);
                r.Store["tourBookAccounts"].Update(p => Json.Int(p, "pk_TourBookAccount") == Json.Int(posting, "pk_TourBookAccount"), p => Json.Set(p, "Amount", Json.Dec(p, "Amount") - share));
                Json.Set(posting, "pk_TourBookAccount", 0);
                Json.Set(posting, "Fk_TourBooking", newId);
                Json.Set(posting, "Amount", share);
                r.Store["tourBookAccounts"].Add(posting, "pk_TourBookAccount");
            }

            // The new booking goes on the itinerary of the one it came from.
            var line = r.Store["itineraryComponents"].Find("Fk_TourBooking", fromId);
            if (line != null)
            {
                Json.Set(line, "Fk_ItineraryComponent", 0);
                Json.Set(line, "Fk_TourBooking", newId);
                Json.Set(line, "NxID", Json.Str(split, "NxID"));
                if (person != null)
                {
                    Json.Set(line, "PersonName", Json.Str(split, "BookingName"));
                    Json.Set(line, "Fk_Person", Json.Int(person, "Fk_Person"));
                }
                r.Store["itineraryComponents"].Add(line, "Fk_ItineraryComponent");
            }
            UpdateLine(r.Store, Booking(r.Store, fromId));
            UpdateLine(r.Store, Booking(r.Store, newId));
            return newId;
        }
        #endregion

        #region Promotions
        /// <summary>
        /// A promotion's discount on a value: the rate as a percentage of it (rounded to the decimals
        /// given), per place, per booking or per unit, at most MaximumDiscount and the value.
        /// </summary>
        internal static decimal PromotionDiscount(JObject promotion, decimal value, int places, int units, int decimals)
        {
            decimal rate = Json.Dec(promotion, "Rate");
            int type = Json.Int(promotion, "PromoTypeE");
            decimal discount = type == PerPerson ? rate * places : type == PerBooking ? rate : type == PerItem ? rate * units : Math.Round(value * rate / 100m, decimals);
            if (Json.Dec(promotion, "MaximumDiscount") > 0) discount = Math.Min(discount, Json.Dec(promotion, "MaximumDiscount"));
            return Math.Min(discount, value);
        }

        /// <summary>
        /// Gives the booking the promotion's discount as its PROMO line (replacing one it had) and
        /// takes it off its value and balance. The discount is the rate as a percentage of the
        /// booking's value (before any promotion), per place, per booking or per unit, at most
        /// MaximumDiscount and the value; a booking of fewer places than MinimumPlaces is refused.
        /// </summary>
        private static object ApplyPromotion(Request r)
        {
            int id = r.QInt("fk_tourBooking");
            var booking = Booking(r.Store, id);
            var promotion = r.Store["promotions"].Find("Fk_Promotion", r.QInt("fk_Promotion"));
            if (promotion == null || !Json.Bool(promotion, "Active")) throw new ApiError(400, $"Promotion {r.Q("fk_Promotion")} is not an active promotion.");
            int places = Json.Int(booking, "Places");
            if (places < Json.Int(promotion, "MinimumPlaces")) throw new ApiError(400, $"{Json.Str(promotion, "Name")} needs a booking of at least {Json.Int(promotion, "MinimumPlaces")} places.");

            var items = Items(booking);
            var old = items?.FirstOrDefault(IsPromo);
            decimal oldDiscount = old == null ? 0m : Json.Int(old, "Units") * Json.Dec(old, "UnitPriceInc");
            decimal value = Json.Dec(booking, "AmountInc") - oldDiscount;
            int units = items == null ? places : items.Where(i => !IsPromo(i)).Sum(i => Json.Int(i, "Units"));
            decimal discount = PromotionDiscount(promotion, value, places, units, 2);

            if (items != null)
            {
                items.Remove(old);
                items.Add(new JObject
                {
                    ["Code"] = PromoCode, ["Name"] = Json.Str(promotion, "Name"), ["OptionCode"] = PromoCode, ["OptionName"] = Json.Str(promotion, "Name"), ["Description"] = Json.Str(promotion, "Code") ?? Json.Str(promotion, "PromoCode"),
                    ["Units"] = 1, ["PlacesPerUnit"] = 0, ["UnitPriceInc"] = -discount, ["ListOrder"] = items.Count,
                });
            }
            r.Store["tourBookings"].Update(p => Json.Int(p, "Pk_TourBooking") == id, p =>
            {
                if (items != null) Json.Set(p, "Items", new JArray(items));
                Json.Set(p, "Fk_Promotion", Json.Int(promotion, "Fk_Promotion"));
                Json.Set(p, "AmountInc", value - discount);
                Json.Set(p, "BalanceInc", Json.Dec(p, "BalanceInc") - oldDiscount - discount);
            });
            UpdateLine(r.Store, Booking(r.Store, id));
            return $"{Json.Str(promotion, "Name")} applied to booking {id}: {discount:0.00} off.";
        }
        #endregion

        #region Postings
        /// <summary>
        /// An AppBaseDTO route on the booking ID: the DTO back, its Error set on a refusal.
        /// </summary>
        private static object PostingsDto(Request r, Func<Store, int, string> work)
        {
            var dto = r.BodyObject;
            try
            {
                work(r.Store, Json.Int(dto, "ID"));
                Json.Set(dto, "Error", null);
            }
            catch (ApiError ex)
            {
                Json.Set(dto, "Error", ex.Message);
            }
            return dto;
        }

        /// <summary>
        /// Removes the booking's last postings (from the header line of its last Post to invoice on)
        /// that no invoice holds, as if they were never made, giving its balance back what their
        /// debtor lines took off it. Postings on an invoice stay: those can only be reversed.
        /// </summary>
        private static string ClearPostings(Store store, int fk_TourBooking)
        {
            Booking(store, fk_TourBooking);
            var all = store["tourBookAccounts"].Where(p => Json.Int(p, "Fk_TourBooking") == fk_TourBooking);
            int last = all.Where(p => Json.Int(p, "DetailTypeE") == HeaderType).Select(p => Json.Int(p, "pk_TourBookAccount")).DefaultIfEmpty(0).Max();
            var postings = all.Where(p => Json.Int(p, "pk_TourBookAccount") >= last && Json.Int(p, "InvoiceNumber") == 0).ToList();
            var invoice = store["invoices"].First(p => (Json.Get(p, "Fk_TourBookIDs") as JArray ?? new JArray()).Any(b => b.Value<int>() == fk_TourBooking));
            if (invoice != null && postings.All(p => Json.Int(p, "DetailTypeE") == HeaderType)) throw new ApiError(400, $"Booking {fk_TourBooking} is on invoice {Json.Int(invoice, "Fk_Invoice")}: reverse its postings instead.");
            if (postings.Count == 0) return $"Booking {fk_TourBooking} has no postings to clear.";
            decimal posted = postings.Where(p => Json.Int(p, "DetailTypeE") == DebtorType).Sum(p => Json.Dec(p, "Amount"));
            var ids = postings.Select(p => Json.Int(p, "pk_TourBookAccount")).ToList();
            store["tourBookAccounts"].Remove(p => Json.Int(p, "Fk_TourBooking") == fk_TourBooking && ids.Contains(Json.Int(p, "pk_TourBookAccount")));
            store["tourBookings"].Update(p => Json.Int(p, "Pk_TourBooking") == fk_TourBooking, p => Json.Set(p, "BalanceInc", Json.Dec(p, "BalanceInc") + posted));
            UpdateLine(store, Booking(store, fk_TourBooking));
            return $"{postings.Count} posting(s) of booking {fk_TourBooking} cleared.";
        }

        /// <summary>
        /// Posts against each account and kind of the booking's postings what undoes them (the
        /// postings stay), and gives its balance back what its debtor lines took off it.
        /// </summary>
        private static string ReversePostings(Store store, int fk_TourBooking)
        {
            Booking(store, fk_TourBooking);
            var open = store["tourBookAccounts"].Where(p => Json.Int(p, "Fk_TourBooking") == fk_TourBooking && Json.Int(p, "DetailTypeE") != HeaderType)
                .GroupBy(p => new { Account = Json.Str(p, "AccountCode"), Type = Json.Int(p, "DetailTypeE") })
                .Select(g => new { g.Key.Account, g.Key.Type, Amount = g.Sum(p => Json.Dec(p, "Amount")) }).Where(p => p.Amount != 0).ToList();
            if (open.Count == 0) throw new ApiError(400, $"Booking {fk_TourBooking} has no postings to reverse.");
            foreach (var posting in open)
            {
                store["tourBookAccounts"].Add(new JObject
                {
                    ["Fk_TourBooking"] = fk_TourBooking, ["AccountCode"] = posting.Account, ["DetailTypeE"] = posting.Type,
                    ["Description"] = $"Reversal of booking {fk_TourBooking}", ["Amount"] = -posting.Amount,
                }, "pk_TourBookAccount");
            }
            store["tourBookings"].Update(p => Json.Int(p, "Pk_TourBooking") == fk_TourBooking, p => Json.Set(p, "BalanceInc", Json.Dec(p, "BalanceInc") + open.Where(o => o.Type == DebtorType).Sum(o => o.Amount)));
            UpdateLine(store, Booking(store, fk_TourBooking));
            return $"{open.Count} posting(s) of booking {fk_TourBooking} reversed.";
        }
        #endregion
    }
}
