/*
 * Wraps the server's scheduler setup endpoints for the app. Each method builds a relative URL
 * under app/schedulerSetup, sends it through the shared App_Session.HttpClientDbApi client, and
 * turns the JSON reply into business objects from SchedulerSetupBO. Reads use GET with query
 * parameters, saves use PUT with the object as a JSON body, and removals use DELETE with the
 * record id in the query. Writes and deletes pass the response to CheckHttpResponse from the base
 * class before doing anything else with it, while reads deserialize the body directly. Only the
 * two relationship saves call ResetCache2 on the shared client, and they do so before sending
 * their request.
 */
using static WelraRix.Server.Database.BusinessObjects.SchedulerSetupBO;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using WelraRix.App.Session;
using WelraRix.Base.Extensions;

namespace WelraRix.App.App_API.SchedulerSetup
{
    /// <summary>
    /// Holds no state of its own, so every call uses the client owned by App_Session with whatever
    /// settings that client has.
    /// </summary>
    public class SchedulerSetupAPI : _Api_BASE
    {
        /// <summary>
        /// Only availability.NxID goes into the request. No other field of the record is sent to the
        /// server.
        /// </summary>
        public async Task Delete_ManagerAvailability(ManagerAvailability availability)
        {
            var url = $"app/schedulerSetup/managerAvailability?nxID={availability.NxID}";
            // Only the response status is handed on, and no body is read from a delete reply.
            var response = await App_Session.HttpClientDbApi.DeleteAsync(url);
            // The method returns nothing, so a caller learns of a rejected delete only through
            // what CheckHttpResponse does with the response.
            await CheckHttpResponse(response);
        }

        public async Task Delete_ResourcceAvailability(ResourceAvailability availability)
        {
            // Same route shape as the manager delete but under resourceAvailability, and again
            // only NxID is sent.
            var url = $"app/schedulerSetup/resourceAvailability?nxID={availability.NxID}";
            var response = await App_Session.HttpClientDbApi.DeleteAsync(url);
            await CheckHttpResponse(response);
        }

        public async Task<List<ManagerAvailability>> Get_ManagerAvailability(DateTime startDate, DateTime endDate)
        {
            // Both dates go through _IsoDate, while the resource availability read uses
            // _ToIsoFormatDateOnly. The bounds are passed straight through with no check that
            // startDate comes before endDate.
            var url = $"app/schedulerSetup/ManagerAvailability/?startDate={startDate._IsoDate()}&endDate={endDate._IsoDate()}";
            var response = await App_Session.HttpClientDbApi.GetAsync(url);
            // There is no CheckHttpResponse call here, so the body is deserialized whatever the
            // status code.
            var data = await response.Content.ReadAsAsync<List<ManagerAvailability>>();

            return data;
        }

        public async Task<List<ManagerProduct>> Get_ManagerProducts(int managerId = 0)
        {
            // The default of 0 is sent literally as managerId=0, and the client leaves the meaning
            // of zero to the server.
            var url = $"app/schedulerSetup/ManagerProducts?managerId={managerId}";
            // This call passes 60 as the second GetAsync argument, the manager and product list
            // reads pass 120, and the availability reads pass none.
            var response = await App_Session.HttpClientDbApi.GetAsync(url, 60);
            var data = await response.Content.ReadAsAsync<List<ManagerProduct>>();

            return data;
        }

        public async Task<List<Manager>> Get_Managers()
        {
            // Takes no parameters, so the whole manager list comes back in one call.
            var url = $"app/SchedulerSetup/Managers";
            var response = await App_Session.HttpClientDbApi.GetAsync(url, 120);
            var data = await response.Content.ReadAsAsync<List<Manager>>();

            return data;
        }

        public async Task<List<Product>> Get_Products()
        {
            var url = $"app/SchedulerSetup/Products";
            var response = await App_Session.HttpClientDbApi.GetAsync(url, 120);
            var data = await response.Content.ReadAsAsync<List<Product>>();

            return data;
        }

        public async Task<List<ManagerProduct>> Get_Relationship_ProductManager(int productId = 0)
        {
            // Returns the same ManagerProduct type as Get_ManagerProducts but is filtered by
            // product instead of manager, and productId=0 is sent as is.
            var url = $"app/schedulerSetup/relationship/ProductManager?productId={productId}";
            var response = await App_Session.HttpClientDbApi.GetAsync(url, 60);
            var data = await response.Content.ReadAsAsync<List<ManagerProduct>>();

            return data;
        }

        public async Task<List<ResourceProduct>> Get_Relationship_ProductResource(int productId = 0)
        {
            var url = $"app/schedulerSetup/relationship/ProductResource?productId={productId}";
            var response = await App_Session.HttpClientDbApi.GetAsync(url, 60);
            var data = await response.Content.ReadAsAsync<List<ResourceProduct>>();

            return data;
        }

