/*
 * Wraps the server's person endpoints as typed async calls over one shared HttpClient. Each read
 * method builds a URL-encoded query that always ends with ApiVer, logs the path, sends a GET and
 * deserializes the JSON reply with Newtonsoft into its declared return type. Each write method
 * first calls CacheReset, then sends a POST or PUT whose data travels in the query, in a JSON
 * body, or in both. All methods share one failure path: a 404 throws NxApiException with a fixed
 * message, and any other non-success status is parsed by JsonErrorMsg, logged as critical and
 * thrown. The two password-carrying calls log a masked copy of their path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Net.Http;
using System.Threading.Tasks;
using WelraRix.Server.Database.BusinessObjects;
using static WelraRix.Server.Database.BusinessObjects.PersonBO;
using Newtonsoft.Json;
using System.Web;
using System.Net;

namespace WelraRix.InternalAPI
{
	/// <summary>
	/// Client api implementation, second generation API wrapper
	/// <para>BASE URL: api/app/Person</para>
	///
	/// <code>PersonAPI(System.Net.Http.HttpClient httpClient)</code>
	/// <para>Constructor</para>
	/// <code><see cref="Task{List}"/> Get_CheckinSummary(int fk_Person, DateTime startDate, DateTime endDate)</code>
	/// <para>GET: api/app/Person/CheckinSummary</para>
	/// <code><see cref="Customer"/> Get_CustomerForPerson(int fk_Person)</code>
	/// <para>GET: api/app/Person/customer</para>
	/// <code><see cref="WelraRix.Server.Database.BusinessObjects.PersonBO.LoginResult"/> Get_Login(string emailAddress, string password)</code>
	/// <para>GET: api/app/Person/login</para>
	/// <code><see cref="Person"/> Get_ByIdentifier(string identifier)</code>
	/// <para>GET: api/app/Person/ByIdentifier</para>
	/// <code><see cref="Task{List}"/> Get_LoginRelated(string loginHash)</code>
	/// <para>GET: api/app/Person/login/related</para>
	/// <code><see cref="Task{List}"/> Get_LoginPersons(string loginHash)</code>
	/// <para>GET: api/app/Person/login/persons</para>
	/// <code><see cref="WelraRix.Server.Database.BusinessObjects.PersonBO.LoginResult"/> Get_Login(string loginHash)</code>
	/// <para>GET: api/app/Person/Login</para>
	/// <code><see cref="Task{List}"/> Get_MembershipPeople(int fk_PersonMembership)</code>
	/// <para>GET: api/app/Person/membership/people</para>
	/// <code><see cref="Person"/> Get_Person(int fk_Person)</code>
	/// <para>GET: api/app/Person/</para>
	/// <code><see cref="Task{List}"/> Get_Alerts(int fk_Person)</code>
	/// <para>GET: api/app/Person/Alerts</para>
	/// <code><see cref="Person"/> Get_PersonMembership(int fk_PersonMembership)</code>
	/// <para>GET: api/app/Person/PersonMembership</para>
	/// <code><see cref="Person"/> Get_PersonMembershipPerson(int fk_PersonMembershipPerson)</code>
	/// <para>GET: api/app/Person/PersonMembershipPerson</para>
	/// <code><see cref="Task{List}"/> Get_Detail(int fk_Person)</code>
	/// <para>GET: api/app/Person/personDetail</para>
	/// <code><see cref="Task{List}"/> Get_History(int fk_Person)</code>
	/// <para>GET: api/app/Person/History</para>
	/// <code><see cref="Task{List}"/> Get_Details(int fk_Person)</code>
	/// <para>GET: api/app/Person/details</para>
	/// <code><see cref="Person"/> Get_FromLogin(string loginHash, int fk_Person = 0)</code>
	/// <para>GET: api/app/Person/FromLogin</para>
	/// <code><see cref="MetaData"/> Get_MetaData(bool forOnline = false)</code>
	/// <para>GET: api/app/Person/MetaData</para>
	/// <code><see cref="Task{List}"/> Get_Persons(string ids)</code>
	/// <para>GET: api/app/Person/Persons</para>
	/// <code><see cref="Task{DataTable}"/> Get_PersonsAll(string ids)</code>
	/// <para>GET: api/app/Person/PersonsAll</para>
	/// <code><see cref="Task{List}"/> Get_Search(string searchString, int resultCount = 20, int role = 0, bool isMembershipSearch = false)</code>
	/// <para>GET: api/app/Person/search</para>
	/// <code><see cref="Task{List}"/> Get_SearchDetailed(string firstNameStartsWith, string lastNameStartsWith, string emailLike, string phoneLike, int roleE = 0)</code>
	/// <para>GET: api/app/Person/searchDetailed</para>
	/// <code><see cref="Task{List}"/> Get_SearchCC(string searchString, int resultCount = 20)</code>
	/// <para>GET: api/app/Person/searchCC</para>
	/// <code><see cref="Task{List}"/> Get_IDs_Search(string searchString, bool withBalance = false, bool withIdentifier = false, int resultCount = 20)</code>
	/// <para>GET: api/app/Person/IDs/search</para>
	/// <code><see cref="Task{List}"/> Get_IDs_Identifier()</code>
	/// <para>GET: api/app/Person/IDs/Identifier</para>
	/// <code><see cref="Task{List}"/> Get_WithIdentifier(int returnCount = 100)</code>
	/// <para>GET: api/app/Person/WithIdentifier</para>
	/// <code><see cref="Task{List}"/> Get_IDs_Balance()</code>
	/// <para>GET: api/app/Person/IDs/Balance</para>
	/// <code><see cref="Task{List}"/> Get_OutstandingBalance(int returnCount = 100)</code>
	/// <para>GET: api/app/Person/OutstandingBalance</para>
	/// <code><see cref="Task{List}"/> Get_Questions()</code>
	/// <para>GET: api/app/Person/questions</para>
	/// <code><see cref="Task{String}"/> Post_RequestResetPassword(string emailAddress, string callbackUrl = "" )</code>
	/// <para>POST: api/app/Person/RequestResetPassword</para>
	/// <code><see cref="Task{String}"/> Put_MembershipPerson(int fk_PersonMembership, string peopleCSV)</code>
	/// <para>PUT: api/app/Person/MembershipPerson</para>
	/// <code><see cref="WelraRix.Server.Database.BusinessObjects.PersonBO.LoginResult"/> Put_New(Person model)</code>
	/// <para>PUT: api/app/Person/New</para>
	/// <code><see cref="Task{String}"/> Put_Patch(List{PatchData} items)</code>
	/// <para>PUT: api/app/Person/patch</para>
	/// <code><see cref="Person"/> Put_Person(Person model)</code>
	/// <para>PUT: api/app/Person/</para>
	/// <code><see cref="Person"/> Put_PersonDetails(List{PersonDetail} details, int fk_Person)</code>
	/// <para>PUT: api/app/Person/personDetail</para>
	/// <code><see cref="Task{Int32}"/> Method_CheckPersonAlerts(int fk_Person)</code>
	/// <para>PUT: api/app/Person/Method/CheckPersonAlerts</para>
	/// <code><see cref="Person"/> Put_Identifier(int fk_Person, string identifier)</code>
	/// <para>PUT: api/app/Person/Identifier</para>
	/// <code><see cref="WelraRix.Server.Database.BusinessObjects.PersonBO.LoginResult"/> Put_ResetPassword(string loginHash, string newPassword)</code>
	/// <para>PUT: api/app/Person/ResetPassword</para>
	/// </summary>
	public class PersonAPI : _ApiBASE2
	{
		private const string _ApiRoot = @"api/app/Person";

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="httpClient"></param>
		public PersonAPI( HttpClient httpClient )
		{
			// Stores the client in the base-class field that every method sends through. Every
			// path built below is relative, so the client's BaseAddress must be set before the
			// first call: HttpClient cannot send a relative URI without it. The same client
			// instance is used for all calls made through this object.
			this._httpClient = httpClient;
		}

		/// <summary>
		/// GET: api/app/Person/CheckinSummary
		/// </summary>
		/// <param name="fk_Person"></param>
		/// <param name="startDate"></param>
		/// <param name="endDate"></param>
		/// <returns><see cref="BookingCheckin"/> object List </returns>
		public async Task<List<BookingCheckin>> Get_CheckinSummary(int fk_Person, DateTime startDate, DateTime endDate)
		{
			// The start time is taken before the query is built, so both timings reported later
			// include parameter building and logging as well as the network round trip and the
			// body read.
			var startDateTime = DateTime.Now;
			// cacheDuration is the lifetime later passed to CacheAdd. At 0 the cache check below
			// is short-circuited and nothing is stored, so each call goes to the server. A
			// positive value turns on both the lookup and the store for this method only.
			var cacheDuration = 0;

			/// Prepare output, works in async/await scenario
			List<BookingCheckin> output = null;
			// ParseQueryString on an empty string yields an empty, writable collection. Its
			// ToString URL-encodes each name and value and joins the pairs with & in the order
			// they were added, which is what lets it serve as a query builder here.
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			parameters.Add("fk_Person", fk_Person.ToString());
			// Both range bounds are converted by the base class's FormatIsoDate, in the same way.
			// No check is made here that startDate comes before endDate, so a reversed range is
			// sent to the server unchanged.
			parameters.Add("startDate", FormatIsoDate(startDate));
			parameters.Add("endDate", FormatIsoDate(endDate));
			// ApiVer is added last in every method of this class, after the endpoint's own
			// parameters, so it always closes the query and also becomes part of the cache key.
			parameters.Add("ApiVer", ApiVersion);

			// Concatenation calls the collection's ToString, giving for fk_Person 42 a path like
			// api/app/Person/CheckinSummary?fk_Person=42&startDate=…&endDate=…&ApiVer=…. The same
			// string is the request URI, the log text and the cache key.
			var path = $"api/app/Person/CheckinSummary?" + parameters;
			// The path is logged before sending, so a request that later hangs or throws still
			// leaves a record of what was attempted.
			this.Log($"API_GET {path}");

			// Because || short-circuits, CacheGet is reached only when cacheDuration is non-zero.
			// On a hit it fills output and the whole request block is skipped; on a miss it
			// returns false and the request goes out.
			if (cacheDuration == 0 || (!CacheGet( path, out output)))
			{
				// GetAsync completes once the response headers arrive. A network failure or
				// timeout throws from here as HttpRequestException or TaskCanceledException and
				// goes straight to the caller, bypassing the error logging in the else branch
				// below.
				var response = await _httpClient.GetAsync(path);
				// tsRequest is taken between the two awaits, so it measures the time until headers
				// arrived and leaves out reading the body.
				var tsRequest = DateTime.Now - startDateTime;
				// The body is read before the status check because both branches need it: the
				// success branch deserializes it and the error branch extracts the server's
				// message from it.
				var content = await response.Content.ReadAsStringAsync();

				// IsSuccessStatusCode is true for codes 200 to 299 only. Every 4xx and 5xx, and
				// any 3xx the handler did not follow, goes to the error branch.
				if (response.IsSuccessStatusCode)
				{
					// Newtonsoft maps a JSON array onto the list; an empty array gives an empty
					// list and a literal null body gives null. Malformed JSON throws from here and
					// reaches the caller without passing through the error logging below.
					output = JsonConvert.DeserializeObject<List<BookingCheckin>>(content);

					/// Debug Output Length
					this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}");

					// Only a positive lifetime stores the result, keyed by the full path, so a
					// later call with identical parameters and the same ApiVer would hit the same
					// entry while any change to a value makes a new key.
					if (cacheDuration > 0)
					{
						CacheAdd(path, cacheDuration, output);
					}

					// tsRequestProcessing adds body reading and deserialization on top of
					// tsRequest. For example 0.420s here against a tsRequest of 0.300s means
					// 0.120s went to reading and parsing on the client.
					var tsRequestProcessing = DateTime.Now - startDateTime;

					// LogApi receives the path, both timings and two sizes: path.Length and
					// content.Length, both counted in characters of the decoded strings.
					LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);
				}
				else
				{
					// A 404 is checked before the body is parsed and raises a fixed message about
					// the connection, so any detail the server put in a 404 body is dropped and
					// nothing is logged as critical for it.
					if( response.StatusCode == HttpStatusCode.NotFound )
					{
						throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
					}

					// JsonErrorMsg.Read builds an error object from the body and the response; its
					// Message is used both in the log line and in the exception, so the two always
					// agree.
					var error = JsonErrorMsg.Read(content, response);
					// The logged message joins the client's BaseAddress and the relative path into
					// the full address and adds the numeric status, for example 500, so the log
					// shows exactly which request failed and how.
					var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
					// Logging happens before the throw, so the failure is recorded even if the
					// caller catches and ignores the exception.
					this.LogCritical($"API_ERROR: {path}", msg);
					// Only the server's message travels in the exception; the status code and the
					// path are kept in the log line above.
					throw new NxApiException(description: error.Message);
				}
			}

			// Every non-success path has thrown by now, so reaching here means success. Output is
			// null only when the server sent a JSON null or, with caching on, a null was cached.
			return output;
		}

		/// <summary>
		/// GET: api/app/Person/customer
		/// </summary>
		/// <param name="fk_Person"></param>
		/// <returns><see cref="Customer"/> object </returns>
		public async Task<Customer> Get_CustomerForPerson(int fk_Person)
		{
			// Same GET flow as Get_CheckinSummary, with fk_Person as the only endpoint parameter
			// and a single Customer object as the result instead of a list.
			var startDateTime = DateTime.Now;
			var cacheDuration = 0;

			/// Prepare output, works in async/await scenario
			Customer output = null;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			// fk_Person is sent as its decimal text with no range check, so 0 or a negative id
			// reaches the server unchanged, for example fk_Person=0 or fk_Person=-1.
			parameters.Add("fk_Person", fk_Person.ToString());
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/customer?" + parameters;
			this.Log($"API_GET {path}");

			if (cacheDuration == 0 || (!CacheGet( path, out output)))
			{
				var response = await _httpClient.GetAsync(path);
				var tsRequest = DateTime.Now - startDateTime;
				var content = await response.Content.ReadAsStringAsync();

				if (response.IsSuccessStatusCode)
				{
					// A JSON object maps onto Customer by property name; properties absent from
					// the JSON keep their default values, and JSON properties with no matching
					// member are ignored under Newtonsoft's default settings.
					output = JsonConvert.DeserializeObject<Customer>(content);

					/// Debug Output Length
					this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}");

					if (cacheDuration > 0)
					{
						CacheAdd(path, cacheDuration, output);
					}

					var tsRequestProcessing = DateTime.Now - startDateTime;

					LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);
				}
				else
				{
					// Any 404 on this route, whatever its cause on the server, raises the same
					// fixed connection message as every other method here.
					if( response.StatusCode == HttpStatusCode.NotFound )
					{
						throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
					}

					var error = JsonErrorMsg.Read(content, response);
					var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
					this.LogCritical($"API_ERROR: {path}", msg);
					throw new NxApiException(description: error.Message);
				}
			}

			// Returns the deserialized Customer, or null when the reply body is a JSON null.
			return output;
		}

		/// <summary>
		/// GET: api/app/Person/login
		/// </summary>
		/// <param name="emailAddress"></param>
		/// <param name="password"></param>
		/// <returns>WelraRix.Server.Database.BusinessObjects.PersonBO.LoginResult object </returns>
		public async Task<LoginResult> Get_Login(string emailAddress, string password)
		{
			// Credential login: same GET flow as the other reads, except that a second, masked
			// copy of the path is built and every log call in this method uses that copy.
			var startDateTime = DateTime.Now;
			var cacheDuration = 0;

			/// Prepare output, works in async/await scenario
			LoginResult output = null;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			// A null email or password is replaced by an empty string, so both parameters always
			// appear in the query, for example emailAddress=&password= when both are null.
			parameters.Add("emailAddress", emailAddress ?? "");
			// The password is URL-encoded like every other value, so special characters cannot
			// break the query; a password of a+b is sent as a%2bb rather than being read as a
			// space.
			parameters.Add("password", password ?? "");
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/login?" + parameters;
			// The already-encoded query is parsed back into a separate collection, so masking that
			// copy leaves the collection used for the real request untouched.
			var logParameters = HttpUtility.ParseQueryString(parameters.ToString());
			// Set replaces the existing value instead of adding a second one, so the masked query
			// holds exactly one password entry. UrlEncode leaves the asterisk unescaped, so the
			// log shows password=*** literally.
			logParameters.Set("password", "***");
			// logPath is passed to every log call and to LogApi in this method, while path is what
			// is sent; the two differ only in the password value.
			var logPath = $"api/app/Person/login?" + logParameters;
			this.Log($"API_GET {logPath}");

			// The cache key here is the unmasked path, so a cached login result would be bound to
			// the exact email and password pair that produced it.
			if (cacheDuration == 0 || (!CacheGet( path, out output)))
			{
				var response = await _httpClient.GetAsync(path);
				var tsRequest = DateTime.Now - startDateTime;
				var content = await response.Content.ReadAsStringAsync();

				if (response.IsSuccessStatusCode)
				{
					// LoginResult is named without qualification thanks to the static using of
					// PersonBO at the top of the file.
					output = JsonConvert.DeserializeObject<LoginResult>(content);

					/// Debug Output Length
					this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {logPath}");

					if (cacheDuration > 0)
					{
						CacheAdd(path, cacheDuration, output);
					}

					var tsRequestProcessing = DateTime.Now - startDateTime;

					// The text logged is logPath but the length passed is path.Length, the real
					// path's. With an 8-character password shown as ***, the two lengths differ by
					// 5.
					LogApi(response, logPath, tsRequest, tsRequestProcessing, path.Length, content.Length);
				}
				else
				{
					if( response.StatusCode == HttpStatusCode.NotFound )
					{
						throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
					}

					var error = JsonErrorMsg.Read(content, response);
					// The error message is built from logPath, so a failed login's critical log
					// also omits the password while still showing the email and ApiVer.
					var msg = $"Request to '{_httpClient.BaseAddress}{logPath}' returned error code {(int)response.StatusCode}: {error.Message}";
					this.LogCritical($"API_ERROR: {logPath}", msg);
					throw new NxApiException(description: error.Message);
				}
			}

			// Returns the LoginResult from the server, or null if it replied with a JSON null.
			return output;
		}

		/// <summary>
		/// GET: api/app/Person/ByIdentifier
		/// </summary>
		/// <param name="identifier"></param>
		/// <returns><see cref="Person"/> object </returns>
		public async Task<Person> Get_ByIdentifier(string identifier)
		{
			// Looks up one Person by an identifier string, using the same GET flow as the other
			// single-object reads in this class.
			var startDateTime = DateTime.Now;
			var cacheDuration = 0;

			/// Prepare output, works in async/await scenario
			Person output = null;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			// A null identifier is sent as identifier= with an empty value. The text is
			// URL-encoded, so an identifier such as A&B becomes A%26B and cannot split into an
			// extra query parameter.
			parameters.Add("identifier", identifier ?? "");
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/ByIdentifier?" + parameters;
			this.Log($"API_GET {path}");

			if (cacheDuration == 0 || (!CacheGet( path, out output)))
			{
				var response = await _httpClient.GetAsync(path);
				var tsRequest = DateTime.Now - startDateTime;
				var content = await response.Content.ReadAsStringAsync();

				if (response.IsSuccessStatusCode)
				{
					// A single Person object is expected in the reply; an identifier with no match
					// comes back either as a JSON null, returned as null, or as an error status,
					// which throws.
					output = JsonConvert.DeserializeObject<Person>(content);

					/// Debug Output Length
					this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}");

					if (cacheDuration > 0)
					{
						CacheAdd(path, cacheDuration, output);
					}

					var tsRequestProcessing = DateTime.Now - startDateTime;

					LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);
				}
				else
				{
					if( response.StatusCode == HttpStatusCode.NotFound )
					{
						throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
					}

					var error = JsonErrorMsg.Read(content, response);
					var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
					this.LogCritical($"API_ERROR: {path}", msg);
					throw new NxApiException(description: error.Message);
				}
			}

			return output;
		}

		/// <summary>
		/// GET: api/app/Person/login/related
		/// </summary>
		/// <param name="loginHash"></param>
		/// <returns>WelraRix.Server.Database.BusinessObjects.PersonBO.LoginResult object List </returns>
		public async Task<List<LoginResult>> Get_LoginRelated(string loginHash)
		{
			// Takes a login hash and returns a list of LoginResult entries, following the same GET
			// flow as the other list reads.
			var startDateTime = DateTime.Now;
			var cacheDuration = 0;

			/// Prepare output, works in async/await scenario
			List<LoginResult> output = null;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			// loginHash is passed through unchanged apart from URL encoding; a null hash becomes
			// an empty value and the request is still sent.
			parameters.Add("loginHash", loginHash ?? "");
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/login/related?" + parameters;
			this.Log($"API_GET {path}");

			if (cacheDuration == 0 || (!CacheGet( path, out output)))
			{
				var response = await _httpClient.GetAsync(path);
				var tsRequest = DateTime.Now - startDateTime;
				var content = await response.Content.ReadAsStringAsync();

				if (response.IsSuccessStatusCode)
				{
					// The reply must be a JSON array; an empty array yields an empty list rather
					// than null, so callers can iterate the result without a null check in that
					// case.
					output = JsonConvert.DeserializeObject<List<LoginResult>>(content);

					/// Debug Output Length
					this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}");

					if (cacheDuration > 0)
					{
						CacheAdd(path, cacheDuration, output);
					}

					var tsRequestProcessing = DateTime.Now - startDateTime;

					LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);
				}
				else
				{
					if( response.StatusCode == HttpStatusCode.NotFound )
					{
						throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
					}

					var error = JsonErrorMsg.Read(content, response);
					var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
					this.LogCritical($"API_ERROR: {path}", msg);
					throw new NxApiException(description: error.Message);
				}
			}

			return output;
		}

		/// <summary>
		/// GET: api/app/Person/login/persons
		/// </summary>
		/// <param name="loginHash"></param>
		/// <returns><see cref="Person"/> object List </returns>
		public async Task<List<Person>> Get_LoginPersons(string loginHash)
		{
			// Same hash-based query as Get_LoginRelated on a different route, returning full
			// Person objects instead of LoginResult entries.
			var startDateTime = DateTime.Now;
			var cacheDuration = 0;

			/// Prepare output, works in async/await scenario
			List<Person> output = null;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			parameters.Add("loginHash", loginHash ?? "");
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/login/persons?" + parameters;
			this.Log($"API_GET {path}");

			if (cacheDuration == 0 || (!CacheGet( path, out output)))
			{
				var response = await _httpClient.GetAsync(path);
				var tsRequest = DateTime.Now - startDateTime;
				var content = await response.Content.ReadAsStringAsync();

				if (response.IsSuccessStatusCode)
				{
					// Each element of the JSON array becomes one Person; the list keeps the order
					// the server sent.
					output = JsonConvert.DeserializeObject<List<Person>>(content);

					/// Debug Output Length
					this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}");

					if (cacheDuration > 0)
					{
						CacheAdd(path, cacheDuration, output);
					}

					var tsRequestProcessing = DateTime.Now - startDateTime;

					LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);
				}
				else
				{
					if( response.StatusCode == HttpStatusCode.NotFound )
					{
						throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
					}

					var error = JsonErrorMsg.Read(content, response);
					var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
					this.LogCritical($"API_ERROR: {path}", msg);
					throw new NxApiException(description: error.Message);
				}
			}

			return output;
		}

		/// <summary>
		/// GET: api/app/Person/Login
		/// </summary>
		/// <param name="loginHash"></param>
		/// <returns>WelraRix.Server.Database.BusinessObjects.PersonBO.LoginResult object </returns>
		public async Task<LoginResult> Get_Login(string loginHash)
		{
			// Overload of Get_Login chosen by argument count: one string selects this hash-based
			// call, two strings select the email and password call. Its route is spelled with a
			// capital L, api/app/Person/Login.
			var startDateTime = DateTime.Now;
			var cacheDuration = 0;

			/// Prepare output, works in async/await scenario
			LoginResult output = null;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			// Only the hash is sent, and no masked log copy is built here, so the whole path
			// including the hash is logged as is.
			parameters.Add("loginHash", loginHash ?? "");
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/Login?" + parameters;
			this.Log($"API_GET {path}");

			if (cacheDuration == 0 || (!CacheGet( path, out output)))
			{
				var response = await _httpClient.GetAsync(path);
				var tsRequest = DateTime.Now - startDateTime;
				var content = await response.Content.ReadAsStringAsync();

				if (response.IsSuccessStatusCode)
				{
					// Returns the same LoginResult type as the credential overload, so callers can
					// handle both login routes with one code path.
					output = JsonConvert.DeserializeObject<LoginResult>(content);

					/// Debug Output Length
					this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}");

					if (cacheDuration > 0)
					{
						CacheAdd(path, cacheDuration, output);
					}

					var tsRequestProcessing = DateTime.Now - startDateTime;

					LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);
				}
				else
				{
					if( response.StatusCode == HttpStatusCode.NotFound )
					{
						throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
					}

					var error = JsonErrorMsg.Read(content, response);
					var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
					this.LogCritical($"API_ERROR: {path}", msg);
					throw new NxApiException(description: error.Message);
				}
			}

			return output;
		}

		/// <summary>
		/// GET: api/app/Person/membership/people
		/// </summary>
		/// <param name="fk_PersonMembership"></param>
		/// <returns><see cref="Person"/> object List </returns>
		public async Task<List<Person>> Get_MembershipPeople(int fk_PersonMembership)
		{
			// Takes a membership key and returns the people linked to it as a list, through the
			// same GET flow.
			var startDateTime = DateTime.Now;
			var cacheDuration = 0;

			/// Prepare output, works in async/await scenario
			List<Person> output = null;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			// The key is named fk_PersonMembership in the query; its value is sent as decimal text
			// with no range check.
			parameters.Add("fk_PersonMembership", fk_PersonMembership.ToString());
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/membership/people?" + parameters;
			this.Log($"API_GET {path}");

			if (cacheDuration == 0 || (!CacheGet( path, out output)))
			{
				var response = await _httpClient.GetAsync(path);
				var tsRequest = DateTime.Now - startDateTime;
				var content = await response.Content.ReadAsStringAsync();

				if (response.IsSuccessStatusCode)
				{
					// An empty JSON array gives an empty list, distinct from the null that a JSON
					// null body would give.
					output = JsonConvert.DeserializeObject<List<Person>>(content);

					/// Debug Output Length
					this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}");

					if (cacheDuration > 0)
					{
						CacheAdd(path, cacheDuration, output);
					}

					var tsRequestProcessing = DateTime.Now - startDateTime;

					LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);
				}
				else
				{
					if( response.StatusCode == HttpStatusCode.NotFound )
					{
						throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
					}

					var error = JsonErrorMsg.Read(content, response);
					var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
					this.LogCritical($"API_ERROR: {path}", msg);
					throw new NxApiException(description: error.Message);
				}
			}

			return output;
		}

		/// <summary>
		/// GET: api/app/Person/
		/// </summary>
		/// <param name="fk_Person"></param>
		/// <returns><see cref="Person"/> object </returns>
		public async Task<Person> Get_Person(int fk_Person)
		{
			// Reads one Person by key from the root of the person route.
			var startDateTime = DateTime.Now;
			var cacheDuration = 0;

			/// Prepare output, works in async/await scenario
			Person output = null;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			parameters.Add("fk_Person", fk_Person.ToString());
			parameters.Add("ApiVer", ApiVersion);

			// The path ends in a slash before the query, api/app/Person/?fk_Person=…, addressing
			// the route's root with the key as a parameter; Put_Person uses the same root with
			// PUT.
			var path = $"api/app/Person/?" + parameters;
			this.Log($"API_GET {path}");

			if (cacheDuration == 0 || (!CacheGet( path, out output)))
			{
				var response = await _httpClient.GetAsync(path);
				var tsRequest = DateTime.Now - startDateTime;
				var content = await response.Content.ReadAsStringAsync();

				if (response.IsSuccessStatusCode)
				{
					// The reply is one Person object; a JSON null gives null.
					output = JsonConvert.DeserializeObject<Person>(content);

					/// Debug Output Length
					this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}");

					if (cacheDuration > 0)
					{
						CacheAdd(path, cacheDuration, output);
					}

					var tsRequestProcessing = DateTime.Now - startDateTime;

					LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);
				}
				else
				{
					if( response.StatusCode == HttpStatusCode.NotFound )
					{
						throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
					}

					var error = JsonErrorMsg.Read(content, response);
					var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
					this.LogCritical($"API_ERROR: {path}", msg);
					throw new NxApiException(description: error.Message);
				}
			}

			return output;
		}

		/// <summary>
		/// GET: api/app/Person/Alerts
		/// </summary>
		/// <param name="fk_Person"></param>
		/// <returns><see cref="PersonDetail"/> object List </returns>
		public async Task<List<PersonDetail>> Get_Alerts(int fk_Person)
		{
			// Returns a person's alerts as PersonDetail entries, the same element type used by
			// Get_Detail and Get_Details.
			var startDateTime = DateTime.Now;
			var cacheDuration = 0;

			/// Prepare output, works in async/await scenario
			List<PersonDetail> output = null;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			parameters.Add("fk_Person", fk_Person.ToString());
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/Alerts?" + parameters;
			this.Log($"API_GET {path}");

			if (cacheDuration == 0 || (!CacheGet( path, out output)))
			{
				var response = await _httpClient.GetAsync(path);
				var tsRequest = DateTime.Now - startDateTime;
				var content = await response.Content.ReadAsStringAsync();

				if (response.IsSuccessStatusCode)
				{
					// Each JSON array element becomes one PersonDetail; an empty array means the
					// server returned no alerts for that key.
					output = JsonConvert.DeserializeObject<List<PersonDetail>>(content);

					/// Debug Output Length
					this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}");

					if (cacheDuration > 0)
					{
						CacheAdd(path, cacheDuration, output);
					}

					var tsRequestProcessing = DateTime.Now - startDateTime;

					LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);
				}
				else
				{
					if( response.StatusCode == HttpStatusCode.NotFound )
					{
						throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
					}

					var error = JsonErrorMsg.Read(content, response);
					var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
					this.LogCritical($"API_ERROR: {path}", msg);
					throw new NxApiException(description: error.Message);
				}
			}

			return output;
		}

		/// <summary>
		/// GET: api/app/Person/PersonMembership
		/// </summary>
		/// <param name="fk_PersonMembership"></param>
		/// <returns><see cref="Person"/> object </returns>
		public async Task<Person> Get_PersonMembership(int fk_PersonMembership)
		{
			// Takes a membership key yet returns a single Person, unlike Get_MembershipPeople,
			// which returns a list for the same kind of key.
			var startDateTime = DateTime.Now;
			var cacheDuration = 0;

			/// Prepare output, works in async/await scenario
			Person output = null;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			// The parameter name fk_PersonMembership matches Get_MembershipPeople, but the route
			// here is PersonMembership.
			parameters.Add("fk_PersonMembership", fk_PersonMembership.ToString());
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/PersonMembership?" + parameters;
			this.Log($"API_GET {path}");

			if (cacheDuration == 0 || (!CacheGet( path, out output)))
			{
				var response = await _httpClient.GetAsync(path);
				var tsRequest = DateTime.Now - startDateTime;
				var content = await response.Content.ReadAsStringAsync();

				if (response.IsSuccessStatusCode)
				{
					// A single JSON object is mapped onto Person; a JSON null gives null.
					output = JsonConvert.DeserializeObject<Person>(content);

					/// Debug Output Length
					this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}");

					if (cacheDuration > 0)
					{
						CacheAdd(path, cacheDuration, output);
					}

					var tsRequestProcessing = DateTime.Now - startDateTime;

					LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);
				}
				else
				{
					if( response.StatusCode == HttpStatusCode.NotFound )
					{
						throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
					}

					var error = JsonErrorMsg.Read(content, response);
					var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
					this.LogCritical($"API_ERROR: {path}", msg);
					throw new NxApiException(description: error.Message);
				}
			}

			return output;
		}

		/// <summary>
		/// GET: api/app/Person/PersonMembershipPerson
		/// </summary>
		/// <param name="fk_PersonMembershipPerson"></param>
		/// <returns><see cref="Person"/> object </returns>
		public async Task<Person> Get_PersonMembershipPerson(int fk_PersonMembershipPerson)
		{
			// Takes a key named fk_PersonMembershipPerson and returns a single Person through the
			// same GET flow.
			var startDateTime = DateTime.Now;
			var cacheDuration = 0;

			/// Prepare output, works in async/await scenario
			Person output = null;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			parameters.Add("fk_PersonMembershipPerson", fk_PersonMembershipPerson.ToString());
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/PersonMembershipPerson?" + parameters;
			this.Log($"API_GET {path}");

			if (cacheDuration == 0 || (!CacheGet( path, out output)))
			{
				var response = await _httpClient.GetAsync(path);
				var tsRequest = DateTime.Now - startDateTime;
				var content = await response.Content.ReadAsStringAsync();

				if (response.IsSuccessStatusCode)
				{
					// Only one object is expected; a JSON array here would fail to deserialize
					// into Person and throw to the caller.
					output = JsonConvert.DeserializeObject<Person>(content);

					/// Debug Output Length
					this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}");

					if (cacheDuration > 0)
					{
						CacheAdd(path, cacheDuration, output);
					}

					var tsRequestProcessing = DateTime.Now - startDateTime;

					LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);
				}
				else
				{
					if( response.StatusCode == HttpStatusCode.NotFound )
					{
						throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
					}

					var error = JsonErrorMsg.Read(content, response);
					var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
					this.LogCritical($"API_ERROR: {path}", msg);
					throw new NxApiException(description: error.Message);
				}
			}

			return output;
		}

		/// <summary>
		/// GET: api/app/Person/personDetail
		/// </summary>
		/// <param name="fk_Person"></param>
		/// <returns><see cref="PersonDetail"/> object List </returns>
		public async Task<List<PersonDetail>> Get_Detail(int fk_Person)
		{
			// Reads PersonDetail entries for one person from the personDetail route;
			// Put_PersonDetails writes to the same route with PUT.
			var startDateTime = DateTime.Now;
			var cacheDuration = 0;

			/// Prepare output, works in async/await scenario
			List<PersonDetail> output = null;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			parameters.Add("fk_Person", fk_Person.ToString());
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/personDetail?" + parameters;
			this.Log($"API_GET {path}");

			if (cacheDuration == 0 || (!CacheGet( path, out output)))
			{
				var response = await _httpClient.GetAsync(path);
				var tsRequest = DateTime.Now - startDateTime;
				var content = await response.Content.ReadAsStringAsync();

				if (response.IsSuccessStatusCode)
				{
					// The JSON array maps onto a list of PersonDetail; the same type is what
					// Put_PersonDetails sends back in its request body.
					output = JsonConvert.DeserializeObject<List<PersonDetail>>(content);

					/// Debug Output Length
					this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}");

					if (cacheDuration > 0)
					{
						CacheAdd(path, cacheDuration, output);
					}

					var tsRequestProcessing = DateTime.Now - startDateTime;

					LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);
				}
				else
				{
					if( response.StatusCode == HttpStatusCode.NotFound )
					{
						throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
					}

					var error = JsonErrorMsg.Read(content, response);
					var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
					this.LogCritical($"API_ERROR: {path}", msg);
					throw new NxApiException(description: error.Message);
				}
			}

			return output;
		}

		/// <summary>
		/// GET: api/app/Person/History
		/// </summary>
		/// <param name="fk_Person"></param>
		/// <returns><see cref="History"/> object List </returns>
		public async Task<List<History>> Get_History(int fk_Person)
		{
			// Returns a person's History entries as a list, through the same GET flow with
			// fk_Person as the only endpoint parameter.
			var startDateTime = DateTime.Now;
			var cacheDuration = 0;

			/// Prepare output, works in async/await scenario
			List<History> output = null;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			parameters.Add("fk_Person", fk_Person.ToString());
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/History?" + parameters;
			this.Log($"API_GET {path}");

			if (cacheDuration == 0 || (!CacheGet( path, out output)))
			{
				var response = await _httpClient.GetAsync(path);
				var tsRequest = DateTime.Now - startDateTime;
				var content = await response.Content.ReadAsStringAsync();

				if (response.IsSuccessStatusCode)
				{
					// Each array element becomes one History object, in the order the server sent
					// them.
					output = JsonConvert.DeserializeObject<List<History>>(content);

					/// Debug Output Length
					this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}");

					if (cacheDuration > 0)
					{
						CacheAdd(path, cacheDuration, output);
					}

					var tsRequestProcessing = DateTime.Now - startDateTime;

					LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);
				}
				else
				{
					if( response.StatusCode == HttpStatusCode.NotFound )
					{
						throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
					}

					var error = JsonErrorMsg.Read(content, response);
					var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
					this.LogCritical($"API_ERROR: {path}", msg);
					throw new NxApiException(description: error.Message);
				}
			}

			return output;
		}

		/// <summary>
		/// GET: api/app/Person/details
		/// </summary>
		/// <param name="fk_Person"></param>
		/// <returns><see cref="PersonDetail"/> object List </returns>
		public async Task<List<PersonDetail>> Get_Details(int fk_Person)
		{
			// Same parameter and element type as Get_Detail but a different route, details instead
			// of personDetail, so the two may return different sets.
			var startDateTime = DateTime.Now;
			var cacheDuration = 0;

			/// Prepare output, works in async/await scenario
			List<PersonDetail> output = null;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			parameters.Add("fk_Person", fk_Person.ToString());
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/details?" + parameters;
			this.Log($"API_GET {path}");

			if (cacheDuration == 0 || (!CacheGet( path, out output)))
			{
				var response = await _httpClient.GetAsync(path);
				var tsRequest = DateTime.Now - startDateTime;
				var content = await response.Content.ReadAsStringAsync();

				if (response.IsSuccessStatusCode)
				{
					// The JSON array maps onto PersonDetail entries; an empty array gives an empty
					// list.
					output = JsonConvert.DeserializeObject<List<PersonDetail>>(content);

					/// Debug Output Length
					this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}");

					if (cacheDuration > 0)
					{
						CacheAdd(path, cacheDuration, output);
					}

					var tsRequestProcessing = DateTime.Now - startDateTime;

					LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);
				}
				else
				{
					if( response.StatusCode == HttpStatusCode.NotFound )
					{
						throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
					}

					var error = JsonErrorMsg.Read(content, response);
					var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
					this.LogCritical($"API_ERROR: {path}", msg);
					throw new NxApiException(description: error.Message);
				}
			}

			return output;
		}

		/// <summary>
		/// GET: api/app/Person/FromLogin
		/// </summary>
		/// <param name="loginHash"></param>
		/// <param name="fk_Person"></param>
		/// <returns><see cref="Person"/> object </returns>
		public async Task<Person> Get_FromLogin(string loginHash, int fk_Person = 0)
		{
			// Resolves a Person from a login hash, optionally narrowed by fk_Person, through the
			// same GET flow.
			var startDateTime = DateTime.Now;
			var cacheDuration = 0;

			/// Prepare output, works in async/await scenario
			Person output = null;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			// A null hash is sent as an empty value, so loginHash= still appears in the query.
			parameters.Add("loginHash", loginHash ?? "");
			// fk_Person defaults to 0 and is always sent, so a call that omits it still produces
			// fk_Person=0 in the query; the server sees no difference between an omitted key and
			// an explicit 0.
			parameters.Add("fk_Person", fk_Person.ToString());
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/FromLogin?" + parameters;
			this.Log($"API_GET {path}");

			if (cacheDuration == 0 || (!CacheGet( path, out output)))
			{
				var response = await _httpClient.GetAsync(path);
				var tsRequest = DateTime.Now - startDateTime;
				var content = await response.Content.ReadAsStringAsync();

				if (response.IsSuccessStatusCode)
				{
					// A single Person object is expected; a JSON null gives null.
					output = JsonConvert.DeserializeObject<Person>(content);

					/// Debug Output Length
					this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}");

					if (cacheDuration > 0)
					{
						CacheAdd(path, cacheDuration, output);
					}

					var tsRequestProcessing = DateTime.Now - startDateTime;

					LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);
				}
				else
				{
					if( response.StatusCode == HttpStatusCode.NotFound )
					{
						throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
					}

					var error = JsonErrorMsg.Read(content, response);
					var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
					this.LogCritical($"API_ERROR: {path}", msg);
					throw new NxApiException(description: error.Message);
				}
			}

			return output;
		}

		/// <summary>
		/// GET: api/app/Person/MetaData
		/// </summary>
		/// <param name="forOnline"></param>
		/// <returns><see cref="MetaData"/> object </returns>
		public async Task<MetaData> Get_MetaData(bool forOnline = false)
		{
			// Fetches a MetaData object, with one flag that selects a variant on the server.
			var startDateTime = DateTime.Now;
			var cacheDuration = 0;

			/// Prepare output, works in async/await scenario
			MetaData output = null;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			// bool.ToString gives True or False with a capital first letter, so the default call
			// sends forOnline=False.
			parameters.Add("forOnline", forOnline.ToString());
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/MetaData?" + parameters;
			this.Log($"API_GET {path}");

			if (cacheDuration == 0 || (!CacheGet( path, out output)))
			{
				var response = await _httpClient.GetAsync(path);
				var tsRequest = DateTime.Now - startDateTime;
				var content = await response.Content.ReadAsStringAsync();

				if (response.IsSuccessStatusCode)
				{
					// The MetaData object is deserialized whole; with cacheDuration at 0 it is
					// fetched again on every call.
					output = JsonConvert.DeserializeObject<MetaData>(content);

					/// Debug Output Length
					this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}");

					if (cacheDuration > 0)
					{
						CacheAdd(path, cacheDuration, output);
					}

					var tsRequestProcessing = DateTime.Now - startDateTime;

					LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);
				}
				else
				{
					if( response.StatusCode == HttpStatusCode.NotFound )
					{
						throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
					}

					var error = JsonErrorMsg.Read(content, response);
					var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
					this.LogCritical($"API_ERROR: {path}", msg);
					throw new NxApiException(description: error.Message);
				}
			}

			return output;
		}

		/// <summary>
		/// GET: api/app/Person/Persons
		/// </summary>
		/// <param name="ids"></param>
		/// <returns><see cref="Person"/> object List </returns>
		public async Task<List<Person>> Get_Persons(string ids)
		{
			// Fetches several Person objects for a set of keys given as one string.
			var startDateTime = DateTime.Now;
			var cacheDuration = 0;

			/// Prepare output, works in async/await scenario
			List<Person> output = null;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			// ids is one string sent as is; its format is not checked or split here. A comma list
			// such as 1,2,3 is encoded as 1%2c2%2c3 and decoded back by the server before it reads
			// the value.
			parameters.Add("ids", ids ?? "");
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/Persons?" + parameters;
			this.Log($"API_GET {path}");

			if (cacheDuration == 0 || (!CacheGet( path, out output)))
			{
				var response = await _httpClient.GetAsync(path);
				var tsRequest = DateTime.Now - startDateTime;
				var content = await response.Content.ReadAsStringAsync();

				if (response.IsSuccessStatusCode)
				{
					// The reply is a JSON array of Person objects; how many come back depends on
					// how the server reads ids, not on anything checked here.
					output = JsonConvert.DeserializeObject<List<Person>>(content);

					/// Debug Output Length
					this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}");

					if (cacheDuration > 0)
					{
						CacheAdd(path, cacheDuration, output);
					}

					var tsRequestProcessing = DateTime.Now - startDateTime;

					LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);
				}
				else
				{
					if( response.StatusCode == HttpStatusCode.NotFound )
					{
						throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
					}

					var error = JsonErrorMsg.Read(content, response);
					var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
					this.LogCritical($"API_ERROR: {path}", msg);
					throw new NxApiException(description: error.Message);
				}
			}

			return output;
		}

		/// <summary>
		/// GET: api/app/Person/PersonsAll
		/// </summary>
		/// <param name="ids"></param>
		/// <returns>DataTable object </returns>
		public async Task<DataTable> Get_PersonsAll(string ids)
		{
			// Takes the same ids string as Get_Persons but returns an untyped DataTable instead of
			// a list of Person objects.
			var startDateTime = DateTime.Now;
			var cacheDuration = 0;

			/// Prepare output, works in async/await scenario
			DataTable output = null;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			parameters.Add("ids", ids ?? "");
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/PersonsAll?" + parameters;
			this.Log($"API_GET {path}");

			if (cacheDuration == 0 || (!CacheGet( path, out output)))
			{
				var response = await _httpClient.GetAsync(path);
				var tsRequest = DateTime.Now - startDateTime;
				var content = await response.Content.ReadAsStringAsync();

				if (response.IsSuccessStatusCode)
				{
					// Newtonsoft's DataTableConverter reads a JSON array of row objects and builds
					// columns from the row properties it reads, taking their types from the
					// values; a null body gives null.
					output = JsonConvert.DeserializeObject<DataTable>(content);

					/// Debug Output Length
					this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}");

					if (cacheDuration > 0)
					{
						CacheAdd(path, cacheDuration, output);
					}

					var tsRequestProcessing = DateTime.Now - startDateTime;

					LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);
				}
				else
				{
					if( response.StatusCode == HttpStatusCode.NotFound )
					{
						throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
					}

					var error = JsonErrorMsg.Read(content, response);
					var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
					this.LogCritical($"API_ERROR: {path}", msg);
					throw new NxApiException(description: error.Message);
				}
			}

			return output;
		}

		/// <summary>
		/// GET: api/app/Person/search
		/// </summary>
		/// <param name="searchString"></param>
		/// <param name="resultCount"></param>
		/// <param name="role"></param>
		/// <param name="isMembershipSearch"></param>
		/// <returns><see cref="Search"/> object List </returns>
		public async Task<List<Search>> Get_Search(string searchString, int resultCount = 20, int role = 0, bool isMembershipSearch = false)
		{
			// Free-text person search returning Search entries, with a result limit, a role filter
			// and a membership flag.
			var startDateTime = DateTime.Now;
			var cacheDuration = 0;

			/// Prepare output, works in async/await scenario
			List<Search> output = null;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			parameters.Add("searchString", searchString ?? "");
			// resultCount defaults to 20 and is always sent, so the server always receives an
			// explicit limit; no minimum or maximum is enforced here, so 0 or a negative value is
			// sent as given.
			parameters.Add("resultCount", resultCount.ToString());
			// role defaults to 0 and is sent as a plain integer.
			parameters.Add("role", role.ToString());
			// The membership flag is sent as True or False, capitalised by bool.ToString.
			parameters.Add("isMembershipSearch", isMembershipSearch.ToString());
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/search?" + parameters;
			this.Log($"API_GET {path}");

			if (cacheDuration == 0 || (!CacheGet( path, out output)))
			{
				var response = await _httpClient.GetAsync(path);
				var tsRequest = DateTime.Now - startDateTime;
				var content = await response.Content.ReadAsStringAsync();

				if (response.IsSuccessStatusCode)
				{
					// Each JSON array element becomes one Search entry, in the order the server
					// returned them.
					output = JsonConvert.DeserializeObject<List<Search>>(content);

					/// Debug Output Length
					this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}");

					if (cacheDuration > 0)
					{
						CacheAdd(path, cacheDuration, output);
					}

					var tsRequestProcessing = DateTime.Now - startDateTime;

					LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);
				}
				else
				{
					if( response.StatusCode == HttpStatusCode.NotFound )
					{
						throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
					}

					var error = JsonErrorMsg.Read(content, response);
					var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
					this.LogCritical($"API_ERROR: {path}", msg);
					throw new NxApiException(description: error.Message);
				}
			}

			return output;
		}

		/// <summary>
		/// GET: api/app/Person/searchDetailed
		/// </summary>
		/// <param name="firstNameStartsWith"></param>
		/// <param name="lastNameStartsWith"></param>
		/// <param name="emailLike"></param>
		/// <param name="phoneLike"></param>
		/// <param name="roleE"></param>
		/// <returns><see cref="Search"/> object List </returns>
		public async Task<List<Search>> Get_SearchDetailed(string firstNameStartsWith, string lastNameStartsWith, string emailLike, string phoneLike, int roleE = 0)
		{
			// Search by separate filters instead of one text, returning the same Search type as
			// Get_Search.
			var startDateTime = DateTime.Now;
			var cacheDuration = 0;

			/// Prepare output, works in async/await scenario
			List<Search> output = null;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			// Each of the four text filters is always sent, empty when null; for example only
			// lastNameStartsWith=Sm set still sends firstNameStartsWith=, emailLike= and
			// phoneLike= with empty values.
			parameters.Add("firstNameStartsWith", firstNameStartsWith ?? "");
			parameters.Add("lastNameStartsWith", lastNameStartsWith ?? "");
			parameters.Add("emailLike", emailLike ?? "");
			parameters.Add("phoneLike", phoneLike ?? "");
			// The role filter is named roleE here, not role as in Get_Search, and defaults to 0.
			parameters.Add("roleE", roleE.ToString());
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/searchDetailed?" + parameters;
			this.Log($"API_GET {path}");

			if (cacheDuration == 0 || (!CacheGet( path, out output)))
			{
				var response = await _httpClient.GetAsync(path);
				var tsRequest = DateTime.Now - startDateTime;
				var content = await response.Content.ReadAsStringAsync();

				if (response.IsSuccessStatusCode)
				{
					// The result type matches Get_Search, so callers can show both kinds of search
					// through the same code.
					output = JsonConvert.DeserializeObject<List<Search>>(content);

					/// Debug Output Length
					this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}");

					if (cacheDuration > 0)
					{
						CacheAdd(path, cacheDuration, output);
					}

					var tsRequestProcessing = DateTime.Now - startDateTime;

					LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);
				}
				else
				{
					if( response.StatusCode == HttpStatusCode.NotFound )
					{
						throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
					}

					var error = JsonErrorMsg.Read(content, response);
					var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
					this.LogCritical($"API_ERROR: {path}", msg);
					throw new NxApiException(description: error.Message);
				}
			}

			return output;
		}

		/// <summary>
		/// GET: api/app/Person/searchCC
		/// </summary>
		/// <param name="searchString"></param>
		/// <param name="resultCount"></param>
		/// <returns><see cref="Search"/> object List </returns>
		public async Task<List<Search>> Get_SearchCC(string searchString, int resultCount = 20)
		{
			// A second free-text search on the searchCC route, with a text and a result limit
			// only.
			var startDateTime = DateTime.Now;
			var cacheDuration = 0;

			/// Prepare output, works in async/await scenario
			List<Search> output = null;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			parameters.Add("searchString", searchString ?? "");
			// resultCount defaults to 20 as in Get_Search and is sent as decimal text.
			parameters.Add("resultCount", resultCount.ToString());
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/searchCC?" + parameters;
			this.Log($"API_GET {path}");

			if (cacheDuration == 0 || (!CacheGet( path, out output)))
			{
				var response = await _httpClient.GetAsync(path);
				var tsRequest = DateTime.Now - startDateTime;
				var content = await response.Content.ReadAsStringAsync();

				if (response.IsSuccessStatusCode)
				{
					// Returns Search entries, the same type as the other two search methods.
					output = JsonConvert.DeserializeObject<List<Search>>(content);

					/// Debug Output Length
					this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}");

					if (cacheDuration > 0)
					{
						CacheAdd(path, cacheDuration, output);
					}

					var tsRequestProcessing = DateTime.Now - startDateTime;

					LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);
				}
				else
				{
					if( response.StatusCode == HttpStatusCode.NotFound )
					{
						throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
					}

					var error = JsonErrorMsg.Read(content, response);
					var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
					this.LogCritical($"API_ERROR: {path}", msg);
					throw new NxApiException(description: error.Message);
				}
			}

			return output;
		}

		/// <summary>
		/// GET: api/app/Person/IDs/search
		/// </summary>
		/// <param name="searchString"></param>
		/// <param name="withBalance"></param>
		/// <param name="withIdentifier"></param>
		/// <param name="resultCount"></param>
		/// <returns>Integer List </returns>
		public async Task<List<int>> Get_IDs_Search(string searchString, bool withBalance = false, bool withIdentifier = false, int resultCount = 20)
		{
			// Search that returns only integer keys instead of full records, with two optional
			// flags and a result limit.
			var startDateTime = DateTime.Now;
			var cacheDuration = 0;

			/// Prepare output, works in async/await scenario
			List<int> output = null;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			parameters.Add("searchString", searchString ?? "");
			// Both flags are sent as True or False alongside the search text.
			parameters.Add("withBalance", withBalance.ToString());
			parameters.Add("withIdentifier", withIdentifier.ToString());
			// resultCount, 20 by default, is added after the flags and before ApiVer.
			parameters.Add("resultCount", resultCount.ToString());
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/IDs/search?" + parameters;
			this.Log($"API_GET {path}");

			if (cacheDuration == 0 || (!CacheGet( path, out output)))
			{
				var response = await _httpClient.GetAsync(path);
				var tsRequest = DateTime.Now - startDateTime;
				var content = await response.Content.ReadAsStringAsync();

				if (response.IsSuccessStatusCode)
				{
					// The body must be a JSON array of whole numbers; for example [12,57] gives a
					// two-item list, while an element like "x" makes deserialization throw to the
					// caller.
					output = JsonConvert.DeserializeObject<List<int>>(content);

					/// Debug Output Length
					this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}");

					if (cacheDuration > 0)
					{
						CacheAdd(path, cacheDuration, output);
					}

					var tsRequestProcessing = DateTime.Now - startDateTime;

					LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);
				}
				else
				{
					if( response.StatusCode == HttpStatusCode.NotFound )
					{
						throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
					}

					var error = JsonErrorMsg.Read(content, response);
					var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
					this.LogCritical($"API_ERROR: {path}", msg);
					throw new NxApiException(description: error.Message);
				}
			}

			return output;
		}

		/// <summary>
		/// GET: api/app/Person/IDs/Identifier
		/// </summary>
		/// <returns>Integer List </returns>
		public async Task<List<int>> Get_IDs_Identifier()
		{
			// Returns a list of integer keys from the IDs/Identifier route; it takes no arguments.
			var startDateTime = DateTime.Now;
			var cacheDuration = 0;

			/// Prepare output, works in async/await scenario
			List<int> output = null;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			// With no endpoint parameters the query holds ApiVer alone.
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/IDs/Identifier?" + parameters;
			this.Log($"API_GET {path}");

			if (cacheDuration == 0 || (!CacheGet( path, out output)))
			{
				var response = await _httpClient.GetAsync(path);
				var tsRequest = DateTime.Now - startDateTime;
				var content = await response.Content.ReadAsStringAsync();

				if (response.IsSuccessStatusCode)
				{
					// The JSON array of numbers maps onto a list of ints; an empty array gives an
					// empty list.
					output = JsonConvert.DeserializeObject<List<int>>(content);

					/// Debug Output Length
					this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}");

					if (cacheDuration > 0)
					{
						CacheAdd(path, cacheDuration, output);
					}

					var tsRequestProcessing = DateTime.Now - startDateTime;

					LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);
				}
				else
				{
					if( response.StatusCode == HttpStatusCode.NotFound )
					{
						throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
					}

					var error = JsonErrorMsg.Read(content, response);
					var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
					this.LogCritical($"API_ERROR: {path}", msg);
					throw new NxApiException(description: error.Message);
				}
			}

			return output;
		}

		/// <summary>
		/// GET: api/app/Person/WithIdentifier
		/// </summary>
		/// <param name="returnCount"></param>
		/// <returns><see cref="Person"/> object List </returns>
		public async Task<List<Person>> Get_WithIdentifier(int returnCount = 100)
		{
			// Returns up to a requested number of Person objects from the WithIdentifier route.
			var startDateTime = DateTime.Now;
			var cacheDuration = 0;

			/// Prepare output, works in async/await scenario
			List<Person> output = null;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			// returnCount defaults to 100 and is sent as given, with no bound applied on the
			// client.
			parameters.Add("returnCount", returnCount.ToString());
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/WithIdentifier?" + parameters;
			this.Log($"API_GET {path}");

			if (cacheDuration == 0 || (!CacheGet( path, out output)))
			{
				var response = await _httpClient.GetAsync(path);
				var tsRequest = DateTime.Now - startDateTime;
				var content = await response.Content.ReadAsStringAsync();

				if (response.IsSuccessStatusCode)
				{
					// The list length is whatever the server returns; nothing here trims it to
					// returnCount.
					output = JsonConvert.DeserializeObject<List<Person>>(content);

					/// Debug Output Length
					this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}");

					if (cacheDuration > 0)
					{
						CacheAdd(path, cacheDuration, output);
					}

					var tsRequestProcessing = DateTime.Now - startDateTime;

					LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);
				}
				else
				{
					if( response.StatusCode == HttpStatusCode.NotFound )
					{
						throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
					}

					var error = JsonErrorMsg.Read(content, response);
					var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
					this.LogCritical($"API_ERROR: {path}", msg);
					throw new NxApiException(description: error.Message);
				}
			}

			return output;
		}

		/// <summary>
		/// GET: api/app/Person/IDs/Balance
		/// </summary>
		/// <returns>Integer List </returns>
		public async Task<List<int>> Get_IDs_Balance()
		{
			// Returns a list of integer keys from the IDs/Balance route, with no arguments beyond
			// ApiVer.
			var startDateTime = DateTime.Now;
			var cacheDuration = 0;

			/// Prepare output, works in async/await scenario
			List<int> output = null;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			// Only ApiVer is sent, so every call to this method uses the same path.
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/IDs/Balance?" + parameters;
			this.Log($"API_GET {path}");

			if (cacheDuration == 0 || (!CacheGet( path, out output)))
			{
				var response = await _httpClient.GetAsync(path);
				var tsRequest = DateTime.Now - startDateTime;
				var content = await response.Content.ReadAsStringAsync();

				if (response.IsSuccessStatusCode)
				{
					// The body is read as a JSON array of ints, as in the other IDs routes.
					output = JsonConvert.DeserializeObject<List<int>>(content);

					/// Debug Output Length
					this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}");

					if (cacheDuration > 0)
					{
						CacheAdd(path, cacheDuration, output);
					}

					var tsRequestProcessing = DateTime.Now - startDateTime;

					LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);
				}
				else
				{
					if( response.StatusCode == HttpStatusCode.NotFound )
					{
						throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
					}

					var error = JsonErrorMsg.Read(content, response);
					var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
					this.LogCritical($"API_ERROR: {path}", msg);
					throw new NxApiException(description: error.Message);
				}
			}

			return output;
		}

		/// <summary>
		/// GET: api/app/Person/OutstandingBalance
		/// </summary>
		/// <param name="returnCount"></param>
		/// <returns><see cref="Person"/> object List </returns>
		public async Task<List<Person>> Get_OutstandingBalance(int returnCount = 100)
		{
			// Returns up to returnCount Person objects from the OutstandingBalance route.
			var startDateTime = DateTime.Now;
			var cacheDuration = 0;

			/// Prepare output, works in async/await scenario
			List<Person> output = null;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			// returnCount defaults to 100, matching Get_WithIdentifier.
			parameters.Add("returnCount", returnCount.ToString());
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/OutstandingBalance?" + parameters;
			this.Log($"API_GET {path}");

			if (cacheDuration == 0 || (!CacheGet( path, out output)))
			{
				var response = await _httpClient.GetAsync(path);
				var tsRequest = DateTime.Now - startDateTime;
				var content = await response.Content.ReadAsStringAsync();

				if (response.IsSuccessStatusCode)
				{
					// Each array element becomes one Person; the server decides the order and the
					// count.
					output = JsonConvert.DeserializeObject<List<Person>>(content);

					/// Debug Output Length
					this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}");

					if (cacheDuration > 0)
					{
						CacheAdd(path, cacheDuration, output);
					}

					var tsRequestProcessing = DateTime.Now - startDateTime;

					LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);
				}
				else
				{
					if( response.StatusCode == HttpStatusCode.NotFound )
					{
						throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
					}

					var error = JsonErrorMsg.Read(content, response);
					var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
					this.LogCritical($"API_ERROR: {path}", msg);
					throw new NxApiException(description: error.Message);
				}
			}

			return output;
		}

		/// <summary>
		/// GET: api/app/Person/questions
		/// </summary>
		/// <returns><see cref="PersonQuestion"/> object List </returns>
		public async Task<List<PersonQuestion>> Get_Questions()
		{
			// Returns the PersonQuestion list from the questions route; it takes no arguments.
			var startDateTime = DateTime.Now;
			var cacheDuration = 0;

			/// Prepare output, works in async/await scenario
			List<PersonQuestion> output = null;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			// With only ApiVer in the query, each call sends the same path.
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/questions?" + parameters;
			this.Log($"API_GET {path}");

			if (cacheDuration == 0 || (!CacheGet( path, out output)))
			{
				var response = await _httpClient.GetAsync(path);
				var tsRequest = DateTime.Now - startDateTime;
				var content = await response.Content.ReadAsStringAsync();

				if (response.IsSuccessStatusCode)
				{
					// Each element becomes one PersonQuestion; an empty array yields an empty
					// list.
					output = JsonConvert.DeserializeObject<List<PersonQuestion>>(content);

					/// Debug Output Length
					this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: {path}");

					if (cacheDuration > 0)
					{
						CacheAdd(path, cacheDuration, output);
					}

					var tsRequestProcessing = DateTime.Now - startDateTime;

					LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);
				}
				else
				{
					if( response.StatusCode == HttpStatusCode.NotFound )
					{
						throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
					}

					var error = JsonErrorMsg.Read(content, response);
					var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
					this.LogCritical($"API_ERROR: {path}", msg);
					throw new NxApiException(description: error.Message);
				}
			}

			return output;
		}

		/// <summary>
		/// POST: api/app/Person/RequestResetPassword
		/// </summary>
		/// <param name="emailAddress"></param>
		/// <param name="callbackUrl"></param>
		/// <returns>string</returns>
		public async Task<string> Post_RequestResetPassword(string emailAddress, string callbackUrl = "" )
		{
			// Write methods call CacheReset before doing anything else, so it runs even if
			// building the request or the call itself then fails.
			this.CacheReset();
			var startDateTime = DateTime.Now;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			parameters.Add("emailAddress", emailAddress ?? "");
			// callbackUrl defaults to an empty string and a null one is also sent empty. A
			// callback containing ? or & is percent-encoded to %3f and %26, so it arrives as one
			// value and cannot split the query.
			parameters.Add("callbackUrl", callbackUrl ?? "");
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/RequestResetPassword?" + parameters;
			// Writes log with an API_POST or API_PUT prefix instead of API_GET, so the verb can be
			// told apart in the log.
			this.Log($"API_POST {path}");

			// PostAsync is given null content, so the request has no body and everything the
			// server needs is in the query string.
			var response = await _httpClient.PostAsync(path, null);
			var tsRequest = DateTime.Now - startDateTime;
			var content = await response.Content.ReadAsStringAsync();

            // Write calls have no cache branch: each one always goes to the server, and its result
            // is never stored.
            if (response.IsSuccessStatusCode)
            {
    			// The success body must be a JSON string literal; for example "sent" in quotes
    			// yields sent, while a bare unquoted word fails to parse and throws to the caller.
    			var output = JsonConvert.DeserializeObject<string>(content);

				/// Debug Output Length
				this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");

				var tsRequestProcessing = DateTime.Now - startDateTime;

				LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);

				// The value is returned from inside the success branch; the else branch always
				// throws, so no code follows the if.
				return output;
			}
			else
			{
				if( response.StatusCode == HttpStatusCode.NotFound )
				{
					throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
				}

				var error = JsonErrorMsg.Read(content, response);
				var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
				this.LogCritical($"API_ERROR: {path}", msg);
				throw new NxApiException(description: error.Message);
			}
		}

		/// <summary>
		/// PUT: api/app/Person/MembershipPerson
		/// </summary>
		/// <param name="fk_PersonMembership"></param>
		/// <param name="peopleCSV"></param>
		/// <returns>string</returns>
		public async Task<string> Put_MembershipPerson(int fk_PersonMembership, string peopleCSV)
		{
			// Clears the cache and then PUTs a membership key together with a list of people given
			// as one text value.
			this.CacheReset();
			var startDateTime = DateTime.Now;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			parameters.Add("fk_PersonMembership", fk_PersonMembership.ToString());
			// peopleCSV is a single string, URL-encoded like any other value and not split or
			// validated here; a null list is sent as an empty value.
			parameters.Add("peopleCSV", peopleCSV ?? "");
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/MembershipPerson?" + parameters;
			this.Log($"API_PUT {path}");

			// PutAsync with null content: the membership key and the people list travel only in
			// the query string.
			var response = await _httpClient.PutAsync(path, null);
			var tsRequest = DateTime.Now - startDateTime;
			var content = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
    			// As with the other string-returning writes, the reply must be a JSON string
    			// literal.
    			var output = JsonConvert.DeserializeObject<string>(content);

				/// Debug Output Length
				this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");

				var tsRequestProcessing = DateTime.Now - startDateTime;

				LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);

				return output;
			}
			else
			{
				if( response.StatusCode == HttpStatusCode.NotFound )
				{
					throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
				}

				var error = JsonErrorMsg.Read(content, response);
				var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
				this.LogCritical($"API_ERROR: {path}", msg);
				throw new NxApiException(description: error.Message);
			}
		}

		/// <summary>
		/// PUT: api/app/Person/New
		/// </summary>
		/// <param name="model"></param>
		/// <returns>WelraRix.Server.Database.BusinessObjects.PersonBO.LoginResult</returns>
		public async Task<LoginResult> Put_New(Person model)
		{
			// Creates a person by sending the model and returns a LoginResult for it, not the
			// stored Person.
			this.CacheReset();
			var startDateTime = DateTime.Now;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			// ApiVer is the only query parameter; the person data goes in the body.
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/New?" + parameters;
			this.Log($"API_PUT {path}");

			// PutAsJsonAsync serializes model into a JSON request body, unlike the query-only
			// writes in this class.
			var response = await _httpClient.PutAsJsonAsync(path, model);
			var tsRequest = DateTime.Now - startDateTime;
			var content = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
    			// The reply is read as a LoginResult, the same type the login reads return.
    			var output = JsonConvert.DeserializeObject<LoginResult>(content);

				/// Debug Output Length
				this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");

				var tsRequestProcessing = DateTime.Now - startDateTime;

				LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);

				return output;
			}
			else
			{
				if( response.StatusCode == HttpStatusCode.NotFound )
				{
					throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
				}

				var error = JsonErrorMsg.Read(content, response);
				var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
				this.LogCritical($"API_ERROR: {path}", msg);
				throw new NxApiException(description: error.Message);
			}
		}

		/// <summary>
		/// PUT: api/app/Person/patch
		/// </summary>
		/// <param name="items"></param>
		/// <returns>string</returns>
		public async Task<string> Put_Patch(List<PatchData> items)
		{
			// Sends a list of PatchData items in one request and returns a string reply.
			this.CacheReset();
			var startDateTime = DateTime.Now;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/patch?" + parameters;
			this.Log($"API_PUT {path}");

			// The whole list is serialized as one JSON array in the request body; the query
			// carries only ApiVer.
			var response = await _httpClient.PutAsJsonAsync(path, items);
			var tsRequest = DateTime.Now - startDateTime;
			var content = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
    			// The string reply must be a JSON string literal, as in the other string-returning
    			// writes.
    			var output = JsonConvert.DeserializeObject<string>(content);

				/// Debug Output Length
				this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");

				var tsRequestProcessing = DateTime.Now - startDateTime;

				LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);

				return output;
			}
			else
			{
				if( response.StatusCode == HttpStatusCode.NotFound )
				{
					throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
				}

				var error = JsonErrorMsg.Read(content, response);
				var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
				this.LogCritical($"API_ERROR: {path}", msg);
				throw new NxApiException(description: error.Message);
			}
		}

		/// <summary>
		/// PUT: api/app/Person/
		/// </summary>
		/// <param name="model"></param>
		/// <returns><see cref="WelraRix.Server.Database.BusinessObjects.PersonBO.Person"/></returns>
		public async Task<Person> Put_Person(Person model)
		{
			// Saves a full Person model through a PUT to the root route that Get_Person reads with
			// GET.
			this.CacheReset();
			var startDateTime = DateTime.Now;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			parameters.Add("ApiVer", ApiVersion);

			// The trailing slash before the query matches the path used by Get_Person, so the two
			// differ only by verb.
			var path = $"api/app/Person/?" + parameters;
			this.Log($"API_PUT {path}");

			// The model is serialized into the JSON body; the query carries only ApiVer.
			var response = await _httpClient.PutAsJsonAsync(path, model);
			var tsRequest = DateTime.Now - startDateTime;
			var content = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
    			// The returned Person is a new object deserialized from the reply, separate from
    			// the model argument, so the caller must use the return value to see what the
    			// server sent back.
    			var output = JsonConvert.DeserializeObject<Person>(content);

				/// Debug Output Length
				this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");

				var tsRequestProcessing = DateTime.Now - startDateTime;

				LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);

				return output;
			}
			else
			{
				if( response.StatusCode == HttpStatusCode.NotFound )
				{
					throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
				}

				var error = JsonErrorMsg.Read(content, response);
				var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
				this.LogCritical($"API_ERROR: {path}", msg);
				throw new NxApiException(description: error.Message);
			}
		}

		/// <summary>
		/// PUT: api/app/Person/personDetail
		/// </summary>
		/// <param name="details"></param>
		/// <param name="fk_Person"></param>
		/// <returns><see cref="WelraRix.Server.Database.BusinessObjects.PersonBO.Person"/></returns>
		public async Task<Person> Put_PersonDetails(List<PersonDetail> details, int fk_Person)
		{
			// Writes a person's detail list and returns the resulting Person, clearing the cache
			// first like every write.
			this.CacheReset();
			var startDateTime = DateTime.Now;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			// fk_Person goes in the query and the details list in the JSON body; this is the only
			// write in this class that splits its input that way.
			parameters.Add("fk_Person", fk_Person.ToString());
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/personDetail?" + parameters;
			this.Log($"API_PUT {path}");

			// The details list is sent as a JSON array of PersonDetail, the same type Get_Detail
			// reads from this route.
			var response = await _httpClient.PutAsJsonAsync(path, details);
			var tsRequest = DateTime.Now - startDateTime;
			var content = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
    			// The reply is a whole Person, not the detail list that was sent.
    			var output = JsonConvert.DeserializeObject<Person>(content);

				/// Debug Output Length
				this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");

				var tsRequestProcessing = DateTime.Now - startDateTime;

				LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);

				return output;
			}
			else
			{
				if( response.StatusCode == HttpStatusCode.NotFound )
				{
					throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
				}

				var error = JsonErrorMsg.Read(content, response);
				var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
				this.LogCritical($"API_ERROR: {path}", msg);
				throw new NxApiException(description: error.Message);
			}
		}

		/// <summary>
		/// PUT: api/app/Person/Method/CheckPersonAlerts
		/// </summary>
		/// <param name="fk_Person"></param>
		/// <returns>int</returns>
		public async Task<int> Method_CheckPersonAlerts(int fk_Person)
		{
			// Sent with the PUT verb to the Method/CheckPersonAlerts route and, being a write,
			// clears the cache first.
			this.CacheReset();
			var startDateTime = DateTime.Now;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			parameters.Add("fk_Person", fk_Person.ToString());
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/Method/CheckPersonAlerts?" + parameters;
			this.Log($"API_PUT {path}");

			// No body is sent; fk_Person in the query is the only input.
			var response = await _httpClient.PutAsync(path, null);
			var tsRequest = DateTime.Now - startDateTime;
			var content = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
    			// The body must be a JSON number; for example 3 yields 3, and a non-numeric body
    			// throws to the caller.
    			var output = JsonConvert.DeserializeObject<int>(content);

				/// Debug Output Length
				this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");

				var tsRequestProcessing = DateTime.Now - startDateTime;

				LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);

				return output;
			}
			else
			{
				if( response.StatusCode == HttpStatusCode.NotFound )
				{
					throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
				}

				var error = JsonErrorMsg.Read(content, response);
				var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
				this.LogCritical($"API_ERROR: {path}", msg);
				throw new NxApiException(description: error.Message);
			}
		}

		/// <summary>
		/// PUT: api/app/Person/Identifier
		/// </summary>
		/// <param name="fk_Person"></param>
		/// <param name="identifier"></param>
		/// <returns><see cref="WelraRix.Server.Database.BusinessObjects.PersonBO.Person"/></returns>
		public async Task<Person> Put_Identifier(int fk_Person, string identifier)
		{
			// Sets a person's identifier and returns the resulting Person, clearing the cache
			// first.
			this.CacheReset();
			var startDateTime = DateTime.Now;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			parameters.Add("fk_Person", fk_Person.ToString());
			// A null identifier is sent as an empty value, and the text is URL-encoded so
			// characters like & or = stay inside the value.
			parameters.Add("identifier", identifier ?? "");
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/Identifier?" + parameters;
			this.Log($"API_PUT {path}");

			// PutAsync with null content: both inputs travel only in the query string.
			var response = await _httpClient.PutAsync(path, null);
			var tsRequest = DateTime.Now - startDateTime;
			var content = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
    			// The reply is a new Person object deserialized from the body.
    			var output = JsonConvert.DeserializeObject<Person>(content);

				/// Debug Output Length
				this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");

				var tsRequestProcessing = DateTime.Now - startDateTime;

				LogApi(response, path, tsRequest, tsRequestProcessing, path.Length, content.Length);

				return output;
			}
			else
			{
				if( response.StatusCode == HttpStatusCode.NotFound )
				{
					throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
				}

				var error = JsonErrorMsg.Read(content, response);
				var msg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {error.Message}";
				this.LogCritical($"API_ERROR: {path}", msg);
				throw new NxApiException(description: error.Message);
			}
		}

		/// <summary>
		/// PUT: api/app/Person/ResetPassword
		/// </summary>
		/// <param name="loginHash"></param>
		/// <param name="newPassword"></param>
		/// <returns>WelraRix.Server.Database.BusinessObjects.PersonBO.LoginResult</returns>
		public async Task<LoginResult> Put_ResetPassword(string loginHash, string newPassword)
		{
			// Sets a new password for the account behind a login hash and returns a LoginResult;
			// like Get_Login it builds a masked path for logging.
			this.CacheReset();
			var startDateTime = DateTime.Now;
			var parameters = HttpUtility.ParseQueryString(string.Empty);
			parameters.Add("loginHash", loginHash ?? "");
			// A null new password is sent as an empty value, URL-encoded like every other value.
			parameters.Add("newPassword", newPassword ?? "");
			parameters.Add("ApiVer", ApiVersion);

			var path = $"api/app/Person/ResetPassword?" + parameters;
			// The encoded query is parsed into a separate collection so masking leaves the
			// request's own collection unchanged.
			var logParameters = HttpUtility.ParseQueryString(parameters.ToString());
			// Set replaces the newPassword value in that copy with ***, which UrlEncode leaves
			// unescaped in the logged text; loginHash is not masked.
			logParameters.Set("newPassword", "***");
			var logPath = $"api/app/Person/ResetPassword?" + logParameters;
			this.Log($"API_PUT {logPath}");

			// The real path, with the new password, is the one sent; no request body is attached.
			var response = await _httpClient.PutAsync(path, null);
			var tsRequest = DateTime.Now - startDateTime;
			var content = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
    			var output = JsonConvert.DeserializeObject<LoginResult>(content);

				/// Debug Output Length
				this.Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");

				var tsRequestProcessing = DateTime.Now - startDateTime;

				// As in Get_Login, logPath is logged but path.Length is passed, so the reported
				// length is that of the request actually sent.
				LogApi(response, logPath, tsRequest, tsRequestProcessing, path.Length, content.Length);

				return output;
			}
			else
			{
				if( response.StatusCode == HttpStatusCode.NotFound )
				{
					throw new NxApiException(description: $"Invalid connection to the server. Are you running the correct version of the Ibis Client?");
				}

				var error = JsonErrorMsg.Read(content, response);
				// The failure message is built from logPath, so the critical log omits the new
				// password while keeping the hash and status code.
				var msg = $"Request to '{_httpClient.BaseAddress}{logPath}' returned error code {(int)response.StatusCode}: {error.Message}";
				this.LogCritical($"API_ERROR: {logPath}", msg);
				throw new NxApiException(description: error.Message);
			}
		}

	}
}
