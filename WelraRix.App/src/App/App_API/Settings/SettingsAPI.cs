/*
 * Reads and writes contact and system settings through the database API client. GET calls pass a
 * CacheTime value as the cache duration in seconds, so repeated reads of the same URI can come
 * from the response cache shared by every NxHttpClient instance, and a non-success status throws
 * before the body is read. PUT calls clear that whole cache first, so later reads fetch fresh
 * data.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using WelraRix.Base.Extensions;
using static WelraRix.Server.Database.BusinessObjects.SettingsBO;

namespace WelraRix.App.App_API.Settings
{
	class SettingsAPI : _Api_BASE
	{
		public async Task<List<Meta>> Get_ContactMeta()
		{
			string uri = $"app/Settings/Contact/Meta";
			var response = await Session.App_Session.HttpClientDbApi.GetAsync(uri, (int)CacheTime.ACTION);
			var result = await response.Content.ReadAsAsync<List<Meta>>();
			return result;
		}

		public async Task<List<Item>> Get_ContactData(int fk_Contact)
		{
			// The URI is the cache key and includes fk_Contact, so each contact's data is cached
			// as a separate entry.
			string uri = $"app/Settings/Contact/Data?fk_Contact={fk_Contact}".FormatEx();
			HttpResponseMessage response = await Session.App_Session.HttpClientDbApi.GetAsync(uri, (int)CacheTime.ACTION);
			List<Item> result = await response.Content.ReadAsAsync<List<Item>>();
			return result;
		}
		
		public async Task<List<Item>> Put_ContactData(int fk_Contact, List<Item> items)
		{
			// Clears every cached response, because the cache list is static. Without this,
			// Get_ContactData could return the old values until its entry expires.
			Session.App_Session.HttpClientDbApi.ResetCache2();

			string uri = $"app/Settings/Contact/Data?fk_Contact={fk_Contact}".FormatEx();
			var response = await Session.App_Session.HttpClientDbApi.PutAsJsonAsync(uri, items);
			// PutAsJsonAsync returns error statuses without throwing, so the response is checked
			// here before its body is parsed.
			await CheckHttpResponse(response);
			var result = await response.Content.ReadAsAsync<List<Item>>();
			return result;
		}
		public async Task<List<Item>> Put_SysSettings(List<Item> items)
		{
			Session.App_Session.HttpClientDbApi.ResetCache2();

			string uri = $"app/Settings/SysSettings".FormatEx();
			var response = await Session.App_Session.HttpClientDbApi.PutAsJsonAsync(uri, items);
			await CheckHttpResponse(response);
			var result = await response.Content.ReadAsAsync<List<Item>>();
			return result;
		}

		public async Task<List<Meta>> Get_SysSettings_Meta()
		{
			string uri = $"app/Settings/SysSettings/Meta".FormatEx();
			HttpResponseMessage response = await Session.App_Session.HttpClientDbApi.GetAsync(uri, (int)CacheTime.FORM);
			List<Meta> result = await response.Content.ReadAsAsync<List<Meta>>();
			return result;
		}
		public async Task<List<Item>> Get_SysSettings()
		{
			string uri = $"app/Settings/SysSettings".FormatEx();
			HttpResponseMessage response = await Session.App_Session.HttpClientDbApi.GetAsync(uri, (int)CacheTime.ACTION);
			List<Item> result = await response.Content.ReadAsAsync<List<Item>>();
			return result;
		}
		public async Task<List<Enumeration>> Get_SysSettings_Enumerations()
		{
			string uri = $"app/Settings/SysSettings/Enumerations".FormatEx();
			HttpResponseMessage response = await Session.App_Session.HttpClientDbApi.GetAsync(uri, (int)CacheTime.FORM);
			List<Enumeration> result = await response.Content.ReadAsAsync<List<Enumeration>>();
			return result;
		}

	}
}
