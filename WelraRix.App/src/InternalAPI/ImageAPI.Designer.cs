using System.Net.Http;

namespace WelraRix.InternalAPI
{

    public class ImageAPI : _ApiBASE2 // Do not change as code is auto-generated
    {
        #region Constructor & Root

        /// <summary>
        /// Root path of this API resource
        /// </summary>
        private const string _ApiRoot = "api/app/Image";

        public ImageAPI(System.Net.Http.HttpClient httpClient) // Do not change as code is auto-generated
        {
            _httpClient = httpClient;
        }
        #endregion

        public async System.Threading.Tasks.Task<WelraRix.Server.Database.BusinessObjects.ImageBO.ImageData> Get(string name) { // Generated on Sunday, 21 May 2023 11:58

            // Log the API access
            var startDateTime = System.DateTime.Now;

            // Prepare method-specific variables
            int cacheDuration = 0;
            var output = default(WelraRix.Server.Database.BusinessObjects.ImageBO.ImageData);

            // Append any parameters to URL
            var queryString = System.Web.HttpUtility.ParseQueryString(string.Empty);
            queryString.Add("name", name ?? "");
            queryString.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/?{queryString.ToString()}";

            // Make the Get Request
            Log("API_GET " + path, null, GetType());
            if (cacheDuration == 0 || CacheGet(path, out output) == false)
            {
                var response = await _httpClient.GetAsync(path);
                var tsRequest = System.DateTime.Now - startDateTime;
                var content = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    output = Newtonsoft.Json.JsonConvert.DeserializeObject<WelraRix.Server.Database.BusinessObjects.ImageBO.ImageData>(content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType());
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }
                    var ts = System.DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, ts, path.Length, content.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    else
                    {
                        var jsonErrorMsg = JsonErrorMsg.Read(content, response);
                        var errorMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {jsonErrorMsg.Message}";
                        LogCritical("API_ERROR: " + path, errorMsg, GetType());
                        throw new NxApiException(jsonErrorMsg.Message);
                    }
                }
            }

            return output;
        }

        public async System.Threading.Tasks.Task<int> Put(WelraRix.Server.Database.BusinessObjects.ImageBO.ImageData data) { // Generated on Sunday, 21 May 2023 11:58

            // Reset the cache
            CacheReset();

            // Log the API access
            var startDateTime = System.DateTime.Now;

            // Prepare method-specific variables
            var output = default(int);

            // Append any parameters to URL
            var queryString = System.Web.HttpUtility.ParseQueryString(string.Empty);
            queryString.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/?{queryString.ToString()}";

            // Make the Put Request
            Log("API_PUT " + path, null, GetType());
            var response = await _httpClient.PutAsJsonAsync(path, data);
            var tsRequest = System.DateTime.Now - startDateTime;
            var content = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                output = Newtonsoft.Json.JsonConvert.DeserializeObject<int>(content);
                Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)", null, GetType());
                var ts = System.DateTime.Now - startDateTime;
                LogApi(response, path, tsRequest, ts, path.Length, content.Length);
            }
            else
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                }
                else
                {
                    var jsonErrorMsg = JsonErrorMsg.Read(content, response);
                    var errorMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {jsonErrorMsg.Message}";
                    LogCritical("API_ERROR: " + path, errorMsg, GetType());
                    throw new NxApiException(jsonErrorMsg.Message);
                }
            }

            return output;
        }

        public async System.Threading.Tasks.Task<System.Collections.Generic.List<WelraRix.Server.Database.BusinessObjects.ImageBO.ImageData>> Get_FileList(string prefix) { // Generated on Sunday, 21 May 2023 11:58

            // Log the API access
            var startDateTime = System.DateTime.Now;

            // Prepare method-specific variables
            int cacheDuration = 0;
            var output = default(System.Collections.Generic.List<WelraRix.Server.Database.BusinessObjects.ImageBO.ImageData>);

            // Append any parameters to URL
            var queryString = System.Web.HttpUtility.ParseQueryString(string.Empty);
            queryString.Add("prefix", prefix ?? "");
            queryString.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/FileList?{queryString.ToString()}";

            // Make the Get Request
            Log("API_GET " + path, null, GetType());
            if (cacheDuration == 0 || CacheGet(path, out output) == false)
            {
                var response = await _httpClient.GetAsync(path);
                var tsRequest = System.DateTime.Now - startDateTime;
                var content = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    output = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.List<WelraRix.Server.Database.BusinessObjects.ImageBO.ImageData>>(content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType());
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }
                    var ts = System.DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, ts, path.Length, content.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    else
                    {
                        var jsonErrorMsg = JsonErrorMsg.Read(content, response);
                        var errorMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {jsonErrorMsg.Message}";
                        LogCritical("API_ERROR: " + path, errorMsg, GetType());
                        throw new NxApiException(jsonErrorMsg.Message);
                    }
                }
            }

            return output;
        }

        public async System.Threading.Tasks.Task<System.Collections.Generic.List<WelraRix.Server.Database.BusinessObjects.ImageBO.ImageRequired>> Get_RequiredWeb() { // Generated on Sunday, 21 May 2023 12:46

            // Log the API access
            var startDateTime = System.DateTime.Now;

            // Prepare method-specific variables
            int cacheDuration = 300;
            var output = default(System.Collections.Generic.List<WelraRix.Server.Database.BusinessObjects.ImageBO.ImageRequired>);

            // Append any parameters to URL
            var queryString = System.Web.HttpUtility.ParseQueryString(string.Empty);
            queryString.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/Required/Web?{queryString.ToString()}";

            // Make the Get Request
            Log("API_GET " + path, null, GetType());
            if (cacheDuration == 0 || CacheGet(path, out output) == false)
            {
                var response = await _httpClient.GetAsync(path);
                var tsRequest = System.DateTime.Now - startDateTime;
                var content = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    output = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.List<WelraRix.Server.Database.BusinessObjects.ImageBO.ImageRequired>>(content);
                    Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path, null, GetType());
                    if (cacheDuration > 0)
                    {
                        CacheAdd(path, cacheDuration, output);
                    }
                    var ts = System.DateTime.Now - startDateTime;
                    LogApi(response, path, tsRequest, ts, path.Length, content.Length);
                }
                else
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
                    }
                    else
                    {
                        var jsonErrorMsg = JsonErrorMsg.Read(content, response);
                        var errorMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {jsonErrorMsg.Message}";
                        LogCritical("API_ERROR: " + path, errorMsg, GetType());
                        throw new NxApiException(jsonErrorMsg.Message);
                    }
                }
            }

            return output;
        }
    }
}
