// Stand-in for the client's server (NxServer): the legacy booking save that the VB bridge's
// engine (NxEngine, macro nxsavebooking) sends as the DTO route Application_SaveLegacyBooking: a
// LegacyBookingDTO of a tour header, its booking and the booking's detail, service and note rows.
// Collections: tourHeaders {TourHeaderID, ...the header}; tourBookings, the bookings the
// departures and debtors routes read (Pk_TourBooking = TourBookID, with the booking's own fields
// and ProductDateTime, AccountCode, Voucher, BookingName, Places, ... read off it and its header);
// tourBookDetails, tourBookServices and tourBookNotes {their own IDs, TourBookID, ...}. New ones get
// the next keys, which the reply carries back.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using NxServer.Server;

namespace NxServer.Routes
{
    public class VbRoutes : IRouteFile
    {
        public void Register(RouteTable routes)
        {
            routes.Rpc(SaveLegacyBooking, "Application_SaveLegacyBooking");
        }

        private static object SaveLegacyBooking(Request r)
        {
            var dto = r.BodyObject;
            var header = Json.Get(dto, "TourHeader") as JObject ?? new JObject();
            var booking = Json.Get(dto, "TourBooking") as JObject ?? new JObject();

            header = r.Store["tourHeaders"].Save(header, "TourHeaderID");
            if (Json.Int(header, "TourNum") == 0)
            {
                Json.Set(header, "TourNum", Json.Long(header, "TourHeaderID"));
                r.Store["tourHeaders"].Save(header, "TourHeaderID");
            }
            long headerId = Json.Long(header, "TourHeaderID");
            Json.Set(booking, "TourHeaderID", headerId);
            if (Json.Int(booking, "BookNum") == 0)
            {
                Json.Set(booking, "BookNum", r.Store["tourBookings"].Where(p => Json.Long(p, "TourHeaderID") == headerId).Count() + 1);
            }

            // The booking as the other routes know it: a stored one keeps its other fields.
            long bookId = Json.Long(booking, "TourBookID");
            var stored = (bookId == 0 ? null : r.Store["tourBookings"].Find("Pk_TourBooking", bookId)) ?? new JObject();
            stored.Merge(booking);
            var product = r.Store["Product"].Find("ProdCode", Json.Str(booking, "ProdCode"));
            Json.Set(stored, "Pk_TourBooking", bookId);
            Json.Set(stored, "ProductName", product == null ? Json.Str(stored, "ProductName") : Json.Str(product, "ProdName"));
            Json.Set(stored, "ProductTypeE", product == null ? Json.Int(stored, "ProductTypeE") : Json.Int(product, "ProdTypeE"));
            Json.Set(stored, "ProductDateTime", Json.Str(booking, "StartDateTime"));
            Json.Set(stored, "AccountCode", Json.Str(header, "AccountCodeAgent"));
            Json.Set(stored, "Voucher", Json.Str(header, "Voucher"));
            Json.Set(stored, "CountryOrigin", Json.Str(header, "CountryOrigin"));
            Json.Set(stored, "CustomerType", Json.Str(header, "CustomerType"));
            Json.Set(stored, "ExtraInfo", Json.Str(header, "ExtraInfo"));
            Json.Set(stored, "BookingName", Json.Str(booking, "BookName"));
            Json.Set(stored, "Places", Json.Int(booking, "Pax"));
            Json.Set(stored, "PrivateNote", Json.Str(dto, "PrivateNote"));
            Json.Set(stored, "CustomNote", Json.Str(dto, "CustomNote"));
            stored = r.Store["tourBookings"].Save(stored, "Pk_TourBooking");
            bookId = Json.Long(stored, "Pk_TourBooking");
            Json.Set(booking, "TourBookID", bookId);
            r.Store["tourBookings"].Update(p => Json.Long(p, "Pk_TourBooking") == bookId, p => Json.Set(p, "TourBookID", bookId));

            Json.Set(dto, "TourHeader", header);
            Json.Set(dto, "TourBooking", booking);
            Json.Set(dto, "TourBookDetails", SaveRows(r, dto, "TourBookDetails", "tourBookDetails", "BookDetailID", bookId));
            Json.Set(dto, "TourBookServices", SaveRows(r, dto, "TourBookServices", "tourBookServices", "BookServiceID", bookId));
            Json.Set(dto, "TourBookNotes", SaveRows(r, dto, "TourBookNotes", "tourBookNotes", "BookNoteID", bookId));
            Json.Set(dto, "Error", null);
            return dto;
        }

        /// <summary>The rows of the list, each kept under the booking; gives them with their keys.</summary>
        private static JArray SaveRows(Request r, JObject dto, string list, string collection, string idField, long bookId)
        {
            var saved = new List<JObject>();
            foreach (var row in (Json.Get(dto, list) as JArray ?? new JArray()).OfType<JObject>())
            {
                Json.Set(row, "TourBookID", bookId);
                saved.Add(r.Store[collection].Save(row, idField));
            }
            return new JArray(saved);
        }
    }
}
