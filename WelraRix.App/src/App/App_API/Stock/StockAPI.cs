/*
 * Fetches single stock documents (retail purchase, adjustment or transfer) from the database API
 * by integer key. Each method builds a query-string URL, sends a GET through the session's shared
 * HTTP client, throws on a non-success status, and deserializes the body into the matching
 * business-object type.
 */
using static WelraRix.Server.Database.BusinessObjects.StockBO;
using WelraRix.App.Session;
using System.Threading.Tasks;
using System;
using System.Net.Http;
using Newtonsoft.Json;

namespace WelraRix.App.App_API.Stock
{
    class StockAPI : _Api_BASE
    {
        public async Task<RetailPurchase> Get_RetailPurchase(int pk)
        {
            // The key is concatenated into the query, so pk 42 gives
            // app/stock/RetailPurchase?id=42; the string has no format placeholders.
            var url = String.Format("app/stock/RetailPurchase?id=" + pk);
            var resp = await App_Session.HttpClientDbApi.GetAsync(url, 0);
            // An error status throws here, so an error response never goes to
            // deserialization.
            resp.EnsureSuccessStatusCode();
            var result = await resp.Content
                            .ReadAsAsync<RetailPurchase>();
            return result;
        }

        public async Task<RetailAdjustment> Get_RetailAdjustment(int pk)
        {
            var url = String.Format("app/stock/RetailAdjustment?id=" + pk);
            // Unlike the purchase lookup, which passes 0, the adjustment and transfer lookups pass
            // 60 as the second GetAsync argument.
            var resp = await App_Session.HttpClientDbApi.GetAsync(url, 60);
            resp.EnsureSuccessStatusCode();
            var result = await resp.Content
                            .ReadAsAsync<RetailAdjustment>();
            return result;
        }

        public async Task<RetailTransfer> Get_RetailTransfer(int pk)
        {
            var url = String.Format("app/stock/RetailTransfer?id=" + pk);
            var resp = await App_Session.HttpClientDbApi.GetAsync(url, 60);
            resp.EnsureSuccessStatusCode();
            var result = await resp.Content
                            .ReadAsAsync<RetailTransfer>();
            return result;
        }



    }
}
