/*
 * Sends a list of Data items for one record to the server's patch endpoints and returns the list
 * the server sends back. Each of the three methods builds a query with the record id and ApiVer,
 * PUTs the list as JSON, awaits CheckHttpResponse before touching the reply, and reads the reply
 * with ReadAsAsync. Unlike the package-setup calls, nothing here is cached, timed or logged.
 */
using Newtonsoft.Json;
using static WelraRix.Server.Database.BusinessObjects.PatchBO;
using System;
using System.Net.Http;
using System.Collections.Generic;
using System.Web;

namespace WelraRix.InternalAPI
{
    using Data = WelraRix.Server.Database.BusinessObjects.PatchBO.Data;
    public class PatchAPI : _ApiBASE
    {

        const string _ApiRoot = "api/app/Patch";
        /// <summary>
        /// Holds the client given to the constructor; all three methods send through it, with paths
        /// relative to its BaseAddress.
        /// </summary>
        HttpClient _httpClient;

        public PatchAPI(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        public async System.Threading.Tasks.Task<List<Data>> Put_Itinerary(int id, List<Data> changes)
        {
            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("id", id.ToString());
            query.Add("ApiVer", ApiVersion);

            var path = $"api/app/Patch/Itinerary?{query.ToString()}";
            HttpResponseMessage response = await _httpClient.PutAsJsonAsync(path, changes);
            // The reply body is read only after this check returns, so how a failed status is
            // handled is left entirely to CheckHttpResponse.
            await CheckHttpResponse(response);
            return await response.Content.ReadAsAsync<List<Data>>();
        }

        public async System.Threading.Tasks.Task<List<Data>> Put_TourBookPerson(int id, List<Data> changes)
        {
            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("id", id.ToString());
            query.Add("ApiVer", ApiVersion);

            var path = $"api/app/Patch/TourBookPerson?{query.ToString()}";
            HttpResponseMessage response = await _httpClient.PutAsJsonAsync(path, changes);
            await CheckHttpResponse(response);
            return await response.Content.ReadAsAsync<List<Data>>();
        }

        public async System.Threading.Tasks.Task<List<Data>> Put_Person(int id, List<Data> changes)
        {
            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("id", id.ToString());
            query.Add("ApiVer", ApiVersion);

            var path = $"api/app/Patch/Person?{query.ToString()}";
            HttpResponseMessage response = await _httpClient.PutAsJsonAsync(path, changes);
            await CheckHttpResponse(response);
            return await response.Content.ReadAsAsync<List<Data>>();
        }

    }
}
