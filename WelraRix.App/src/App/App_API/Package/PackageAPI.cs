/*
 * Fetches package departures and a package summary list through the database API client, parsing
 * each JSON response body into a typed list.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using WelraRix.Base.Extensions;
using WelraRix.Server.Database.BusinessObjects;
using static WelraRix.Server.Database.BusinessObjects.PackageBO;

namespace WelraRix.App.App_API.Package
{
	public class PackageAPI : _Api_BASE
	{
		const string _ApiRoot = "app/Package";
		public async Task<List<PackageEx>> Get_Departures(string packageCode, DateTime date, int days)
		{
			string uri = $"{_ApiRoot}/departures?packageCode={packageCode}&date={date._ToIsoFormatDateOnly()}&days={days}";
			// The argument 1 caches this response for one second under its URI, so identical calls
			// within that second are answered from the cache.
			var response = await Session.App_Session.HttpClientDbApi.GetAsync(uri, 1);
			var result = await response.Content.ReadAsAsync<List<PackageEx>>();
			return result;
		}
		public async Task<List<PackageSummary>> Get_SummaryList()
		{
			string uri = $"app/Package/summaryList";
			var response = await Session.App_Session.HttpClientDbApi.GetAsync(uri, 1);
			var result = await response.Content.ReadAsAsync<List<PackageSummary>>();
			return result;
		}
	}
}
