/*
 * Fetches the server's configuration settings over HTTP with a GET to the settings path under the
 * serverconfig root, and deserializes the response body into a list of ServerConfigSetting
 * records.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using WelraRix.App.Session;
using WelraRix.Base;
using WelraRix.DTO.Application;
using System;
using System.Linq.Expressions;
using System.Management;
using WelraRix.App.App_API;

namespace WelraRix.App.App_API.ServerConfig
{
    public class ServerConfigAPI : _Api_BASE
    {
        /// <summary>
        /// Relative root that Get_ConfigSettings extends, giving "app/serverconfig/settings".
        /// </summary>
        private const string _ApiRoot = "app/serverconfig";
        private NxHttpClient _httpClient;

        public ServerConfigAPI(NxHttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        public async Task<List<ServerConfigBO.ServerConfigSetting>> Get_ConfigSettings()
        {
            string api = $"{_ApiRoot}/settings";
            // The request goes through the session-wide App_Session.HttpClientDbApi, not the
            // client stored by the constructor.
            var result = await App_Session.HttpClientDbApi.GetAsync(api);
            var response = await result.Content.ReadAsAsync<List<ServerConfigBO.ServerConfigSetting>>();
            return response;
        }

    }
}
