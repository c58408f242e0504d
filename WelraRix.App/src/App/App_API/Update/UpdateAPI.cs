/*
 * Sends a customer's list of UpdateItemBO changes as a JSON PUT to app/update/customer with the ID
 * in the query. It checks the status through CheckHttpResponse and returns the list the server
 * sends back.
 */
using WelraRix.App.Session;
using WelraRix.Server.Database.BusinessObjects;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Threading.Tasks;

namespace WelraRix.App.App_API.Update
{
    public class UpdateAPI : _Api_BASE
    {        

        public async Task<List<UpdateItemBO>> Customer(int customerID, List<UpdateItemBO> updates)
        {
            string path = $"app/update/customer?id={customerID}";

            HttpResponseMessage response = await App_Session.HttpClientDbApi.PutAsJsonAsync(path, updates);
            await CheckHttpResponse(response);
            List<UpdateItemBO> productUpdates = await response.Content.ReadAsAsync<List<UpdateItemBO>>();
            return productUpdates;
        }
    }
}
