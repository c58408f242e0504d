using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using WelraRix.Base.Extensions;
using WelraRix.Server;
using static WelraRix.Server.Database.BusinessObjects.CheckinBO;

namespace WelraRix.App.App_API.Checkin
{
    using Person = WelraRix.Server.Database.BusinessObjects.CheckinBO.Person;
    
    /// <summary>
    /// Client wrapper for the check-in endpoints. Each call goes through the shared session HTTP
    /// client, whose second GetAsync argument is the cache lifetime in seconds.
    /// </summary>
    public class CheckinAPI : _Api_BASE
    {
        const string _ApiRoot = "app/Checkin";


        public async Task Post_ResetCheckin(int bookID)
        {
            // The cache is cleared before the post, so no read made after the reset can be
            // answered from a response cached before it.
            Session.App_Session.HttpClientDbApi.ResetCache2();
            string requestPath = $"app/Checkin/method/ResetCheckin?bookID={bookID}";
            HttpResponseMessage result =  await Session.App_Session.HttpClientDbApi.PostAsync(requestPath,null);
            // This throws or reports through the base class when the reset fails. No body is read,
            // because the post sends none and returns nothing to the caller.
            await CheckHttpResponse(result);
        }


        /// <summary>
        /// Manifest locations are lookup data, so they are cached for 600 seconds. A change on the
        /// server can take up to ten minutes to appear.
        /// </summary>
        public async Task<List<ManifestLocation>> Get_ManifestLocations()
        {
            string requestPath = $"app/Checkin/ManifestLocations";
            HttpResponseMessage result = await Session.App_Session.HttpClientDbApi.GetAsync(requestPath, 600);
            var objRetVal = await result.Content.ReadAsAsync<List<ManifestLocation>>();
            return objRetVal;
        }


        /// <summary>
        /// Gets a list of bookings
        /// </summary>
        /// <param name="date">The departure date </param>
        /// <param name="selection">selection</param>
        /// <param name="prodContactID">product contact</param>
        /// <param name="nameLike">where name like</param>
        /// <returns>the list of bookings</returns>
        public async Task<List<Booking>> Get_Bookings(DateTime date, int selection, int prodContactID, string nameLike)
        {
            // Only the name filter is URL-encoded, because it is free text. The date is sent
            // without a time part, so any time of day on the same date gives the same request and
            // the same cache entry.
            string requestPath = $"app/Checkin/bookings?date={date._ToIsoFormatDateOnly()}&selection={selection}&prodContactID={prodContactID}&nameLike={HttpUtility.UrlEncode(nameLike)}";
            // The one-second cache only merges requests repeated almost at once, so the list stays
            // close to live during check-in.
            HttpResponseMessage result = await Session.App_Session.HttpClientDbApi.GetAsync(requestPath, 1);
            var objRetVal = await result.Content.ReadAsAsync<List<Booking>>();
            return objRetVal;
        }

        /// <summary>
        /// Get a booking and persons on it
        /// </summary>
        /// <param name="bookID">the booking id</param>
        /// <param name="updateFromPersonData">should the booking be updated from person data?</param>
        /// <returns>the booking</returns>
        public async Task<Booking> Get_Booking(int bookID, bool updateFromPersonData)
        {
            // The flag goes into the query string as "True" or "False", and each value is cached
            // under its own request path.
            string requestPath = $"app/Checkin/booking?bookID={bookID}&updateFromPersonData={updateFromPersonData}";
            HttpResponseMessage result = await Session.App_Session.HttpClientDbApi.GetAsync(requestPath, 1);
            var objRetVal = await result.Content.ReadAsAsync<Booking>();
            return objRetVal;
        }

