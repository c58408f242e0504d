/*
 * Wraps the server's file endpoints under api/app/File as typed async calls over an injected
 * HttpClient: fetching one file record by name, listing records by prefix, listing required
 * headers and storing a record. Each call builds a query string that always carries ApiVer, logs
 * the request and, on success, deserializes the JSON body with Newtonsoft. A 404 becomes a fixed
 * version-mismatch message, while other failures take their message from the error body and are
 * logged as critical before being thrown as NxApiException. Only Get_Required keeps results in the
 * memory cache, keyed by the full query for five minutes, and Put resets the cache before writing.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Net.Http;
using Newtonsoft.Json;
using System.Net;
using static WelraRix.Server.Database.BusinessObjects.FileBO;

namespace WelraRix.InternalAPI
{
    using Data = WelraRix.Server.Database.BusinessObjects.FileBO.Data;
    /// <summary>
    /// Relies on _ApiBASE2 for the _httpClient field and the logging and cache helpers; the
    /// relative query paths below resolve against the client's BaseAddress.
    /// </summary>
    public class FileAPI : _ApiBASE2
    {
        #region FileAPI (File)

        private const string _ApiRoot = "api/app/File";

        public FileAPI(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        public async Task<Data> Get(string name)
        {
            var startDateTime = DateTime.Now;
            // Zero turns caching off: the || below short-circuits so CacheGet is never consulted,
            // every call reaches the server, and CacheAdd is skipped.
            var cacheDuration = 0; // seconds
            Data data = null;

            // ParseQueryString on an empty string gives an empty collection whose ToString
            // URL-encodes the values. A null name is still sent as an empty value, e.g.
            // name=&ApiVer=..., rather than leaving the key out.
            var parameters = HttpUtility.ParseQueryString(String.Empty);
            parameters.Add("name", name ?? "");
            parameters.Add("ApiVer", _ApiBASE2.ApiVersion);
            string query = "api/app/File/?" + parameters.ToString();

            Log($"API_GET {query}", null, GetType());

            if (cacheDuration == 0 || !CacheGet(query, out data))
            {
                var response = await _httpClient.GetAsync(query);
                // GetAsync buffers the body by default, so tsRequest covers the whole round trip;
                // tsTotal later adds deserializing and cache work.
                var tsRequest = DateTime.Now - startDateTime;
                // The body is read before the status is checked because both the success branch
                // and the error branch need it.
                var json = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    data = JsonConvert.DeserializeObject<Data>(json);

                    Log($"API {json.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + query, null, GetType());

                    if (cacheDuration > 0)
                        CacheAdd(query, cacheDuration, data);

                    var tsTotal = DateTime.Now - startDateTime; // plus processing after response
                    LogApi(response, query, tsRequest, tsTotal, query.Length, json.Length);
                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    // A 404 means the route itself was not found, so the body is ignored and the
                    // message points to a client and server version mismatch.
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                else // error
                {
                    // Expects the error body to be JSON shaped like JsonErrorMsg. If the body is
                    // empty or not JSON, the message names the status instead.
                    var error = JsonErrorMsg.Read(json, response);
                    // The full URL and numeric status go only to the critical log; the thrown
                    // exception carries just error.Message.
                    var errorText = $"Request to '{_httpClient.BaseAddress}{query}' returned error code {(int)response.StatusCode}: {error.Message}";

                    LogCritical("API_ERROR: " + query, errorText, GetType());
                    throw new NxApiException(error.Message);
                }
            }
            // Failures throw rather than return, so null comes back only when the body itself
            // deserializes to null, e.g. the literal null.
            return data;
        }

        public async Task<int> Put(Data data)
        {
            // Runs before the request is sent, so the cache is cleared even when the PUT later
            // throws.
            CacheReset();
            var startDateTime = DateTime.Now;
            var output = 0;

            var parameters = HttpUtility.ParseQueryString(String.Empty);
            parameters.Add("ApiVer", _ApiBASE2.ApiVersion);
            string query = "api/app/File/?" + parameters.ToString();

            Log($"API_PUT {query}", null, GetType());
            // The record travels in the body and only ApiVer is in the query, so every PUT uses
            // the same query and log line.
            var response = await _httpClient.PutAsJsonAsync<Data>(query, data);
            var tsRequest = DateTime.Now - startDateTime;
            var json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // The reply is parsed as a bare JSON integer; a body that is not an integer makes
                // DeserializeObject throw.
                output = JsonConvert.DeserializeObject<int>(json);

                Log($"API {json.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType());
                var tsTotal = DateTime.Now - startDateTime; // plus processing after response
                LogApi(response, query, tsRequest, tsTotal, query.Length, json.Length);
            }
            else if (response.StatusCode == HttpStatusCode.NotFound)
            {
                throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
            }
            else // error
            {
                var error = JsonErrorMsg.Read(json, response);
                var errorText = $"Request to '{_httpClient.BaseAddress}{query}' returned error code {(int)response.StatusCode}: {error.Message}";

                LogCritical("API_ERROR: " + query, errorText, GetType());
                throw new NxApiException(error.Message);
            }
            return output;
        }

        public async Task<List<Data>> Get_FileList(string prefix)
        {
            var startDateTime = DateTime.Now;
            var cacheDuration = 0; // seconds
            List<Data> data = null;

            var parameters = HttpUtility.ParseQueryString(String.Empty);
            // A null prefix is sent as prefix= with an empty value, the same way Get handles a
            // null name.
            parameters.Add("prefix", prefix ?? "");
            parameters.Add("ApiVer", _ApiBASE2.ApiVersion);
            string query = "api/app/File/FileList?" + parameters.ToString();

            Log($"API_GET {query}", null, GetType());

            if (cacheDuration == 0 || !CacheGet(query, out data))
            {
                var response = await _httpClient.GetAsync(query);
                var tsRequest = DateTime.Now - startDateTime;
                var json = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    data = JsonConvert.DeserializeObject<List<Data>>(json);

                    Log($"API {json.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + query, null, GetType());

                    if (cacheDuration > 0)
                        CacheAdd(query, cacheDuration, data);

                    var tsTotal = DateTime.Now - startDateTime; // plus processing after response
                    LogApi(response, query, tsRequest, tsTotal, query.Length, json.Length);
                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                else // error
                {
                    var error = JsonErrorMsg.Read(json, response);
                    var errorText = $"Request to '{_httpClient.BaseAddress}{query}' returned error code {(int)response.StatusCode}: {error.Message}";

                    LogCritical("API_ERROR: " + query, errorText, GetType());
                    throw new NxApiException(error.Message);
                }
            }
            return data;
        }

        public async Task<List<Header>> Get_Required()
        {
            var startDateTime = DateTime.Now;
            // 5 * 60 = 300 seconds, so a cached header list is reused for five minutes after the
            // first successful fetch.
            var cacheDuration = 5 * 60; // seconds
            List<Header> data = null;

            var parameters = HttpUtility.ParseQueryString(String.Empty);
            parameters.Add("ApiVer", _ApiBASE2.ApiVersion);
            string query = "api/app/File/Required?" + parameters.ToString();

            Log($"API_GET {query}", null, GetType());

            // The query string is the cache key, e.g. api/app/File/Required?ApiVer=<version>. A
            // hit fills data from the cache and skips the request, so only the API_GET line is
            // logged.
            if (cacheDuration == 0 || !CacheGet(query, out data))
            {
                var response = await _httpClient.GetAsync(query);
                var tsRequest = DateTime.Now - startDateTime;
                var json = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    data = JsonConvert.DeserializeObject<List<Header>>(json);

                    Log($"API {json.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + query, null, GetType());

                    // Only successful responses are cached. Errors throw before this point, so a
                    // failed call leaves no entry and the next call retries the server.
                    if (cacheDuration > 0)
                        CacheAdd(query, cacheDuration, data);

                    var tsTotal = DateTime.Now - startDateTime; // plus processing after response
                    LogApi(response, query, tsRequest, tsTotal, query.Length, json.Length);
                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                else // error
                {
                    var error = JsonErrorMsg.Read(json, response);
                    var errorText = $"Request to '{_httpClient.BaseAddress}{query}' returned error code {(int)response.StatusCode}: {error.Message}";

                    LogCritical("API_ERROR: " + query, errorText, GetType());
                    throw new NxApiException(error.Message);
                }
            }
            // The same list is returned whether it came from the cache or from a fresh response.
            return data;
        }

        #endregion
    }
}