        public async Task<List<ResourceAvailability>> Get_ResourceAvailability(DateTime startDate, DateTime endDate)
        {
            // Formats the range with _ToIsoFormatDateOnly rather than the _IsoDate helper used for
            // manager availability.
            var url = $"app/schedulerSetup/ResourceAvailability/?startDate={startDate._ToIsoFormatDateOnly()}&endDate={endDate._ToIsoFormatDateOnly()}";
            var response = await App_Session.HttpClientDbApi.GetAsync(url);
            var data = await response.Content.ReadAsAsync<List<ResourceAvailability>>();

            return data;
        }

        public async Task<List<ResourceProduct>> Get_ResourceProducts(int resourceID = 0)
        {
            // The query key here is resourceID, spelled differently from managerId and productId,
            // and the default 0 is sent literally.
            var url = $"app/schedulerSetup/ResourceProducts?resourceID={resourceID}";
            var response = await App_Session.HttpClientDbApi.GetAsync(url);
            var data = await response.Content.ReadAsAsync<List<ResourceProduct>>();

            return data;
        }

        public async Task<List<Resource>> Get_Resources()
        {
            var url = $"app/SchedulerSetup/Resources";
            var response = await App_Session.HttpClientDbApi.GetAsync(url, 120);
            var data = await response.Content.ReadAsAsync<List<Resource>>();

            return data;
        }

        /// <summary>
        /// The caller gets back the object the server sends in the reply, not the availability instance
        /// passed in.
        /// </summary>
        public async Task<ManagerAvailability> Put_ManagerAvailability(ManagerAvailability availability)
        {
            var url = $"app/schedulerSetup/managerAvailability";
            // The whole availability object is serialized as the JSON body, unlike the delete,
            // which sends only NxID.
            var response = await App_Session.HttpClientDbApi.PutAsJsonAsync(url, availability);
            // Checking the status before reading means a failed save goes through
            // CheckHttpResponse instead of being deserialized as a ManagerAvailability.
            await CheckHttpResponse(response);
            var data = await response.Content.ReadAsAsync<ManagerAvailability>();
            return data;
        }

        public async Task<CopyAvailabilityResult> Put_ManagerAvailability_Copy(CopyAvailability model)
        {
            var url = $"app/schedulerSetup/managerAvailability/copy";
            // Sends a CopyAvailability model and reads back a CopyAvailabilityResult, which is a
            // different type from the input.
            var response = await App_Session.HttpClientDbApi.PutAsJsonAsync(url, model);
            await CheckHttpResponse(response);
            var data = await response.Content.ReadAsAsync<CopyAvailabilityResult>();
            return data;
        }

        public async Task<ManagerProduct> Put_ProductManager(ManagerProduct obj)
        {
            // The links read for a minute (Get_Relationship_*) are read again once one is saved.
            App_Session.HttpClientDbApi.ResetCache2();
            // This URL ends with a slash, while the ProductResource route below does not.
            var url = $"app/schedulerSetup/relationship/ProductManager/";
            var response = await App_Session.HttpClientDbApi.PutAsJsonAsync(url, obj);
            await CheckHttpResponse(response);
            var data = await response.Content.ReadAsAsync<ManagerProduct>();
            return data;
        }

        public async Task<ResourceProduct> Put_ProductResource(ResourceProduct obj)
        {
            // The links read for a minute (Get_Relationship_*) are read again once one is saved.
            App_Session.HttpClientDbApi.ResetCache2();
            var url = $"app/schedulerSetup/relationship/ProductResource";
            var response = await App_Session.HttpClientDbApi.PutAsJsonAsync(url, obj);
            await CheckHttpResponse(response);
            var data = await response.Content.ReadAsAsync<ResourceProduct>();
            return data;
        }

        public async Task<ResourceAvailability> Put_ResourceAvailability(ResourceAvailability availability)
        {
            var url = $"app/schedulerSetup/resourceAvailability";
            // Sends the full record and returns the server's copy, as Put_ManagerAvailability
            // does.
            var response = await App_Session.HttpClientDbApi.PutAsJsonAsync(url, availability);
            await CheckHttpResponse(response);
            var data = await response.Content.ReadAsAsync<ResourceAvailability>();
            return data;
        }

        public async Task<CopyAvailabilityResult> Put_ResourceAvailability_Copy(CopyAvailability model)
        {
            // None of the availability writes, this copy included, resets the cache; only the two
            // relationship saves do.
            var url = $"app/schedulerSetup/ResourceAvailability/copy";
            var response = await App_Session.HttpClientDbApi.PutAsJsonAsync(url, model);
            await CheckHttpResponse(response);
            var data = await response.Content.ReadAsAsync<CopyAvailabilityResult>();
            return data;
        }
    }
}
