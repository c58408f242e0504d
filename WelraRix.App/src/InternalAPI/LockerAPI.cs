/*
 * Calls the server's locker endpoints through a shared HTTP client: it lists locker groups, takes
 * a locker from a group for a person, and releases a person's locker. Each method builds a
 * URL-encoded query carrying ApiVer, sends the request, passes the response to CheckHttpResponse,
 * then reads the JSON body as its return type. Both PUT methods call ResetCache2 on the client
 * before they build or send their request.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using static WelraRix.Server.Database.BusinessObjects.LockerBO;
using System.Web;
using WelraRix.App.App_API;

namespace WelraRix.InternalAPI
{
    public class LockerAPI : _ApiBASE
    {
        const string _ApiRoot = "api/app/Locker";
        NxHttpClient _httpClient;

        public LockerAPI(NxHttpClient httpClient)
        {
            _httpClient = httpClient;
        }
        public async Task<List<GroupInfo>> Get_LockerGroups()
        {
            // ParseQueryString on an empty string gives an empty collection whose ToString joins
            // the added pairs URL-encoded with '&', so the path becomes
            // "api/app/Locker/LockerGroups?ApiVer=...".
            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/LockerGroups?{query.ToString()}";

            var response = await _httpClient.GetAsync(path);
            // Only a successful response gets past this check; otherwise the body would be read as the group list.
            await CheckHttpResponse(response);
            return await response.Content.ReadAsAsync<List<GroupInfo>>();
        }
        public async Task<PersonLocker> Put_TakeLockerFromGroup(PersonLocker personLocker)
        {
            // The reset runs before the request is sent, so it happens even when the PUT later
            // fails.
            _httpClient.ResetCache2();

            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/TakeLockerFromGroup?{query.ToString()}";

            var response = await _httpClient.PutAsJsonAsync(path, personLocker);
            await CheckHttpResponse(response);
            return await response.Content.ReadAsAsync<PersonLocker>();
        }
        public async Task<string> Put_ReleaseLocker(int fk_Person, bool clearIdentifier)
        {
            _httpClient.ResetCache2();

            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("fk_Person", fk_Person.ToString());
            // bool.ToString gives "True" or "False", so fk_Person 42 with clearIdentifier false
            // yields "fk_Person=42&clearIdentifier=False&ApiVer=...", in the order of the Add
            // calls.
            query.Add("clearIdentifier", clearIdentifier.ToString());
            query.Add("ApiVer", ApiVersion);
            string path = $"{_ApiRoot}/ReleaseLocker?{query.ToString()}";

            // No request body is sent; every argument travels in the query string.
            var response = await _httpClient.PutAsync(path, null);
            await CheckHttpResponse(response);
            return await response.Content.ReadAsAsync<string>();
        }
    }
}
