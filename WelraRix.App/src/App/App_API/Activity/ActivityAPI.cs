using static WelraRix.Server.Database.BusinessObjects.ActivityBO;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using WelraRix.Base.Extensions;

namespace WelraRix.App.App_API.Activity
{
    /// <summary>
    /// Client wrapper for product availability and departure metadata. It reads through the shared
    /// session HTTP client with short caches.
    /// </summary>
    public class ActivityAPI
    {

        /// <summary>
        /// Gets list of dates with departures that are in stock
        /// </summary>
        /// <param name="prodCode">Product</param>
        /// <param name="startDate">Start of range to search</param>
        /// <param name="endDate">End of range to search</param>
        /// <param name="excludeBookings">Exclude departures with these bookings</param>
        /// <returns>List of departures, including dates and capacity left</returns>
        public async Task<List<Departure>> Get_AvailabilityProduct(string prodCode, DateTime startDate, DateTime endDate, List<int> excludeBookings = null)
        {
            // The product code is not URL-encoded, so it must not contain characters such as & or
            // #, which would break the query.
            string requestPath = $"app/activity/availability/product?prodCode={prodCode}&startDate={startDate._ToIsoFormat()}&endDate={endDate._ToIsoFormat()}";
            // With a null list the parameter is left out entirely. An empty list still sends the
            // parameter with an empty value.
            if (excludeBookings != null) requestPath += "&excludeBookings=" + excludeBookings._JoinCSV();

            // The two-second cache keeps capacity close to live while still merging rapid repeat
            // requests.
            HttpResponseMessage result = await Session.App_Session.HttpClientDbApi.GetAsync(requestPath,2); // 2 second cache
            var objRetVal = await result.Content.ReadAsAsync<List<Departure>>();
            return objRetVal;
        }

        /// <summary>
        /// Gets availabilty metadata for a departure, including specials
        /// </summary>
        /// <param name="departureKey">DepartureKey</param>
        /// <param name="accountCode">Current account</param>
        /// <returns>Availability Metadata</returns>
        public async Task<DepartureMeta> Get_DepartureMeta(string departureKey, string accountCode)
        {
            // The departure key and account code are put into the query as they are, without
            // encoding. Each pair is cached separately, so specials for one account are never
            // served to another.
            string requestPath = $"app/activity/departure/meta?departureKey={departureKey}&accountCode={accountCode}";

            HttpResponseMessage result = await Session.App_Session.HttpClientDbApi.GetAsync(requestPath,(int)CacheTime.DEFAULT); // 30 second cache
            var objRetVal = await result.Content.ReadAsAsync<DepartureMeta>();
            return objRetVal;
        }

    }
}
