/*
 * Wraps GET calls to the app's General API: one asks the server to recalculate product
 * availability for a date, and the others fetch a booking's history or a person. The two lookups
 * build a query string, add ApiVersion, send it through the client given to the constructor and
 * read the body back as the typed result. The recalculation instead goes through the session-wide
 * App_Session.HttpClientDbApi.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net.Http;
using System.Threading.Tasks;
using WelraRix.App.App_API;
using WelraRix.App.Session;
using WelraRix.Base.Extensions;
using WelraRix.DTO;
using WelraRix.DTO.Application;
using static WelraRix.Server.Database.BusinessObjects.GeneralBO;
using static WelraRix.Server.Database.BusinessObjects.PersonBO;

namespace WelraRix.InternalAPI
{
    public class GeneralAPI : _ApiBASE
    {
        private const string _ApiRoot = "api/app/General";
        /// <summary>
        /// Used only by the two lookups.
        /// </summary>
        private NxHttpClient _httpClient;

        public GeneralAPI(NxHttpClient httpClient)
        {
            this._httpClient = httpClient;
        }

        public async Task Get_RecalculateProductAvail(DateTime date)
        {
            string requestURI = $"app/General/RecalculateProductAvail?date={date._ToIsoFormatDateOnly()}";

            var response = await App_Session.HttpClientDbApi.GetAsync(requestURI);
            string jsonResponse = await response.Content.ReadAsAsync<string>();
        }

        public async Task<List<BookingHistory>> Get_BookHistory(int bookID)
        {

            // An empty parse yields a collection whose ToString writes URL-encoded pairs, so
            // bookID 42 becomes "bookID=42&ApiVer=…".
            NameValueCollection qscoll = HttpUtility.ParseQueryString(string.Empty);
            qscoll.Add("bookID", bookID.ToString());
            qscoll.Add("ApiVer", ApiVersion);

            var requestURI = $"{_ApiRoot}/booking/history?" + qscoll.ToString();

            var response = await _httpClient.GetAsync(requestURI);
            var jsonResponse = await response.Content.ReadAsAsync<List<BookingHistory>>();

            return jsonResponse;
        }

        public async Task<Person> Get_Person(int fk_Person)
        {

            NameValueCollection qscoll = HttpUtility.ParseQueryString(string.Empty);
            qscoll.Add("fk_Person", fk_Person.ToString());
            qscoll.Add("ApiVer", ApiVersion);

            // Same query-building pattern as the booking history lookup, keyed by fk_Person.
            var requestURI = $"{_ApiRoot}/Person?" + qscoll.ToString();

            var response = await _httpClient.GetAsync(requestURI);
            var jsonResponse = await response.Content.ReadAsAsync<Person>();

            return jsonResponse;
        }

    }
}
