/*
 * Wraps the server's app/exporttool endpoints for listing, saving, deleting and running export
 * scripts over App_Session.HttpClientDbApi. Reads deserialize the body directly, while the PUT and
 * DELETE calls await CheckHttpResponse first. None of the calls here pass a cache duration.
 */
using static WelraRix.App.App_API.ExportTool.ExportBO;
using WelraRix.App.App_API;
using WelraRix.App.Session;
using WelraRix.Base.Extensions;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Threading.Tasks;

namespace WelraRix.App.App_API.ExportTool
{
    public class ExportAPI : _Api_BASE
    {
        public async Task<List<ExportScript>> Get_ExportScripts()
        {
            var url = string.Format("app/exporttool/exportscripts");
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(url);
            var results = await response.Content.ReadAsAsync<List<ExportScript>>();
            return results;
        }

        public async Task<ExportScript> Put_ExportScript(ExportScript obj)
        {
            var url = string.Format("app/exporttool/exportscript");
            HttpResponseMessage response = await App_Session.HttpClientDbApi.PutAsJsonAsync(url, obj);
            // The saved script returned by the server is read back only after the status check.
            await CheckHttpResponse(response);
            var results = await response.Content.ReadAsAsync<ExportScript>();
            return results;
        }

        public async Task<ExportScript> Get_ExportData(int scriptID, DateTime startDate, DateTime endDate)
        {
            // Both dates go through _ToIsoFormatDateOnly before entering the query alongside the
            // script ID. The data comes back wrapped in an ExportScript rather than a separate
            // type.
            var url = string.Format($"app/exporttool/exportscript/data2?scriptID={scriptID}&startDate={startDate._ToIsoFormatDateOnly()}&endDate={endDate._ToIsoFormatDateOnly()}");
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(url);
            var results = await response.Content.ReadAsAsync<ExportScript>();
            return results;
        }

        public async Task Delete_ExportScript(int scriptID)
        {
            var url = $"app/exporttool/exportscript?scriptID={scriptID}";
            // Only the status check follows the DELETE; no response body is read.
            HttpResponseMessage response = await App_Session.HttpClientDbApi.DeleteAsync(url);
            await CheckHttpResponse(response);
        }

        public async Task<ExportScript.ExportUser> Put_ExportScriptLastRunOn(int scriptID)
        {
            var url = $"app/exporttool/exportscript/lastrunon?scriptID={scriptID}";
            // The script ID travels in the query, so the PUT body is just an empty string
            // serialized as JSON. The reply is read as the nested ExportScript.ExportUser type.
            HttpResponseMessage response = await App_Session.HttpClientDbApi.PutAsJsonAsync<string>(url, "");
            await CheckHttpResponse(response);
            var results = await response.Content.ReadAsAsync<ExportScript.ExportUser>();
            return results;
        }
    }
}
