/*
 * Client for a point-of-sale HTTP API whose routes all sit under api/app/Pos. Each method builds a
 * URL-encoded query string that ends with ApiVer, sends a GET, POST or PUT through the injected
 * HttpClient, deserializes the JSON reply with Newtonsoft, and logs the path, size and timings.
 * GET methods with a nonzero cacheDuration first look up an in-memory cache keyed on the full
 * relative path, and store fresh results there for that many seconds. Every POST and PUT calls
 * CacheReset before sending, so a read after a write goes back to the server. A 404 reply becomes
 * a fixed NxApiException; any other failure is parsed by JsonErrorMsg, logged as critical and
 * rethrown with the server's message.
 */
using static WelraRix.Server.Database.BusinessObjects.PosBO;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace WelraRix.InternalAPI
{
  /// <summary>
  /// Every public method follows one of two templates: a cache-aware GET, or an uncached write (or,
  /// for Get_Till, an uncached read). The client, ApiVersion, logging, caching and FormatIsoDate
  /// helpers used here are not declared in this class.
  /// </summary>
  public class PosAPI : _ApiBASE2
  {
    /// <summary>
    /// Paths built from this root are relative, so HttpClient resolves them against its
    /// BaseAddress. The error log prints BaseAddress followed by the path for the same reason.
    /// </summary>
    private const string _ApiRoot = "api/app/Pos";
    /// <summary>
    /// Stores the caller's HttpClient in the inherited _httpClient. All requests from this instance
    /// share that client, including its base address and default headers.
    /// </summary>
    public PosAPI(HttpClient httpClient) { _httpClient = httpClient; }

    #region methods that do exist on server

    /// <summary>
    /// Fetches one transaction by fk_transaction and nxID. Results are cached for two seconds under
    /// the full path, so a repeat call with the same pair inside that window returns the stored
    /// object without a request. For example, fk_transaction 42 and nxID "A" give
    /// "api/app/Pos/Transaction?fk_transaction=42&amp;nxID=A&amp;ApiVer=…".
    /// </summary>
    public async Task<PosTransactionObj> Get_Transaction(int fk_transaction, string nxID)
    {
      // The start time is taken before the cache check. Both durations computed below therefore
      // also include the time spent building the path.
      DateTime startDateTime = DateTime.Now;
      HttpResponseMessage response;
      TimeSpan tsRequest;
      string content;
      // Zero disables caching entirely. Any positive value is both the lifetime passed to CacheAdd
      // and the switch that lets CacheGet be consulted.
      int cacheDuration = 2; //seconds
      PosTransactionObj output = null;
      // An empty collection from ParseQueryString URL-encodes its values when turned into a
      // string. A value containing & or = therefore cannot split into extra parameters.
      var args = HttpUtility.ParseQueryString(String.Empty);
      args.Add("fk_transaction", fk_transaction.ToString());
      // A null nxID is sent as an empty value rather than dropped, so the parameter is still
      // present in the query and in the cache key.
      args.Add("nxID", nxID ?? "");
      // ApiVer is part of the path and therefore of the cache key, so entries from a different
      // ApiVersion value never match.
      args.Add("ApiVer", ApiVersion);
      var path = $"{_ApiRoot}/Transaction?{args}";
      Log($"API_GET {path}");
      // Short-circuit order matters here. With cacheDuration 0, CacheGet is never called.
      // Otherwise a cache hit fills output and skips the whole request block, and only the API_GET
      // line above is logged.
      if (cacheDuration == 0 || !CacheGet(path, out output))
      {
        // With the default completion option, GetAsync buffers the whole body before returning.
        // tsRequest therefore covers both sending the request and receiving the body.
        response = await _httpClient.GetAsync(path);
        tsRequest = DateTime.Now - startDateTime;
        // The body is read before the status is checked, because the success path deserializes it
        // and the error path passes it to JsonErrorMsg.Read.
        content = await response.Content.ReadAsStringAsync();
        if (response.IsSuccessStatusCode)
        {
          // If the body is the JSON literal null, output becomes null. That null is then cached
          // and returned like any other result.
          output = JsonConvert.DeserializeObject<PosTransactionObj>(content);
          Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
          // Only a positive duration is stored, matching the guard used for CacheGet above.
          if (cacheDuration > 0)
            CacheAdd(path, cacheDuration, output);
          // tsRequestResponse extends tsRequest with deserialization and caching time. LogApi gets
          // both durations plus the path and content lengths.
          TimeSpan tsRequestResponse = DateTime.Now - startDateTime;
          LogApi(response, path, tsRequest, tsRequestResponse, path.Length, content.Length);
        }
        else
        {
          // Any 404 is reported as a connection or version mismatch rather than as a missing
          // record. The server's body is ignored in this case, and nothing is logged as critical.
          if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
          {
            throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
          }
          // For other failure codes, JsonErrorMsg.Read builds the message from the response body
          // and the response itself.
          JsonErrorMsg errorMessage = JsonErrorMsg.Read(content, response);
          // The logged line joins the base address and path into the full URL and adds the numeric
          // status, for example 500. The thrown exception carries only the message.
          var logMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMessage.Message}";
          LogCritical("API_ERROR: " + path, logMsg);
          // Throwing here means nothing is cached for a failed request, so the next call retries
          // the server.
          throw new NxApiException(errorMessage.Message);
        }
      }
      // Returns the cached object, the freshly deserialized one, or null when the server replied
      // with JSON null.
      return output;

		}

    /// <summary>
    /// Sends a whole transaction as the JSON request body, with updateCustomerMembership in the
    /// query string. Returns the transaction object the server sends back; the result is not
    /// cached.
    /// </summary>
    public async Task<PosTransactionObj> Post_Transaction(PosTransactionObj model, bool updateCustomerMembership)
    {
      // The cache is cleared before the request and even if the request later fails. A
      // Get_Transaction call made within two seconds of this write therefore cannot return a
      // pre-write copy.
      CacheReset();
      DateTime startDateTime = DateTime.Now;
      var args = HttpUtility.ParseQueryString(String.Empty);
      // bool.ToString yields "True" or "False", so the query reads updateCustomerMembership=True
      // or updateCustomerMembership=False.
      args.Add("updateCustomerMembership", updateCustomerMembership.ToString());
      args.Add("ApiVer", ApiVersion);
      var path = $"{_ApiRoot}/Transaction?{args}";
      Log($"API_POST {path}");
      // PostAsJsonAsync serializes the model into the request body. Only the two flags travel in
      // the URL.
      HttpResponseMessage response = await _httpClient.PostAsJsonAsync(path, model);
      TimeSpan tsRequest = DateTime.Now - startDateTime;
      string content = await response.Content.ReadAsStringAsync();
      // Unlike the GET template, this has no cache branch: a successful reply is deserialized and
      // returned directly.
      if (response.IsSuccessStatusCode)
      {
        // The reply is read with Newtonsoft, whatever serializer PostAsJsonAsync used for the
        // request.
        PosTransactionObj output = JsonConvert.DeserializeObject<PosTransactionObj>(content);
        Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
        TimeSpan tsRequestResponse = DateTime.Now - startDateTime;
        LogApi(response, path, tsRequest, tsRequestResponse, path.Length, content.Length);
        return output;
      } 
      else
      {
        // The same 404 mapping as the reads: a missing route is reported as a client/server
        // version mismatch.
        if(response.StatusCode == System.Net.HttpStatusCode.NotFound)
        {
          throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
        }
        JsonErrorMsg errorMessage = JsonErrorMsg.Read(content, response);
        var logMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMessage.Message}";
        LogCritical("API_ERROR: " + path, logMsg);
        throw new NxApiException(errorMessage.Message);
      }

		}

    /// <summary>
    /// Posts a transaction to the CalculatePromtion route and returns the transaction object from
    /// the reply. Like the other writes, it clears the whole read cache before sending.
    /// </summary>
    public async Task<PosTransactionObj> Post_CalculatePromtion(PosTransactionObj model)
    {
      // CacheReset runs even though only a calculation is requested. Any cached transaction,
      // settlement or person read is discarded by this call.
      CacheReset();
      DateTime startDateTime = DateTime.Now;
      var args = HttpUtility.ParseQueryString(String.Empty);
      args.Add("ApiVer", ApiVersion);
      // The route spelling "CalculatePromtion" is part of the URL the server receives, so it must
      // match the server route exactly.
      var path = $"{_ApiRoot}/CalculatePromtion?{args}";
      Log($"API_POST {path}");
      HttpResponseMessage response = await _httpClient.PostAsJsonAsync(path, model);
      TimeSpan tsRequest = DateTime.Now - startDateTime;
      string content = await response.Content.ReadAsStringAsync();
      if (response.IsSuccessStatusCode)
      {
        // Only ApiVer goes in the query string; all transaction data travels in the posted JSON
        // body.
        PosTransactionObj output = JsonConvert.DeserializeObject<PosTransactionObj>(content);
        Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
        TimeSpan tsRequestResponse = DateTime.Now - startDateTime;
        LogApi(response, path, tsRequest, tsRequestResponse, path.Length, content.Length);
        return output;
      } 
      else
      {
        if(response.StatusCode == System.Net.HttpStatusCode.NotFound)
        {
          throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
        }
        JsonErrorMsg errorMessage = JsonErrorMsg.Read(content, response);
        var logMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMessage.Message}";
        LogCritical("API_ERROR: " + path, logMsg);
        throw new NxApiException(errorMessage.Message);
      }

			}

    /// <summary>
    /// Lists settlements for one person. Results are cached for two seconds, and includeVoids is
    /// part of the key, so the True and False variants for the same person are cached separately.
    /// </summary>
    public async Task<List<PersonSettlement>> Get_PersonSettlement(int fk_Person, bool includeVoids = false)
    {
      DateTime startDateTime = DateTime.Now;
      HttpResponseMessage response;
      TimeSpan tsRequest;
      string content;
      int cacheDuration = 2; //seconds
      List<PersonSettlement> output = null;
      var args = HttpUtility.ParseQueryString(String.Empty);
      args.Add("fk_Person", fk_Person.ToString());
      // With the default argument the query carries includeVoids=False, so the server always
      // receives the flag explicitly.
      args.Add("includeVoids", includeVoids.ToString());
      args.Add("ApiVer", ApiVersion);
      var path = $"{_ApiRoot}/person/settlement?{args}";
      Log($"API_GET {path}");
      // A hit inside the two-second window returns the same list instance that was stored by
      // CacheAdd.
      if (cacheDuration == 0 || !CacheGet(path, out output))
      {
        response = await _httpClient.GetAsync(path);
        tsRequest = DateTime.Now - startDateTime;
        content = await response.Content.ReadAsStringAsync();
        if (response.IsSuccessStatusCode)
        {
          // An empty JSON array gives an empty list; a JSON null gives a null list, which is
          // cached and returned.
          output = JsonConvert.DeserializeObject<List<PersonSettlement>>(content);
          Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
          if (cacheDuration > 0)
            CacheAdd(path, cacheDuration, output);
          TimeSpan tsRequestResponse = DateTime.Now - startDateTime;
          LogApi(response, path, tsRequest, tsRequestResponse, path.Length, content.Length);
        }
        else
        {
          if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
          {
            throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
          }
          JsonErrorMsg errorMessage = JsonErrorMsg.Read(content, response);
          var logMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMessage.Message}";
          LogCritical("API_ERROR: " + path, logMsg);
          throw new NxApiException(errorMessage.Message);
        }
      }
      return output;

		}

    /// <summary>
    /// Reads the payment-type list. With cacheDuration 0, every call goes to the server.
    /// </summary>
    public async Task<List<PosPayType>> Get_PosPayType()
    {
      DateTime startDateTime = DateTime.Now;
      HttpResponseMessage response;
      TimeSpan tsRequest;
      string content;
      // To enable caching for this lookup, a positive value here is enough; both the CacheGet and
      // the CacheAdd branches key off this one number.
      int cacheDuration = 0; //seconds
      List<PosPayType> output = null;
      var args = HttpUtility.ParseQueryString(String.Empty);
      args.Add("ApiVer", ApiVersion);
      // The only parameter is ApiVer, so every call of this method produces the same path.
      var path = $"{_ApiRoot}/PosPayType?{args}";
      Log($"API_GET {path}");
      if (cacheDuration == 0 || !CacheGet(path, out output))
      {
        response = await _httpClient.GetAsync(path);
        tsRequest = DateTime.Now - startDateTime;
        content = await response.Content.ReadAsStringAsync();
        if (response.IsSuccessStatusCode)
        {
          // The list is deserialized straight into PosPayType objects from the statically imported
          // PosBO members.
          output = JsonConvert.DeserializeObject<List<PosPayType>>(content);
          Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
          if (cacheDuration > 0)
            CacheAdd(path, cacheDuration, output);
          TimeSpan tsRequestResponse = DateTime.Now - startDateTime;
          LogApi(response, path, tsRequest, tsRequestResponse, path.Length, content.Length);
        }
        else
        {
          if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
          {
            throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
          }
          JsonErrorMsg errorMessage = JsonErrorMsg.Read(content, response);
          var logMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMessage.Message}";
          LogCritical("API_ERROR: " + path, logMsg);
          throw new NxApiException(errorMessage.Message);
        }
      }
      return output;

		}

    /// <summary>
    /// Reads the location list with the same uncached GET template. Each call costs a round trip.
    /// </summary>
    public async Task<List<Location>> Get_Location()
    {
      DateTime startDateTime = DateTime.Now;
      HttpResponseMessage response;
      TimeSpan tsRequest;
      string content;
      // Zero means the CacheGet test is skipped by short-circuit and CacheAdd is never reached.
      int cacheDuration = 0; //seconds
      List<Location> output = null;
      var args = HttpUtility.ParseQueryString(String.Empty);
      args.Add("ApiVer", ApiVersion);
      var path = $"{_ApiRoot}/Location?{args}";
      Log($"API_GET {path}");
      if (cacheDuration == 0 || !CacheGet(path, out output))
      {
        response = await _httpClient.GetAsync(path);
        tsRequest = DateTime.Now - startDateTime;
        content = await response.Content.ReadAsStringAsync();
        if (response.IsSuccessStatusCode)
        {
          // On success the list is returned as deserialized; there is no filtering or sorting on
          // this side.
          output = JsonConvert.DeserializeObject<List<Location>>(content);
          Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
          if (cacheDuration > 0)
            CacheAdd(path, cacheDuration, output);
          TimeSpan tsRequestResponse = DateTime.Now - startDateTime;
          LogApi(response, path, tsRequest, tsRequestResponse, path.Length, content.Length);
        }
        else
        {
          if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
          {
            throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
          }
          JsonErrorMsg errorMessage = JsonErrorMsg.Read(content, response);
          var logMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMessage.Message}";
          LogCritical("API_ERROR: " + path, logMsg);
          throw new NxApiException(errorMessage.Message);
        }
      }
      return output;

		}

    /// <summary>
    /// Reads the POS menu list, uncached, with ApiVer as the only query parameter.
    /// </summary>
    public async Task<List<PosMenu>> Get_PosMenu()
    {
      DateTime startDateTime = DateTime.Now;
      HttpResponseMessage response;
      TimeSpan tsRequest;
      string content;
      int cacheDuration = 0; //seconds
      List<PosMenu> output = null;
      var args = HttpUtility.ParseQueryString(String.Empty);
      args.Add("ApiVer", ApiVersion);
      var path = $"{_ApiRoot}/PosMenu?{args}";
      Log($"API_GET {path}");
      if (cacheDuration == 0 || !CacheGet(path, out output))
      {
        response = await _httpClient.GetAsync(path);
        tsRequest = DateTime.Now - startDateTime;
        content = await response.Content.ReadAsStringAsync();
        if (response.IsSuccessStatusCode)
        {
          // Menu entries are deserialized into PosMenu objects; any property the server adds that
          // PosMenu lacks is skipped by Newtonsoft's default settings.
          output = JsonConvert.DeserializeObject<List<PosMenu>>(content);
          Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
          if (cacheDuration > 0)
            CacheAdd(path, cacheDuration, output);
          TimeSpan tsRequestResponse = DateTime.Now - startDateTime;
          LogApi(response, path, tsRequest, tsRequestResponse, path.Length, content.Length);
        }
        else
        {
          if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
          {
            throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
          }
          JsonErrorMsg errorMessage = JsonErrorMsg.Read(content, response);
          var logMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMessage.Message}";
          LogCritical("API_ERROR: " + path, logMsg);
          throw new NxApiException(errorMessage.Message);
        }
      }
      return output;

		}

    /// <summary>
    /// Reads the account list, uncached.
    /// </summary>
    public async Task<List<Account>> Get_Account()
    {
      DateTime startDateTime = DateTime.Now;
      HttpResponseMessage response;
      TimeSpan tsRequest;
      string content;
      int cacheDuration = 0; //seconds
      List<Account> output = null;
      var args = HttpUtility.ParseQueryString(String.Empty);
      args.Add("ApiVer", ApiVersion);
      var path = $"{_ApiRoot}/Account?{args}";
      Log($"API_GET {path}");
      // Because cacheDuration is 0, the condition is true before CacheGet runs, so output stays
      // null until the request succeeds.
      if (cacheDuration == 0 || !CacheGet(path, out output))
      {
        response = await _httpClient.GetAsync(path);
        tsRequest = DateTime.Now - startDateTime;
        content = await response.Content.ReadAsStringAsync();
        if (response.IsSuccessStatusCode)
        {
          output = JsonConvert.DeserializeObject<List<Account>>(content);
          Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
          if (cacheDuration > 0)
            CacheAdd(path, cacheDuration, output);
          TimeSpan tsRequestResponse = DateTime.Now - startDateTime;
          LogApi(response, path, tsRequest, tsRequestResponse, path.Length, content.Length);
        }
        else
        {
          if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
          {
            throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
          }
          JsonErrorMsg errorMessage = JsonErrorMsg.Read(content, response);
          var logMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMessage.Message}";
          LogCritical("API_ERROR: " + path, logMsg);
          throw new NxApiException(errorMessage.Message);
        }
      }
      return output;

		}

    /// <summary>
    /// Reads the retail item list, uncached. The whole list comes back in one reply with no paging
    /// parameters.
    /// </summary>
    public async Task<List<RetailItem>> Get_RetailItem()
    {
      DateTime startDateTime = DateTime.Now;
      HttpResponseMessage response;
      TimeSpan tsRequest;
      string content;
      int cacheDuration = 0; //seconds
      List<RetailItem> output = null;
      var args = HttpUtility.ParseQueryString(String.Empty);
      args.Add("ApiVer", ApiVersion);
      var path = $"{_ApiRoot}/RetailItem?{args}";
      Log($"API_GET {path}");
      if (cacheDuration == 0 || !CacheGet(path, out output))
      {
        response = await _httpClient.GetAsync(path);
        tsRequest = DateTime.Now - startDateTime;
        content = await response.Content.ReadAsStringAsync();
        if (response.IsSuccessStatusCode)
        {
          // The reply size in the log comes from content.Length, the length of the body string.
          output = JsonConvert.DeserializeObject<List<RetailItem>>(content);
          Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
          if (cacheDuration > 0)
            CacheAdd(path, cacheDuration, output);
          TimeSpan tsRequestResponse = DateTime.Now - startDateTime;
          LogApi(response, path, tsRequest, tsRequestResponse, path.Length, content.Length);
        }
        else
        {
          if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
          {
            throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
          }
          JsonErrorMsg errorMessage = JsonErrorMsg.Read(content, response);
          var logMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMessage.Message}";
          LogCritical("API_ERROR: " + path, logMsg);
          throw new NxApiException(errorMessage.Message);
        }
      }
      return output;

		}

    /// <summary>
    /// Reads the system user list, uncached.
    /// </summary>
    public async Task<List<SysUser>> Get_SysUser()
    {
      DateTime startDateTime = DateTime.Now;
      HttpResponseMessage response;
      TimeSpan tsRequest;
      string content;
      int cacheDuration = 0; //seconds
      List<SysUser> output = null;
      var args = HttpUtility.ParseQueryString(String.Empty);
      args.Add("ApiVer", ApiVersion);
      var path = $"{_ApiRoot}/SysUser?{args}";
      Log($"API_GET {path}");
      if (cacheDuration == 0 || !CacheGet(path, out output))
      {
        // Nothing is retried on failure; an exception from GetAsync itself, such as a network
        // error, propagates unchanged without the API_ERROR log.
        response = await _httpClient.GetAsync(path);
        tsRequest = DateTime.Now - startDateTime;
        content = await response.Content.ReadAsStringAsync();
        if (response.IsSuccessStatusCode)
        {
          output = JsonConvert.DeserializeObject<List<SysUser>>(content);
          Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
          if (cacheDuration > 0)
            CacheAdd(path, cacheDuration, output);
          TimeSpan tsRequestResponse = DateTime.Now - startDateTime;
          LogApi(response, path, tsRequest, tsRequestResponse, path.Length, content.Length);
        }
        else
        {
          if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
          {
            throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
          }
          JsonErrorMsg errorMessage = JsonErrorMsg.Read(content, response);
          var logMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMessage.Message}";
          LogCritical("API_ERROR: " + path, logMsg);
          throw new NxApiException(errorMessage.Message);
        }
      }
      return output;

		}

    /// <summary>
    /// Reads the device list, uncached. Get_Till below asks the server for a single device by name
    /// instead.
    /// </summary>
    public async Task<List<Device>> Get_Device()
    {
      DateTime startDateTime = DateTime.Now;
      HttpResponseMessage response;
      TimeSpan tsRequest;
      string content;
      int cacheDuration = 0; //seconds
      List<Device> output = null;
      var args = HttpUtility.ParseQueryString(String.Empty);
      args.Add("ApiVer", ApiVersion);
      var path = $"{_ApiRoot}/Device?{args}";
      Log($"API_GET {path}");
      if (cacheDuration == 0 || !CacheGet(path, out output))
      {
        response = await _httpClient.GetAsync(path);
        tsRequest = DateTime.Now - startDateTime;
        content = await response.Content.ReadAsStringAsync();
        if (response.IsSuccessStatusCode)
        {
          output = JsonConvert.DeserializeObject<List<Device>>(content);
          Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
          if (cacheDuration > 0)
            CacheAdd(path, cacheDuration, output);
          TimeSpan tsRequestResponse = DateTime.Now - startDateTime;
          LogApi(response, path, tsRequest, tsRequestResponse, path.Length, content.Length);
        }
        else
        {
          if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
          {
            throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
          }
          JsonErrorMsg errorMessage = JsonErrorMsg.Read(content, response);
          var logMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMessage.Message}";
          LogCritical("API_ERROR: " + path, logMsg);
          throw new NxApiException(errorMessage.Message);
        }
      }
      return output;

		}

    /// <summary>
    /// Reads the country list as generic ListItem entries, uncached.
    /// </summary>
    public async Task<List<ListItem>> Get_Countries()
    {
      DateTime startDateTime = DateTime.Now;
      HttpResponseMessage response;
      TimeSpan tsRequest;
      string content;
      int cacheDuration = 0; //seconds
      List<ListItem> output = null;
      var args = HttpUtility.ParseQueryString(String.Empty);
      args.Add("ApiVer", ApiVersion);
      var path = $"{_ApiRoot}/Countries?{args}";
      Log($"API_GET {path}");
      if (cacheDuration == 0 || !CacheGet(path, out output))
      {
        response = await _httpClient.GetAsync(path);
        tsRequest = DateTime.Now - startDateTime;
        content = await response.Content.ReadAsStringAsync();
        if (response.IsSuccessStatusCode)
        {
          output = JsonConvert.DeserializeObject<List<ListItem>>(content);
          Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
          if (cacheDuration > 0)
            CacheAdd(path, cacheDuration, output);
          TimeSpan tsRequestResponse = DateTime.Now - startDateTime;
          LogApi(response, path, tsRequest, tsRequestResponse, path.Length, content.Length);
        }
        else
        {
          if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
          {
            throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
          }
          JsonErrorMsg errorMessage = JsonErrorMsg.Read(content, response);
          var logMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMessage.Message}";
          LogCritical("API_ERROR: " + path, logMsg);
          throw new NxApiException(errorMessage.Message);
        }
      }
      return output;

		}

    /// <summary>
    /// Reads the extra-info list as ListItem entries, uncached, through the same template as
    /// Get_Countries.
    /// </summary>
    public async Task<List<ListItem>> Get_ExtraInfo()
    {
      DateTime startDateTime = DateTime.Now;
      HttpResponseMessage response;
      TimeSpan tsRequest;
      string content;
      int cacheDuration = 0; //seconds
      List<ListItem> output = null;
      var args = HttpUtility.ParseQueryString(String.Empty);
      args.Add("ApiVer", ApiVersion);
      var path = $"{_ApiRoot}/ExtraInfo?{args}";
      Log($"API_GET {path}");
      if (cacheDuration == 0 || !CacheGet(path, out output))
      {
        response = await _httpClient.GetAsync(path);
        tsRequest = DateTime.Now - startDateTime;
        content = await response.Content.ReadAsStringAsync();
        if (response.IsSuccessStatusCode)
        {
          output = JsonConvert.DeserializeObject<List<ListItem>>(content);
          Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
          if (cacheDuration > 0)
            CacheAdd(path, cacheDuration, output);
          TimeSpan tsRequestResponse = DateTime.Now - startDateTime;
          LogApi(response, path, tsRequest, tsRequestResponse, path.Length, content.Length);
        }
        else
        {
          if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
          {
            throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
          }
          JsonErrorMsg errorMessage = JsonErrorMsg.Read(content, response);
          var logMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMessage.Message}";
          LogCritical("API_ERROR: " + path, logMsg);
          throw new NxApiException(errorMessage.Message);
        }
      }
      return output;

		}

    /// <summary>
    /// Searches customers with the caller's keys string. With no caching, each search goes to the
    /// server.
    /// </summary>
    public async Task<List<Customer>> Get_Customers(string keys)
    {
      DateTime startDateTime = DateTime.Now;
      HttpResponseMessage response;
      TimeSpan tsRequest;
      string content;
      int cacheDuration = 0; //seconds
      List<Customer> output = null;
      var args = HttpUtility.ParseQueryString(String.Empty);
      // A null keys value is sent as keys= (empty). What an empty search returns is up to the
      // server.
      args.Add("keys", keys ?? "");
      args.Add("ApiVer", ApiVersion);
      var path = $"{_ApiRoot}/Customers?{args}";
      Log($"API_GET {path}");
      if (cacheDuration == 0 || !CacheGet(path, out output))
      {
        response = await _httpClient.GetAsync(path);
        tsRequest = DateTime.Now - startDateTime;
        content = await response.Content.ReadAsStringAsync();
        if (response.IsSuccessStatusCode)
        {
          output = JsonConvert.DeserializeObject<List<Customer>>(content);
          Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
          if (cacheDuration > 0)
            CacheAdd(path, cacheDuration, output);
          TimeSpan tsRequestResponse = DateTime.Now - startDateTime;
          LogApi(response, path, tsRequest, tsRequestResponse, path.Length, content.Length);
        }
        else
        {
          if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
          {
            throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
          }
          JsonErrorMsg errorMessage = JsonErrorMsg.Read(content, response);
          var logMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMessage.Message}";
          LogCritical("API_ERROR: " + path, logMsg);
          throw new NxApiException(errorMessage.Message);
        }
      }
      return output;

		}

    /// <summary>
    /// Lists gift vouchers for one monthID, sent as its decimal string, uncached.
    /// </summary>
    public async Task<List<GiftVoucher>> Get_GiftVouchers(int monthID)
    {
      DateTime startDateTime = DateTime.Now;
      HttpResponseMessage response;
      TimeSpan tsRequest;
      string content;
      int cacheDuration = 0; //seconds
      List<GiftVoucher> output = null;
      var args = HttpUtility.ParseQueryString(String.Empty);
      // monthID is passed through unchanged; this client does no range check on it.
      args.Add("monthID", monthID.ToString());
      args.Add("ApiVer", ApiVersion);
      var path = $"{_ApiRoot}/GiftVouchers?{args}";
      Log($"API_GET {path}");
      if (cacheDuration == 0 || !CacheGet(path, out output))
      {
        response = await _httpClient.GetAsync(path);
        tsRequest = DateTime.Now - startDateTime;
        content = await response.Content.ReadAsStringAsync();
        if (response.IsSuccessStatusCode)
        {
          output = JsonConvert.DeserializeObject<List<GiftVoucher>>(content);
          Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
          if (cacheDuration > 0)
            CacheAdd(path, cacheDuration, output);
          TimeSpan tsRequestResponse = DateTime.Now - startDateTime;
          LogApi(response, path, tsRequest, tsRequestResponse, path.Length, content.Length);
        }
        else
        {
          if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
          {
            throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
          }
          JsonErrorMsg errorMessage = JsonErrorMsg.Read(content, response);
          var logMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMessage.Message}";
          LogCritical("API_ERROR: " + path, logMsg);
          throw new NxApiException(errorMessage.Message);
        }
      }
      return output;

		}

    /// <summary>
    /// Sets a note on one gift voucher item with a PUT that carries no body. Both the item key and
    /// the text travel in the query string.
    /// </summary>
    public async Task<string> Put_GiftVoucher_Note(int fk_PosTransItem, string noteTxt)
    {
      // The cache is cleared first, so cached person or transaction reads are refetched after this
      // change.
      CacheReset();
      DateTime startDateTime = DateTime.Now;
      var args = HttpUtility.ParseQueryString(String.Empty);
      args.Add("fk_PosTransItem", fk_PosTransItem.ToString());
      // The note text is URL-encoded into the query, so a long note lengthens the URL itself. A
      // null note is sent as an empty value.
      args.Add("noteTxt", noteTxt ?? "");
      args.Add("ApiVer", ApiVersion);
      var path = $"{_ApiRoot}/GiftVoucher/Note?{args}";
      Log($"API_PUT {path}");
      // PutAsync is given null content; the server sees a PUT with no body.
      HttpResponseMessage response = await _httpClient.PutAsync(path, null);
      TimeSpan tsRequest = DateTime.Now - startDateTime;
      string content = await response.Content.ReadAsStringAsync();
      if (response.IsSuccessStatusCode)
      {
        // The reply is read as a JSON string. A quoted literal such as "\"OK\"" yields OK, while
        // an unquoted plain-text body would make Newtonsoft throw.
        string output = JsonConvert.DeserializeObject<string>(content);
        Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
        TimeSpan tsRequestResponse = DateTime.Now - startDateTime;
        LogApi(response, path, tsRequest, tsRequestResponse, path.Length, content.Length);
        return output;
      } 
      else
      {
        if(response.StatusCode == System.Net.HttpStatusCode.NotFound)
        {
          throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
        }
        JsonErrorMsg errorMessage = JsonErrorMsg.Read(content, response);
        var logMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMessage.Message}";
        LogCritical("API_ERROR: " + path, logMsg);
        throw new NxApiException(errorMessage.Message);
      }

		}

    /// <summary>
    /// Sets a gift voucher item's recipient text through the same body-less PUT template as
    /// Put_GiftVoucher_Note.
    /// </summary>
    public async Task<string> Put_GiftVoucher_Recipient(int fk_PosTransItem, string recipientTxt)
    {
      CacheReset();
      DateTime startDateTime = DateTime.Now;
      var args = HttpUtility.ParseQueryString(String.Empty);
      args.Add("fk_PosTransItem", fk_PosTransItem.ToString());
      // A null recipient becomes an empty value, so the parameter is always present in the query.
      args.Add("recipientTxt", recipientTxt ?? "");
      args.Add("ApiVer", ApiVersion);
      var path = $"{_ApiRoot}/GiftVoucher/Recipient?{args}";
      Log($"API_PUT {path}");
      HttpResponseMessage response = await _httpClient.PutAsync(path, null);
      TimeSpan tsRequest = DateTime.Now - startDateTime;
      string content = await response.Content.ReadAsStringAsync();
      if (response.IsSuccessStatusCode)
      {
        string output = JsonConvert.DeserializeObject<string>(content);
        Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
        TimeSpan tsRequestResponse = DateTime.Now - startDateTime;
        LogApi(response, path, tsRequest, tsRequestResponse, path.Length, content.Length);
        return output;
      } 
      else
      {
        if(response.StatusCode == System.Net.HttpStatusCode.NotFound)
        {
          throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
        }
        JsonErrorMsg errorMessage = JsonErrorMsg.Read(content, response);
        var logMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMessage.Message}";
        LogCritical("API_ERROR: " + path, logMsg);
        throw new NxApiException(errorMessage.Message);
      }

		}

    /// <summary>
    /// Sets a gift voucher item's message text, again entirely through the query string.
    /// </summary>
    public async Task<string> Put_GiftVoucher_Message(int fk_PosTransItem, string messageTxt)
    {
      CacheReset();
      DateTime startDateTime = DateTime.Now;
      var args = HttpUtility.ParseQueryString(String.Empty);
      args.Add("fk_PosTransItem", fk_PosTransItem.ToString());
      // The message is URL-encoded when the collection is turned into the query, so line breaks or
      // & in it survive as data.
      args.Add("messageTxt", messageTxt ?? "");
      args.Add("ApiVer", ApiVersion);
      var path = $"{_ApiRoot}/GiftVoucher/Message?{args}";
      Log($"API_PUT {path}");
      HttpResponseMessage response = await _httpClient.PutAsync(path, null);
      TimeSpan tsRequest = DateTime.Now - startDateTime;
      string content = await response.Content.ReadAsStringAsync();
      if (response.IsSuccessStatusCode)
      {
        string output = JsonConvert.DeserializeObject<string>(content);
        Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
        TimeSpan tsRequestResponse = DateTime.Now - startDateTime;
        LogApi(response, path, tsRequest, tsRequestResponse, path.Length, content.Length);
        return output;
      } 
      else
      {
        if(response.StatusCode == System.Net.HttpStatusCode.NotFound)
        {
          throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
        }
        JsonErrorMsg errorMessage = JsonErrorMsg.Read(content, response);
        var logMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMessage.Message}";
        LogCritical("API_ERROR: " + path, logMsg);
        throw new NxApiException(errorMessage.Message);
      }

		}

    /// <summary>
    /// Sets a gift voucher item's expiry. The date is a caller-formatted string rather than a
    /// DateTime.
    /// </summary>
    public async Task<string> Put_GiftVoucher_Expiry(int fk_PosTransItem, string date)
    {
      CacheReset();
      DateTime startDateTime = DateTime.Now;
      var args = HttpUtility.ParseQueryString(String.Empty);
      args.Add("fk_PosTransItem", fk_PosTransItem.ToString());
      // The string is sent exactly as given, unlike the date parameters below that go through
      // FormatIsoDate. The caller decides the format the server receives.
      args.Add("date", date ?? "");
      args.Add("ApiVer", ApiVersion);
      var path = $"{_ApiRoot}/GiftVoucher/Expiry?{args}";
      Log($"API_PUT {path}");
      HttpResponseMessage response = await _httpClient.PutAsync(path, null);
      TimeSpan tsRequest = DateTime.Now - startDateTime;
      string content = await response.Content.ReadAsStringAsync();
      if (response.IsSuccessStatusCode)
      {
        string output = JsonConvert.DeserializeObject<string>(content);
        Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
        TimeSpan tsRequestResponse = DateTime.Now - startDateTime;
        LogApi(response, path, tsRequest, tsRequestResponse, path.Length, content.Length);
        return output;
      } 
      else
      {
        if(response.StatusCode == System.Net.HttpStatusCode.NotFound)
        {
          throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
        }
        JsonErrorMsg errorMessage = JsonErrorMsg.Read(content, response);
        var logMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMessage.Message}";
        LogCritical("API_ERROR: " + path, logMsg);
        throw new NxApiException(errorMessage.Message);
      }

		}

    /// <summary>
    /// Fetches people with their transactions for a comma-separated list of person keys, cached for
    /// two seconds.
    /// </summary>
    public async Task<List<Person>> Get_PersonsTransactions(string fk_PersonCSV)
    {
      DateTime startDateTime = DateTime.Now;
      HttpResponseMessage response;
      TimeSpan tsRequest;
      string content;
      int cacheDuration = 2; //seconds
      List<Person> output = null;
      var args = HttpUtility.ParseQueryString(String.Empty);
      // The CSV is sent as one parameter and is not split or normalized here. "1,2" and "2,1" are
      // different paths and therefore separate cache entries.
      args.Add("fk_PersonCSV", fk_PersonCSV ?? "");
      args.Add("ApiVer", ApiVersion);
      var path = $"{_ApiRoot}/Persons/Transactions?{args}";
      Log($"API_GET {path}");
      // A write through any Put_ or Post_ method clears this cache, so these person lists are
      // refetched after a change.
      if (cacheDuration == 0 || !CacheGet(path, out output))
      {
        response = await _httpClient.GetAsync(path);
        tsRequest = DateTime.Now - startDateTime;
        content = await response.Content.ReadAsStringAsync();
        if (response.IsSuccessStatusCode)
        {
          output = JsonConvert.DeserializeObject<List<Person>>(content);
          Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
          if (cacheDuration > 0)
            CacheAdd(path, cacheDuration, output);
          TimeSpan tsRequestResponse = DateTime.Now - startDateTime;
          LogApi(response, path, tsRequest, tsRequestResponse, path.Length, content.Length);
        }
        else
        {
          if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
          {
            throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
          }
          JsonErrorMsg errorMessage = JsonErrorMsg.Read(content, response);
          var logMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMessage.Message}";
          LogCritical("API_ERROR: " + path, logMsg);
          throw new NxApiException(errorMessage.Message);
        }
      }
      return output;

		}

    /// <summary>
    /// Same as Get_PersonsTransactions, but looks people up by an identifier CSV on the Identifiers
    /// route, also cached for two seconds.
    /// </summary>
    public async Task<List<Person>> Get_PersonsTransactionsIdentifiers(string identifierCSV)
    {
      DateTime startDateTime = DateTime.Now;
      HttpResponseMessage response;
      TimeSpan tsRequest;
      string content;
      int cacheDuration = 2; //seconds
      List<Person> output = null;
      var args = HttpUtility.ParseQueryString(String.Empty);
      // A null CSV is sent as an empty value. The empty string still forms a valid cache key, so
      // an empty result can be cached for two seconds.
      args.Add("identifierCSV", identifierCSV ?? "");
      args.Add("ApiVer", ApiVersion);
      var path = $"{_ApiRoot}/Persons/Transactions/Identifiers?{args}";
      Log($"API_GET {path}");
      if (cacheDuration == 0 || !CacheGet(path, out output))
      {
        response = await _httpClient.GetAsync(path);
        tsRequest = DateTime.Now - startDateTime;
        content = await response.Content.ReadAsStringAsync();
        if (response.IsSuccessStatusCode)
        {
          output = JsonConvert.DeserializeObject<List<Person>>(content);
          Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
          if (cacheDuration > 0)
            CacheAdd(path, cacheDuration, output);
          TimeSpan tsRequestResponse = DateTime.Now - startDateTime;
          LogApi(response, path, tsRequest, tsRequestResponse, path.Length, content.Length);
        }
        else
        {
          if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
          {
            throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
          }
          JsonErrorMsg errorMessage = JsonErrorMsg.Read(content, response);
          var logMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMessage.Message}";
          LogCritical("API_ERROR: " + path, logMsg);
          throw new NxApiException(errorMessage.Message);
        }
      }
      return output;

		}

    /// <summary>
    /// The till (device) of the given name with the operator (Fk_Contact) of its location, or null
    /// when no device has that name.
    /// </summary>
    public async Task<Device> Get_Till(string tillName)
    {
      // Unlike the other reads, this method has no cacheDuration: it never consults or fills the
      // cache, and it does not reset it either.
      DateTime startDateTime = DateTime.Now;
      var args = HttpUtility.ParseQueryString(String.Empty);
      // The till name is URL-encoded into the query, so names with spaces are passed intact.
      args.Add("tillName", tillName ?? "");
      args.Add("ApiVer", ApiVersion);
      var path = $"{_ApiRoot}/Till?{args}";
      Log($"API_GET {path}");
      HttpResponseMessage response = await _httpClient.GetAsync(path);
      TimeSpan tsRequest = DateTime.Now - startDateTime;
      string content = await response.Content.ReadAsStringAsync();
      if (response.IsSuccessStatusCode)
      {
        // A JSON null reply deserializes to a null Device, and that null is returned to the caller
        // as is.
        Device output = JsonConvert.DeserializeObject<Device>(content);
        Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
        TimeSpan tsRequestResponse = DateTime.Now - startDateTime;
        LogApi(response, path, tsRequest, tsRequestResponse, path.Length, content.Length);
        return output;
      }
      else
      {
        // A 404 still means a connection or version problem here, not an unknown till name.
        if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
        {
          throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
        }
        JsonErrorMsg errorMessage = JsonErrorMsg.Read(content, response);
        var logMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMessage.Message}";
        LogCritical("API_ERROR: " + path, logMsg);
        throw new NxApiException(errorMessage.Message);
      }
    }

    /// <summary>
    /// Sends a business unit key with a body-less PUT to the MultiBusinessUnitTill route and
    /// returns the server's string reply.
    /// </summary>
    public async Task<string> Put_MultiBusinessUnitTill(int fk_BusinessUnit)
    {
      // Clearing the cache before this call means reads cached under the previous setting are not
      // reused.
      CacheReset();
      DateTime startDateTime = DateTime.Now;
      var args = HttpUtility.ParseQueryString(String.Empty);
      // The key is sent as its decimal string. Zero or negative values are passed through without
      // a check.
      args.Add("fk_BusinessUnit", fk_BusinessUnit.ToString());
      args.Add("ApiVer", ApiVersion);
      var path = $"{_ApiRoot}/MultiBusinessUnitTill?{args}";
      Log($"API_PUT {path}");
      HttpResponseMessage response = await _httpClient.PutAsync(path, null);
      TimeSpan tsRequest = DateTime.Now - startDateTime;
      string content = await response.Content.ReadAsStringAsync();
      if (response.IsSuccessStatusCode)
      {
        string output = JsonConvert.DeserializeObject<string>(content);
        Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
        TimeSpan tsRequestResponse = DateTime.Now - startDateTime;
        LogApi(response, path, tsRequest, tsRequestResponse, path.Length, content.Length);
        return output;
      } 
      else
      {
        if(response.StatusCode == System.Net.HttpStatusCode.NotFound)
        {
          throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
        }
        JsonErrorMsg errorMessage = JsonErrorMsg.Read(content, response);
        var logMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMessage.Message}";
        LogCritical("API_ERROR: " + path, logMsg);
        throw new NxApiException(errorMessage.Message);
      }

		}

    /// <summary>
    /// Asks the server to calculate tour commissions for one date, optionally limited to one tour
    /// code. It is sent as a PUT with no body, and the string reply is returned.
    /// </summary>
    public async Task<string> Method_CalculateTourCommissions(DateTime date, string tourCode = "")
    {
      CacheReset();
      DateTime startDateTime = DateTime.Now;
      var args = HttpUtility.ParseQueryString(String.Empty);
      // FormatIsoDate turns the DateTime into the query value. Get_TourCommissions formats its
      // date the same way, so both calls name the same day.
      args.Add("date", FormatIsoDate(date));
      // The default "" and a null tourCode both send an empty tourCode parameter. The server then
      // receives no tour restriction value.
      args.Add("tourCode", tourCode ?? "");
      args.Add("ApiVer", ApiVersion);
      var path = $"{_ApiRoot}/CalculateTourCommissions?{args}";
      // The log prefix reads API_PUT, matching the PutAsync call below.
      Log($"API_PUT {path}");
      HttpResponseMessage response = await _httpClient.PutAsync(path, null);
      TimeSpan tsRequest = DateTime.Now - startDateTime;
      string content = await response.Content.ReadAsStringAsync();
      if (response.IsSuccessStatusCode)
      {
        string output = JsonConvert.DeserializeObject<string>(content);
        Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
        TimeSpan tsRequestResponse = DateTime.Now - startDateTime;
        LogApi(response, path, tsRequest, tsRequestResponse, path.Length, content.Length);
        return output;
      } 
      else
      {
        if(response.StatusCode == System.Net.HttpStatusCode.NotFound)
        {
          throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
        }
        JsonErrorMsg errorMessage = JsonErrorMsg.Read(content, response);
        var logMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMessage.Message}";
        LogCritical("API_ERROR: " + path, logMsg);
        throw new NxApiException(errorMessage.Message);
      }

		}

    /// <summary>
    /// Reads tour commissions for a date and tour code, uncached. Every call reflects the latest
    /// calculation.
    /// </summary>
    public async Task<List<TourCommission>> Get_TourCommissions(DateTime date, string tourCode)
    {
      DateTime startDateTime = DateTime.Now;
      HttpResponseMessage response;
      TimeSpan tsRequest;
      string content;
      int cacheDuration = 0; //seconds
      List<TourCommission> output = null;
      var args = HttpUtility.ParseQueryString(String.Empty);
      args.Add("date", FormatIsoDate(date));
      // tourCode has no default here, but a null value is still sent as an empty parameter.
      args.Add("tourCode", tourCode ?? "");
      args.Add("ApiVer", ApiVersion);
      var path = $"{_ApiRoot}/TourCommissions?{args}";
      Log($"API_GET {path}");
      if (cacheDuration == 0 || !CacheGet(path, out output))
      {
        response = await _httpClient.GetAsync(path);
        tsRequest = DateTime.Now - startDateTime;
        content = await response.Content.ReadAsStringAsync();
        if (response.IsSuccessStatusCode)
        {
          // Each entry is deserialized into a TourCommission; an empty array gives an empty list.
          output = JsonConvert.DeserializeObject<List<TourCommission>>(content);
          Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
          if (cacheDuration > 0)
            CacheAdd(path, cacheDuration, output);
          TimeSpan tsRequestResponse = DateTime.Now - startDateTime;
          LogApi(response, path, tsRequest, tsRequestResponse, path.Length, content.Length);
        }
        else
        {
          if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
          {
            throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
          }
          JsonErrorMsg errorMessage = JsonErrorMsg.Read(content, response);
          var logMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMessage.Message}";
          LogCritical("API_ERROR: " + path, logMsg);
          throw new NxApiException(errorMessage.Message);
        }
      }
      return output;

		}

    /// <summary>
    /// Sends a transaction key and tour code with a body-less PUT to the CalculateTourCommissions
    /// route, and returns the string reply.
    /// </summary>
    public async Task<string> Put_TourCode(int fk_PosTransaction, string tourCode)
    {
      CacheReset();
      DateTime startDateTime = DateTime.Now;
      var args = HttpUtility.ParseQueryString(String.Empty);
      args.Add("fk_PosTransaction", fk_PosTransaction.ToString());
      // A null tourCode becomes an empty value. Whatever the server does with an empty code
      // happens on its side.
      args.Add("tourCode", tourCode ?? "");
      args.Add("ApiVer", ApiVersion);
      // This route is shared with Method_CalculateTourCommissions; the server tells the two apart
      // only by which query parameters are present.
      var path = $"{_ApiRoot}/CalculateTourCommissions?{args}";
      Log($"API_PUT {path}");
      HttpResponseMessage response = await _httpClient.PutAsync(path, null);
      TimeSpan tsRequest = DateTime.Now - startDateTime;
      string content = await response.Content.ReadAsStringAsync();
      if (response.IsSuccessStatusCode)
      {
        string output = JsonConvert.DeserializeObject<string>(content);
        Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s)");
        TimeSpan tsRequestResponse = DateTime.Now - startDateTime;
        LogApi(response, path, tsRequest, tsRequestResponse, path.Length, content.Length);
        return output;
      } 
      else
      {
        if(response.StatusCode == System.Net.HttpStatusCode.NotFound)
        {
          throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
        }
        JsonErrorMsg errorMessage = JsonErrorMsg.Read(content, response);
        var logMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMessage.Message}";
        LogCritical("API_ERROR: " + path, logMsg);
        throw new NxApiException(errorMessage.Message);
      }

		}

    /// <summary>
    /// Reads transaction summaries, uncached. The filters are selection, a start date, an optional
    /// CSV of transaction IDs, and a day count defaulting to 1.
    /// </summary>
    public async Task<List<TransactionSummary>> Get_TransactionSummaries(int selection, DateTime date, string csv_PosTransactionID = "", int days = 1)
    {
      DateTime startDateTime = DateTime.Now;
      HttpResponseMessage response;
      TimeSpan tsRequest;
      string content;
      int cacheDuration = 0; //seconds
      List<TransactionSummary> output = null;
      var args = HttpUtility.ParseQueryString(String.Empty);
      // selection is sent as its decimal string. Its meaning is defined by the server, and no
      // value is checked here.
      args.Add("selection", selection.ToString());
      args.Add("date", FormatIsoDate(date));
      // An omitted or null CSV is sent as an empty parameter, so the server always receives all
      // four filters.
      args.Add("csv_PosTransactionID", csv_PosTransactionID ?? "");
      // days=1 by default. The range this covers relative to the date is decided by the server.
      args.Add("days", days.ToString());
      args.Add("ApiVer", ApiVersion);
      var path = $"{_ApiRoot}/TransactionSummaries?{args}";
      Log($"API_GET {path}");
      if (cacheDuration == 0 || !CacheGet(path, out output))
      {
        response = await _httpClient.GetAsync(path);
        tsRequest = DateTime.Now - startDateTime;
        content = await response.Content.ReadAsStringAsync();
        if (response.IsSuccessStatusCode)
        {
          // The summaries are returned as deserialized. The cached-result branch above stays
          // inactive while cacheDuration is 0.
          output = JsonConvert.DeserializeObject<List<TransactionSummary>>(content);
          Log($"API {content.Length} bytes ({tsRequest.TotalSeconds:0.000}s) >> MemCache: " + path);
          if (cacheDuration > 0)
            CacheAdd(path, cacheDuration, output);
          TimeSpan tsRequestResponse = DateTime.Now - startDateTime;
          LogApi(response, path, tsRequest, tsRequestResponse, path.Length, content.Length);
        }
        else
        {
          if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
          {
            throw new NxApiException("Invalid connection to the server. Are you running the correct version of the Ibis Client?");
          }
          JsonErrorMsg errorMessage = JsonErrorMsg.Read(content, response);
          var logMsg = $"Request to '{_httpClient.BaseAddress}{path}' returned error code {(int)response.StatusCode}: {errorMessage.Message}";
          LogCritical("API_ERROR: " + path, logMsg);
          throw new NxApiException(errorMessage.Message);
        }
      }
      return output;

		}

    #endregion methods that do exist on server
  }
}
