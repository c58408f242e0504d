/*
 * Sends a commission settlement to the server as a JSON PUT and returns the integer the server
 * sends back. The API version goes in the query string. On success the body is deserialized and
 * the timing is logged. On failure, a not-found status or the server's error message is thrown as
 * an NxApiException.
 */
using static WelraRix.Server.Database.BusinessObjects.SaleBO;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;

namespace WelraRix.InternalAPI
{
	/// <summary>
	/// Internal API for api/app/Sale endpoints.
	/// </summary>
	public class SaleAPI : _ApiBASE2
	{
		private const string _ApiRoot = "api/app/Sale";
		public SaleAPI(HttpClient httpClient)
		{
			_httpClient = httpClient;
		}

		/// <summary>
		/// Sends a commission settlement to the server.
		/// </summary>
		/// <param name="model">The model.</param>
		/// <returns>The integer result returned by the server.</returns>
		public async Task<int> Put_CommissionSettlement(CommissionSettlement model)
		{
			CacheReset();
			DateTime startDateTime = DateTime.Now;
			int output = 0;
			// The query string starts empty, so ToString gives only the URL-encoded version
			// parameter, as in "api/app/Sale/CommissionSettlement?ApiVer=" followed by the
			// version.
			var queryString = HttpUtility.ParseQueryString(string.Empty);
			queryString.Add("ApiVer", ApiVersion);
			string path = _ApiRoot + "/CommissionSettlement?" + queryString.ToString();
			Log("API_PUT " + path);
			HttpResponseMessage response = await _httpClient.PutAsJsonAsync(path, model);
			// This span is taken before the body is read and logged; the later span, taken after
			// both, is longer and includes them.
			TimeSpan tsRequest = DateTime.Now - startDateTime;
			string responseBodyJson = await response.Content.ReadAsStringAsync();
			if (response.IsSuccessStatusCode)
			{
				output = JsonConvert.DeserializeObject<int>(responseBodyJson);
				Log(string.Format("API {0} bytes ({1:0.000}s)", responseBodyJson.Length, tsRequest.TotalSeconds));
				TimeSpan tsApiError = DateTime.Now - startDateTime;
				LogApi(response, path, tsRequest, tsApiError, path.Length, responseBodyJson.Length);
			}
			else
			{
				// A 404 is reported as a wrong connection or client version, and the body is not
				// parsed for an error.
				if (response.StatusCode == HttpStatusCode.NotFound) throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
				JsonErrorMsg error = JsonErrorMsg.Read(responseBodyJson, response);

				string errorMessage = string.Format("Request to '{0}{1}' returned error code {2}: {3}",
					_httpClient.BaseAddress, path, (int)response.StatusCode, error.Message);
				LogCritical("API_ERROR: " + path, errorMessage);
				throw new NxApiException(error.Message);
			}
			return output;
		}

	}
}