        /// <summary>
        /// Update a booking (modified by the checkin process perhaps)
        /// </summary>
        /// <param name="booking">the booking to update</param>
        /// <returns></returns>
        public async Task<Booking> Put_TourBookPerson(Booking booking)
        {
            // The cache is cleared before the update, so the next reads of bookings and persons
            // cannot return data from before this change.
            Session.App_Session.HttpClientDbApi.ResetCache2();
            string requestPath = $"app/Checkin/booking/BookPerson";
            HttpResponseMessage result = await Session.App_Session.HttpClientDbApi.PutAsJsonAsync(requestPath, booking);
            // The response is checked before its body is read, so a failed update is not read as a
            // booking.
            await CheckHttpResponse(result);
            var objRetVal = await result.Content.ReadAsAsync<Booking>();
            return objRetVal;
        }


        /// <summary>
        /// Gets a person
        /// </summary>
        /// <param name="fk_Person">the person id</param>
        /// <returns>the person</returns>
        public async Task<Person> Get_Person(int fk_Person)
        {
            string requestPath = $"{_ApiRoot}{"/person?fk_Person={0}".FormatEx(fk_Person)}";
            // A cache time of zero asks for a fresh read of the person on every call.
            HttpResponseMessage result = await Session.App_Session.HttpClientDbApi.GetAsync(requestPath, 0);
            var objRetVal = await result.Content.ReadAsAsync<Person>();
            return objRetVal;
        }

        /// <summary>
        /// Gets persons by their ids
        /// </summary>
        /// <param name="personIDs">list of persons</param>
        /// <returns>the persons</returns>
        public async Task<List<Person>> Get_Persons(List<int> personIDs)
        {
            // An empty list returns at once without a request, which avoids sending an empty
            // personIDs value.
            if (personIDs.Count == 0) return new List<Person>();

            // The ids go as one comma-separated value, so a long list makes a long URL. The same
            // ids in a different order give a different cache entry.
            string requestPath = $"{_ApiRoot}{"/persons?personIDs={0}".FormatEx(personIDs._JoinCSV())}";
            HttpResponseMessage result = await Session.App_Session.HttpClientDbApi.GetAsync(requestPath, (int)CacheTime.ACTION);
            var objRetVal = await result.Content.ReadAsAsync<List<Person>>();
            return objRetVal;
        }

        /// <summary>
        /// Get checkin people for a booking
        /// </summary>
        /// <param name="fk_TourBooking">booking id</param>
        /// <returns>List of people</returns>
        public async Task<List<Person>> Get_BookingCheckinPeople(int fk_TourBooking)
        {
            // No caching, so the people shown for check-in reflect the latest state of the
            // booking.
            string requestPath = $"{_ApiRoot}{"/BookingCheckinPeople?fk_TourBooking={0}".FormatEx(fk_TourBooking)}";
            HttpResponseMessage result = await Session.App_Session.HttpClientDbApi.GetAsync(requestPath, 0);
            var objRetVal = await result.Content.ReadAsAsync<List<Person>>();
            return objRetVal;
        }

        /// <summary>
        /// Gets enumerations and attraction lists for editor drop downs
        /// </summary>
        /// <returns></returns>
        public async Task<Enumerations> Get_Enumerations()
        {
            string requestPath = $"app/Checkin/Enumerations";
            HttpResponseMessage result = await Session.App_Session.HttpClientDbApi.GetAsync(requestPath, 600); // Lookup data, cache for 600 secs = 10 mins
            var objRetVal = await result.Content.ReadAsAsync<Enumerations>();
            return objRetVal;
        }

        /// <summary>
        /// Gets the list of operators
        /// </summary>
        /// <returns></returns>
        public async Task<List<WelraRix.Server.Database.BusinessObjects.CheckinBO.ListItem>> Get_Operators()
        {
            string requestPath = $"app/Checkin/Operators";
            // Operators are cached for only 30 seconds, much shorter than the other lookups, so a
            // change shows up quickly.
            HttpResponseMessage result = await Session.App_Session.HttpClientDbApi.GetAsync(requestPath,(int)CacheTime.DEFAULT); // Lookup data, cache for 30 secs
            var objRetVal = await result.Content.ReadAsAsync<List<WelraRix.Server.Database.BusinessObjects.CheckinBO.ListItem>>();
            return objRetVal;
        }

    }
}
