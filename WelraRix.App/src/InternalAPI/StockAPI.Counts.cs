namespace WelraRix.InternalAPI
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Web;
    using WelraRix.App.Utility;
    using Newtonsoft.Json;

    /// <summary>
    /// Stock API calls of the stock count (StockCountForm): the people counting an adjustment,
    /// their counted units, and posting the counts to the adjustment.
    /// </summary>
    public partial class StockAPI
    {
        /// <summary>
        /// Get the counts (one per person) of a stock-take adjustment.
        /// </summary>
        public Task<List<StockCount>> Get_StockCounts(int fk_RetailAdjustment)
        {
            return SendStockCount<List<StockCount>>(HttpMethod.Get, "StockCounts", null, "fk_RetailAdjustment", fk_RetailAdjustment.ToString());
        }

        /// <summary>
        /// Get the items of one person's count, one per item of the adjustment.
        /// </summary>
        public Task<List<StockCountItem>> Get_StockCountItems(int fk_StockCount)
        {
            return SendStockCount<List<StockCountItem>>(HttpMethod.Get, "StockCountItems", null, "fk_StockCount", fk_StockCount.ToString());
        }

        /// <summary>
        /// Save a count (new when Fk_StockCount is 0); returns its id.
        /// </summary>
        public async Task<int> Put_StockCount(StockCount model)
        {
            model.Fk_StockCount = await SendStockCount<int>(HttpMethod.Put, "StockCount", model);
            return model.Fk_StockCount;
        }

        /// <summary>
        /// Save the units counted of one item by one person.
        /// </summary>
        public Task<int> Put_StockCountItem(StockCountItem model)
        {
            return SendStockCount<int>(HttpMethod.Put, "StockCountItem", model);
        }

        /// <summary>
        /// Set the new units of the adjustment's items to the sums of their counts.
        /// </summary>
        public Task<int> Put_UpdateStockTakeFromCounts(int fk_RetailAdjustment)
        {
            return SendStockCount<int>(HttpMethod.Put, "UpdateStockTakeFromCounts", null, "fk_RetailAdjustment", fk_RetailAdjustment.ToString());
        }

        private async Task<T> SendStockCount<T>(HttpMethod method, string route, object model, string name = null, string value = null)
        {
            if (method != HttpMethod.Get)
                CacheReset();
            DateTime dtStart = DateTime.Now;
            NameValueCollection qs = HttpUtility.ParseQueryString(string.Empty);
            if (name != null)
                qs.Add(name, value);
            qs.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/{route}?{qs.ToString()}";
            Log($"API_{method.Method} " + path);
            var response = method == HttpMethod.Get ? await _httpClient.GetAsync(path) : await _httpClient.PutAsJsonAsync(path, model);
            var tsRequest = DateTime.Now - dtStart;
            var objectJson = await response.Content.ReadAsStringAsync();
            if (!response.IsSuccessStatusCode)
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");

                var error = JsonErrorMsg.Read(objectJson, response);
                var msgErr = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
                LogCritical("API_ERROR: " + path, msgErr);
                throw new NxApiException(error.Message);
            }
            Log($"API {objectJson.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
            LogApi(response, path, tsRequest, DateTime.Now - dtStart, path.Length, objectJson.Length);
            return JsonConvert.DeserializeObject<T>(objectJson);
        }
    }
}
