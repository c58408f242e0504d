/*
 * Wraps the server's app/Aviation endpoints as typed async calls for aircraft, staff, flights,
 * flight configs, bookings and reference lists. Every method builds a relative URL, sends it
 * through the shared App_Session.HttpClientDbApi and turns the reply body into business-object
 * types from AviationBO with ReadAsAsync. Reads call GetAsync directly. Each POST, PUT and DELETE
 * first calls ResetCache2 on the same shared client, then passes the response to CheckHttpResponse
 * before reading it. Scalar arguments travel in the query string; whole objects go as JSON bodies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Headers;
using WelraRix.Data;
using System.Data.SqlTypes;
using WelraRix.App.Session;
using WelraRix.Utility;
using WelraRix.Base.Extensions;
using static WelraRix.Server.Database.BusinessObjects.AviationBO;
using WelraRix.App.App_API;

namespace WelraRix.InternalAPI
{
    #region Reservations and operations

    /// <summary>
    /// Declares no fields of its own. Every method relies on App_Session.HttpClientDbApi being
    /// ready before the call, and write calls also rely on CheckHttpResponse inherited from
    /// _Api_BASE.
    /// </summary>
    public class AviationAPI : _Api_BASE
    {
        /// <summary>
        /// Callers hand in the session's client; the requests below go through App_Session.HttpClientDbApi.
        /// </summary>
        public AviationAPI(HttpClient httpClient)
        {
        }

        #region GET


        #region utils 


        /// <summary>
        /// The second GetAsync argument varies by endpoint: 600 for enumerations, aerodromes,
        /// dropzones and manifest locations; 60 for aircraft, settings, one flight, flight lists
        /// and aircraft configs; 1 for bookings; 0 for person lookups. It is left out for staff,
        /// the flight template, per-flight configs, people, summary and status.
        /// </summary>
        public async Task<List<Aircraft>> Get_Aircraft()
        {
            string url = $"app/Aviation/aircraft";
            var listResp = await App_Session.HttpClientDbApi.GetAsync(url, 60);
            var aircafts = await listResp.Content.ReadAsAsync<List<Aircraft>>();
            return aircafts;
        }


        /// <summary>
        /// Reads the same staff resource as Get_StaffWorking, but with no date or location in the
        /// query.
        /// </summary>
        public async Task<List<Staff>> Get_Staff()
        {
            string url = $"app/Aviation/staff";
            var listResp = await App_Session.HttpClientDbApi.GetAsync(url);
            var staff = await listResp.Content.ReadAsAsync<List<Staff>>();
            return staff;
        }

        /// <summary>
        /// Reads a single settings object rather than a list, with the same 60 argument as the
        /// aircraft lookup.
        /// </summary>
        public async Task<Server.Database.Settings.Settings_Aviation> Get_Settings()
        {
            string url = $"app/Aviation/Settings";
            var listResp = await App_Session.HttpClientDbApi.GetAsync(url, 60);
            var settings = await listResp.Content.ReadAsAsync<Server.Database.Settings.Settings_Aviation>();
            return settings;
        }


        /// <summary>
        /// The date is formatted with _ToIsoFormatDateOnly before it goes into the query, as in
        /// every date-taking read in this class. The returned list has the same shape that
        /// Put_StaffWorking sends back.
        /// </summary>
        public async Task<List<Staff>> Get_StaffWorking(DateTime date, int locationID)
        {
            string url = $"app/Aviation/staff/working?date={date._ToIsoFormatDateOnly()}&locationID={locationID}";
            var listResp = await App_Session.HttpClientDbApi.GetAsync(url);
            var staff = await listResp.Content.ReadAsAsync<List<Staff>>();
            return staff;
        }

        /// <summary>
        /// Fetches one Flight by id. Put_Flight and Post_SetFlightStatus_InProgress take this same
        /// Flight type as their JSON body.
        /// </summary>
        public async Task<Flight> Get_Flight(int flightID)
        {
            string url = $"app/Aviation/flight?flightID={flightID}";
            var listResp = await App_Session.HttpClientDbApi.GetAsync(url, 60);
            var flight = await listResp.Content.ReadAsAsync<Flight>();
            return flight;
        }

        /// <summary>
        /// Uses the same manifestLocID and date query pair as Get_Flights, but reads a single
        /// Flight instead of a list.
        /// </summary>
        public async Task<Flight> Get_FlightTemplate(int manifestLocID, DateTime date)
        {
            string url = $"app/Aviation/flight/template?manifestLocID={manifestLocID}&date={date._ToIsoFormatDateOnly()}";
            var listResp = await App_Session.HttpClientDbApi.GetAsync(url);
            var flight = await listResp.Content.ReadAsAsync<Flight>();
            return flight;
        }

        /// <summary>
        /// Enumerations and the aerodrome, dropzone and manifest-location lists share the largest
        /// GetAsync argument, 600.
        /// </summary>
        public async Task<Enumerations> Get_Enumerations()
        {
            string url = $"app/Aviation/Enumerations";
            var listResp = await App_Session.HttpClientDbApi.GetAsync(url, 600);
            var response = await listResp.Content.ReadAsAsync<Enumerations>();
            return response;
        }

        /// <summary>
        /// The flight id goes in the query and null is passed as the content. The caller receives
        /// the Flight that the server returns after the reset.
        /// </summary>
        public async Task<Flight> Post_FlightReset(int flightID)
        {
            App_Session.HttpClientDbApi.ResetCache2();
            string url = $"app/Aviation/flight/reset?flightID={flightID}";
            var response = await App_Session.HttpClientDbApi.PostAsync(url, null);
            await CheckHttpResponse(response);
            var flights = await response.Content.ReadAsAsync<Flight>();
            return flights;
        }

        /// <summary>
        /// newStatus is a plain int copied into the query string, and nothing here checks its
        /// range. Post_SetFlightStatus_InProgress is the variant that sends a whole Flight instead.
        /// </summary>
        public async Task<Flight> Post_SetFlightStatus(int flightID, int newStatus)
        {
            App_Session.HttpClientDbApi.ResetCache2();
            string url = $"app/Aviation/flight/setStatus?flightID={flightID}&newStatus={newStatus}";
            var response = await App_Session.HttpClientDbApi.PostAsync(url, null);
            await CheckHttpResponse(response);
            var flight = await response.Content.ReadAsAsync<Flight>();
            return flight;
        }


        /// <summary>
        /// Unlike Post_SetFlightStatus, this sends the full Flight object as JSON. The route
        /// carries the target status, so the body sets no status number.
        /// </summary>
        public async Task<Flight> Post_SetFlightStatus_InProgress(Flight flight)
        {
            App_Session.HttpClientDbApi.ResetCache2();
            string url = $"app/Aviation/flight/SetStatus/InProgress";
            var response = await App_Session.HttpClientDbApi.PostAsJsonAsync(url, flight);
            await CheckHttpResponse(response);
            var ret = await response.Content.ReadAsAsync<Flight>();
            return ret;
        }

        /// <summary>
        /// Sends the whole MoveFlightConfig as JSON and reads back a list of FlightConfig rather
        /// than a single changed row.
        /// </summary>
        public async Task<List<FlightConfig>> Post_MoveFlightConfig(MoveFlightConfig body)
        {
            App_Session.HttpClientDbApi.ResetCache2();
            string url = $"app/Aviation/flight/config/move";
            var response = await App_Session.HttpClientDbApi.PostAsJsonAsync(url, body);
            await CheckHttpResponse(response);
            var flights = await response.Content.ReadAsAsync<List<FlightConfig>>();
            return flights;
        }

        /// <summary>
        /// Follows the same pattern as Post_MoveFlightConfig on the guide/move route, and also
        /// returns a List&lt;FlightConfig&gt;.
        /// </summary>
        public async Task<List<FlightConfig>> Post_MoveFlightGuide(MoveFlightGuide body)
        {
            App_Session.HttpClientDbApi.ResetCache2();
            string url = $"app/Aviation/flight/guide/move";
            var response = await App_Session.HttpClientDbApi.PostAsJsonAsync(url, body);
            await CheckHttpResponse(response);
            var flights = await response.Content.ReadAsAsync<List<FlightConfig>>();
            return flights;
        }


        /// <summary>
        /// Only the source bookID is sent. The Booking returned is whatever the server produced for
        /// the duplicate.
        /// </summary>
        public async Task<Booking> Post_BookingDuplicate(int bookID)
        {
            App_Session.HttpClientDbApi.ResetCache2();
            string url = $"app/Aviation/booking/duplicate?bookID={bookID}";
            var response = await App_Session.HttpClientDbApi.PostAsync(url, null);
            await CheckHttpResponse(response);
            var booking = await response.Content.ReadAsAsync<Booking>();
            return booking;
        }

        /// <summary>
        /// The only write here that returns nothing. The response still goes through
        /// CheckHttpResponse, but its body is never read.
        /// </summary>
        public async Task Post_ResetCheckin(int bookID)
        {
            App_Session.HttpClientDbApi.ResetCache2();
            string url = $"app/Aviation/method/ResetCheckin?bookID={bookID}";
            var response = await App_Session.HttpClientDbApi.PostAsync(url, null);
            await CheckHttpResponse(response);
        }


        /// <summary>
        /// Returns lightweight FlightListItem rows. Use Get_Flight with an id for the full Flight.
        /// </summary>
        public async Task<List<FlightListItem>> Get_Flights(int manifestLocID, DateTime date)
        {
            string url = $"app/Aviation/flights?manifestLocID={manifestLocID}&date={date._ToIsoFormatDateOnly()}";
            var listResp = await App_Session.HttpClientDbApi.GetAsync(url, 60);
            var flights = await listResp.Content.ReadAsAsync<List<FlightListItem>>();
            return flights;
        }

        /// <summary>
        /// Both this route and Get_FlightConfigs name their query parameter id. This one takes an
        /// aircraft key and returns AircraftConfig, while the other takes a flight key and returns
        /// FlightConfig.
        /// </summary>
        public async Task<List<AircraftConfig>> Get_AircraftConfigs(int fk_Aircraft)
        {
            string url = $"app/Aviation/Aircraft/Config?id={fk_Aircraft}";
            var listResp = await App_Session.HttpClientDbApi.GetAsync(url, 60);
            var acConfigs = await listResp.Content.ReadAsAsync<List<AircraftConfig>>();
            return acConfigs;
        }

        public async Task<List<FlightConfig>> Get_FlightConfigs(int fk_Flight)
        {
            string url = $"app/Aviation/Flight/Config?id={fk_Flight}";
            var listResp = await App_Session.HttpClientDbApi.GetAsync(url);
            var acConfigs = await listResp.Content.ReadAsAsync<List<FlightConfig>>();
            return acConfigs;
        }

        /// <summary>
        /// The people list for a flight is keyed by fk_Flight in the query, not flightID as in the
        /// summary and status calls.
        /// </summary>
        public async Task<List<PersonFlight>> Get_PeopleFlight(int fk_Flight)
        {
            string url = $"app/Aviation/people/flight?fk_Flight={fk_Flight}";
            var listResp = await App_Session.HttpClientDbApi.GetAsync(url);
            var summary = await listResp.Content.ReadAsAsync<List<PersonFlight>>();
            return summary;
        }

        /// <summary>
        /// Returns a FlightSummary for one flight, taking the key as flightID in the query.
        /// </summary>
        public async Task<FlightSummary> Get_FlightSummary(int fk_Flight)
        {
            string url = $"app/Aviation/Flight/summary?flightID={fk_Flight}";
            var listResp = await App_Session.HttpClientDbApi.GetAsync(url);
            var summary = await listResp.Content.ReadAsAsync<FlightSummary>();
            return summary;
        }

        /// <summary>
        /// Returns a FlightStatus for one flight, taking the key as flightID in the query.
        /// </summary>
        public async Task<FlightStatus> Get_FlightStatus(int fk_Flight)
        {
            string url = $"app/Aviation/Flight/status?flightID={fk_Flight}";
            var listResp = await App_Session.HttpClientDbApi.GetAsync(url);
            var summary = await listResp.Content.ReadAsAsync<FlightStatus>();
            return summary;
        }

        public async Task<List<Aerodrome>> Get_Aerodromes()
        {
            string url = $"app/Aviation/aerodromes";
            var listResp = await App_Session.HttpClientDbApi.GetAsync(url, 600);
            var response = await listResp.Content.ReadAsAsync<List<Aerodrome>>();
            return response;
        }

        /// <summary>
        /// Reads the dropzones route but deserialises into the same Aerodrome type as
        /// Get_Aerodromes.
        /// </summary>
        public async Task<List<Aerodrome>> Get_Dropzones()
        {
            string url = $"app/Aviation/dropzones";
            var listResp = await App_Session.HttpClientDbApi.GetAsync(url, 600);
            var response = await listResp.Content.ReadAsAsync<List<Aerodrome>>();
            return response;
        }


        /// <summary>
        /// Returns the manifest locations with the same 600 argument as the other reference lists.
        /// </summary>
        public async Task<List<ManifestLocation>> Get_ManifestLocations()
        {
            string url = $"app/Aviation/ManifestLocations";
            var listResp = await App_Session.HttpClientDbApi.GetAsync(url, 600);
            var response = await listResp.Content.ReadAsAsync<List<ManifestLocation>>();
            return response;
        }

        /// <summary>
        /// Filters by date and prodContactID together. The results come back grouped as
        /// PassengerGroup entries rather than single people.
        /// </summary>
        public async Task<List<PassengerGroup>> Get_People_UnAssigned(DateTime date, int prodContactID)
        {
            string url = $"app/Aviation/people/unAssigned?date={date._ToIsoFormatDateOnly()}&prodContactID={prodContactID}";
            var listResp = await App_Session.HttpClientDbApi.GetAsync(url);
            var response = await listResp.Content.ReadAsAsync<List<PassengerGroup>>();
            return response;
        }


        /// <summary>
        /// selection is passed through to the query as an int, with no mapping or check in this
        /// class.
        /// </summary>
        public async Task<List<Booking>> Get_Bookings(DateTime date, int selection, int prodContactID)
        {
            string url = $"app/Aviation/bookings?date={date._ToIsoFormatDateOnly()}&selection={selection}&prodContactID={prodContactID}";
            var listResp = await App_Session.HttpClientDbApi.GetAsync(url, 1);
            var response = await listResp.Content.ReadAsAsync<List<Booking>>();
            return response;
        }

        /// <summary>
        /// Uses the same GetAsync argument of 1 as Get_Bookings, and returns one Booking by bookID.
        /// </summary>
        public async Task<Booking> Get_Booking(int bookID)
        {
            string url = $"app/Aviation/booking?bookID={bookID}";
            var listResp = await App_Session.HttpClientDbApi.GetAsync(url, 1);
            var response = await listResp.Content.ReadAsAsync<Booking>();
            return response;
        }


        #endregion utils 


        #region PUT


        /// <summary>
        /// Sends the whole Flight as the PUT body and returns the server's copy. Callers should use
        /// the returned object, not the one they passed in.
        /// </summary>
        public async Task<Flight> Put_Flight(Flight flight)
        {
            App_Session.HttpClientDbApi.ResetCache2();
            string url = $"app/Aviation/flight";
            var response = await App_Session.HttpClientDbApi.PutAsJsonAsync(url, flight);
            await CheckHttpResponse(response);
            var flights = await response.Content.ReadAsAsync<Flight>();
            return flights;
        }


        /// <summary>
        /// The whole staff list goes in one PUT body, and the server's resulting list is returned.
        /// </summary>
        public async Task<List<Staff>> Put_StaffWorking(List<Staff> staff)
        {
            App_Session.HttpClientDbApi.ResetCache2();
            string url = $"app/Aviation/staff/working";
            var response = await App_Session.HttpClientDbApi.PutAsJsonAsync(url, staff);
            await CheckHttpResponse(response);
            var resp = await response.Content.ReadAsAsync<List<Staff>>();
            return resp;
        }


        /// <summary>
        /// All three ids go in the query and null is sent as the content. The reply is the flight's
        /// full FlightConfig list.
        /// </summary>
        public async Task<List<FlightConfig>> Put_FlightConfig_Staff(int flightID, int flightConfigID, int staffID)
        {
            App_Session.HttpClientDbApi.ResetCache2();
            string url = $"app/Aviation/flight/config/staff?flightID={flightID}&flightConfigID={flightConfigID}&staffID={staffID}";
            var response = await App_Session.HttpClientDbApi.PutAsync(url, null);
            await CheckHttpResponse(response);
            var resp = await response.Content.ReadAsAsync<List<FlightConfig>>();
            return resp;
        }


        /// <summary>
        /// The body is a PassengerGroup even though the route is flight/config. The result is read
        /// as a List&lt;FlightConfig&gt;.
        /// </summary>
        public async Task<List<FlightConfig>> Put_FlightConfig(PassengerGroup flightConfig)
        {
            App_Session.HttpClientDbApi.ResetCache2();
            string url = $"app/Aviation/flight/config";
            var response = await App_Session.HttpClientDbApi.PutAsJsonAsync(url, flightConfig);
            await CheckHttpResponse(response);
            var resp = await response.Content.ReadAsAsync<List<FlightConfig>>();
            return resp;
        }

        /// <summary>
        /// Sends the whole Booking as JSON and returns the server's Booking. Put_TourBookGuide has
        /// the same shape but a different route.
        /// </summary>
        public async Task<Booking> Put_TourBookPerson(Booking booking)
        {
            App_Session.HttpClientDbApi.ResetCache2();
            string url = $"app/Aviation/booking/BookPerson";
            var response = await App_Session.HttpClientDbApi.PutAsJsonAsync(url, booking);
            await CheckHttpResponse(response);
            var bookingRet = await response.Content.ReadAsAsync<Booking>();
            return bookingRet;
        }


        /// <summary>
        /// Same request and response handling as Put_TourBookPerson, sent to the BookGuide route.
        /// </summary>
        public async Task<Booking> Put_TourBookGuide(Booking booking)
        {
            App_Session.HttpClientDbApi.ResetCache2();
            string url = $"app/Aviation/booking/BookGuide";
            var response = await App_Session.HttpClientDbApi.PutAsJsonAsync(url, booking);
            await CheckHttpResponse(response);
            var bookingRet = await response.Content.ReadAsAsync<Booking>();
            return bookingRet;
        }


        /// <summary>
        /// The request body is a DeliveryStatus, but the reply is read as the affected Booking.
        /// </summary>
        public async Task<Booking> Put_DeliveryStatus(DeliveryStatus deliveryStatus)
        {
            App_Session.HttpClientDbApi.ResetCache2();
            string url = $"app/Aviation/DeliveryStatus";
            var response = await App_Session.HttpClientDbApi.PutAsJsonAsync(url, deliveryStatus);
            await CheckHttpResponse(response);
            var booking = await response.Content.ReadAsAsync<Booking>();
            return booking;
        }

        #endregion PUT


        #region DELETE

        /// <summary>
        /// The flight's remaining FlightConfig list comes back from the DELETE response.
        /// </summary>
        public async Task<List<FlightConfig>> Delete_FlightConfig(int flightID, List<int> flightConfigIDs)
        {
            App_Session.HttpClientDbApi.ResetCache2();
            // The ids are joined with _JoinCSV into one query value. That value is placed in the
            // URL without encoding, unlike the search string below.
            var flightConfigCSV = flightConfigIDs._JoinCSV();
            string url = $"app/Aviation/flight/config?flightID={flightID}&flightConfigCSV={flightConfigCSV}";
            var response = await App_Session.HttpClientDbApi.DeleteAsync(url);
            await CheckHttpResponse(response);
            var confgs = await response.Content.ReadAsAsync<List<FlightConfig>>();
            return confgs;
        }



        #endregion DELETE

        #endregion GET



        // General Lookup


        public async Task<List<Server.Database.BusinessObjects.GeneralBO.PersonSearch>> Get_PersonSearch(string searchString)
        {
            // The search text is URL-encoded because it comes from free input. For example, "a
            // b&c" becomes "a+b%26c"; without encoding, the & would end the parameter early and
            // start a new one.
            string url = $"app/Aviation/person/search?searchString={System.Web.HttpUtility.UrlEncode(searchString)}";
            var listResp = await App_Session.HttpClientDbApi.GetAsync(url, 0);
            var srch = await listResp.Content.ReadAsAsync<List<Server.Database.BusinessObjects.GeneralBO.PersonSearch>>();
            return srch;
        }


        /// <summary>
        /// Looks up one person by fk_Person with the same GetAsync argument, 0, as the search
        /// above.
        /// </summary>
        public async Task<BookingPerson> Get_BookPerson(int fk_Person)
        {
            string url = $"app/Aviation/person?fk_Person={fk_Person}";
            var listResp = await App_Session.HttpClientDbApi.GetAsync(url, 0);
            var person = await listResp.Content.ReadAsAsync<BookingPerson>();
            return person;
        }



    }
}
    #endregion Reservations and operations
