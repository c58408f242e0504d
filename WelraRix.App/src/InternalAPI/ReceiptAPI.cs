/*
 * Fetches a rendered sales receipt. Get_SalesReceiptHTML sends a Receipt/SaleReceipt query with
 * the transaction id and ApiVersion through the injected NxHttpClient, then returns the body text
 * without parsing it.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using static WelraRix.Server.Database.BusinessObjects.StaffBO;
using WelraRix.App.App_API;

namespace WelraRix.InternalAPI
{
    public class ReceiptAPI : _ApiBASE
    {
        private const string _ApiRoot = "Receipt";
        private NxHttpClient _httpClient;

        public ReceiptAPI(NxHttpClient httpClient) {
            _httpClient = httpClient;
        }

        public async Task<string> Get_SalesReceiptHTML(int fk_PosTransaction)
        {
            var q = HttpUtility.ParseQueryString("");
            q.Add("id", fk_PosTransaction.ToString());
            q.Add("ApiVer", ApiVersion);

            var path = $"{_ApiRoot}/SaleReceipt?" + q.ToString();

            // The 30 goes to NxHttpClient's httpTimeout parameter. The body is read whatever the
            // status.
            var response = await _httpClient.GetAsync(path, httpTimeout: 30);
            var responseString = await response.Content.ReadAsStringAsync();

            return responseString;
        }
    }
}
