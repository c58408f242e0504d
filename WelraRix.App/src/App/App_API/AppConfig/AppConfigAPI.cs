/*
 * Wraps the server's app/Config endpoints for menus, users and per-user menu permissions. Each
 * method builds a relative URL, sends it through the shared App_Session.HttpClientDbApi and
 * deserializes the body into AppConfigBO types. Reads pass a cache duration chosen per endpoint.
 * The two PUT methods call ResetCache2 on the same client before sending and await
 * CheckHttpResponse before reading the result.
 */
using WelraRix.App.Session;
using static WelraRix.Server.Database.BusinessObjects.AppConfigBO;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace WelraRix.App.App_API.AppConfig
{
    public class AppConfigAPI : _Api_BASE
    {
        public async Task<List<MenuItem>> Get_MenuAll()
        {
            var url = $"app/Config/menu/all";
            // Menu definitions use the longest cache duration in this class, 600 seconds, the same
            // as Get_MenuForLogin. The response goes straight to ReadAsAsync without a
            // CheckHttpResponse call.
            var response = await App_Session.HttpClientDbApi.GetAsync(url, cacheDurationSeconds: 600);
            var result = await response.Content.ReadAsAsync<List<MenuItem>>();
            return result;
        }

        public async Task<List<MenuPermission>> Get_MenuForLogin()
        {
            var url = $"app/Config/menu/ForLogin";
            var response = await App_Session.HttpClientDbApi.GetAsync(url, cacheDurationSeconds: 600);
            var result = await response.Content.ReadAsAsync<List<MenuPermission>>();
            return result;
        }

        public async Task<List<User>> Get_Users()
        {
            var url = $"app/Config/users";
            // The user list is requested with a 30-second cache duration, between the 600 seconds
            // used for menus and the 5 seconds used for the setup permission lookups below.
            var response = await App_Session.HttpClientDbApi.GetAsync(url, cacheDurationSeconds: 30);
            var result = await response.Content.ReadAsAsync<List<User>>();
            return result;
        }

        public async Task<List<MenuPermission>> Get_UserPermission(int sysUserID)
        {
            // The user ID is the only query parameter, so sysUserID 12 yields ...?sysUserID=12; a
            // 5-second cache duration is passed.
            var url = $"app/Config/menu/setup/user/permission?sysUserID={sysUserID}";
            var response = await App_Session.HttpClientDbApi.GetAsync(url, cacheDurationSeconds: 5);
            var result = await response.Content.ReadAsAsync<List<MenuPermission>>();
            return result;
        }

        public async Task<List<UserPermission>> Get_MenuItemPermission(string appKey)
        {
            // Keyed by one menu item's appKey, this returns UserPermission rows, the reverse
            // direction of Get_UserPermission, which takes a user and returns MenuPermission rows.
            var url = $"app/Config/menu/setup/item/permission?appKey={appKey}";
            var response = await App_Session.HttpClientDbApi.GetAsync(url, cacheDurationSeconds: 5);
            var result = await response.Content.ReadAsAsync<List<UserPermission>>();
            return result;
        }

        public async Task<AppPermission> Put_MenuPermission(AppPermission permission)
        {
            // ResetCache2 runs before the PUT is sent, on the same shared client whose GET calls
            // above pass cache durations.
            WelraRix.App.Session.App_Session.HttpClientDbApi.ResetCache2();
            var url = $"app/Config/menu/setup/permission";
            var response = await App_Session.HttpClientDbApi.PutAsJsonAsync(url, permission);
            // CheckHttpResponse is awaited before the body is deserialized as an AppPermission.
            await CheckHttpResponse(response);
            var result = await response.Content.ReadAsAsync<AppPermission>();
            return result;
        }

        public async Task<UserPermissions> Put_UserPermissions(UserPermissions permission)
        {
            WelraRix.App.Session.App_Session.HttpClientDbApi.ResetCache2();
            var url = $"app/Config/menu/setup/user/permissions";
            var response = await App_Session.HttpClientDbApi.PutAsJsonAsync(url, permission);
            await CheckHttpResponse(response);
            var result = await response.Content.ReadAsAsync<UserPermissions>();
            return result;
        }

        public async Task<List<MenuPermission>> Get_CopyPermission(int sourceUserID, int destinationUserID)
        {
            // Both the source and destination user IDs travel in the query of a GET. Unlike the
            // other reads in this class, no cache duration is passed, and the result is read as a
            // MenuPermission list.
            var url = $"app/Config/menu/setup/user/copy?sourceUserID={sourceUserID}&destinationUserID={destinationUserID}";
            var response = await App_Session.HttpClientDbApi.GetAsync(url);
            var result = await response.Content.ReadAsAsync<List<MenuPermission>>();
            return result;
        }
    }
}
