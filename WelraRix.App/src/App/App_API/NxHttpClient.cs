using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using WelraRix.Base;
using WelraRix.Base.Extensions;

namespace WelraRix.App.App_API
{
	public class NxHttpClient : HttpClient
	{
		static List<CacheItem> _cacheItems = new List<CacheItem>();
		public NxHttpClient()
		{
		}

		public NxHttpClient(HttpMessageHandler handler) : base(handler)
		{
		}

		/// <summary>
		/// Serves a cached response for the same URI when one exists and has not expired; a zero or
		/// negative cacheDurationSeconds skips caching. httpTimeout (seconds, 0 for the client's own)
		/// ends a request that takes longer.
		/// </summary>
		public async Task<HttpResponseMessage> GetAsync(string requestUri, int cacheDurationSeconds = 0, int httpTimeout = 0)
		{
			PurgeExpired();
			var cachedResponse = GetFromCache(requestUri);
			if (cachedResponse?.Content != null)
			{
				// Each caller gets its own copy of the cached body, so that callers reading at the
				// same time never share one content stream.
				var copy = new HttpResponseMessage(cachedResponse.StatusCode) { RequestMessage = cachedResponse.RequestMessage, Content = new ByteArrayContent(await cachedResponse.Content.ReadAsByteArrayAsync()) };
				foreach (var header in cachedResponse.Content.Headers)
				{
					copy.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
				}
				return copy;
			}
			// The fetch goes through this instance, as its callers' paths are relative to its base
			// address ("app/..." on HttpClientDbApi, "api/app/..." on HttpClientApi).
			HttpResponseMessage response;
			using (var timeout = new System.Threading.CancellationTokenSource())
			{
				if (httpTimeout > 0)
				{
					timeout.CancelAfter(TimeSpan.FromSeconds(httpTimeout));
				}
				response = await base.GetAsync(requestUri, timeout.Token);
			}

			await CheckHttpResponse(response);
			if (cacheDurationSeconds > 0)
			{
				AddItemToCache(requestUri, response, cacheDurationSeconds);
			}

			return response;
		}

		/// <summary>
		/// Success returns silently; a 404 reports the path; otherwise the body is read as a
		/// JsonResponse message, falling back to raw text.
		/// </summary>
		public async Task CheckHttpResponse(HttpResponseMessage response)
		{
			if (response.IsSuccessStatusCode)
			{
				return;
			}
			if (response.StatusCode == HttpStatusCode.NotFound)
			{
				throw new ApiException("Could not find URL: '{0}'".FormatEx(response.RequestMessage.RequestUri.AbsolutePath));
			}
			JsonResponse jsonResponse = null;
			string stringContent = null;
			try
			{
				jsonResponse = await response.Content.ReadAsAsync<JsonResponse>();
			}
			catch (Exception ex)
			{
				stringContent = await response.Content.ReadAsStringAsync();
			}
			// The content is disposed before throwing, since callers never read the body of a
			// failed response.
			response.Content?.Dispose();
			if (jsonResponse == null)
			{
				throw new ApiException($"{response.StatusCode.ToString()}:{stringContent}");
			}
			throw new ApiException(jsonResponse.Message);
		}

		public HttpResponseMessage GetFromCache(string key)
		{
			if (key._NullOrEmpty())
				throw new Exception("Key not defined");

			PurgeExpired();

			lock (_lockObj)
			{
				// Keys compare with _Same, and AddItemToCache removes earlier matches, so at most
				// one entry exists per key.
				var item = _cacheItems.Where(p => p.Key._Same(key)).SingleOrDefault();
				if (item != null)
				{
					return item.Data;
				}
			}

			return null;
		}

		public CacheItem AddItemToCache(string key, HttpResponseMessage data, int cacheDuration)
		{
			if (key._NullOrEmpty())
				throw new Exception("Key not defined");

			lock (_lockObj)
			{
				// Any older entry for the key is removed first so that the new response replaces
				// it.
				_cacheItems.RemoveAll(p => p.Key._Same(key));
				var item = new CacheItem()
				{
					Key = key,
					Created = DateTime.Now,
					Data = data,
					LifeTimeSeconds = cacheDuration
				};
				_cacheItems.Add(item);
				return item;
			}
		}

		private static object _lockObj = new object();

		/// <summary>
		/// Instance form of ResetCache; both replace the whole shared list.
		/// </summary>
		public void ResetCache2()
		{
			lock (_lockObj)
			{
				_cacheItems = new List<CacheItem>();
			}
		}
		public static void ResetCache()
		{
			lock (_lockObj)
			{
				_cacheItems = new List<CacheItem>();
			}
		}

		public void PurgeExpired()
		{
			lock (_lockObj)
			{
				foreach (var item in _cacheItems.Where(p => p.IsExpired).ToList())
				{
					_cacheItems.Remove(item);
				}
			}
		}

		public class CacheItem
		{
			public string Key { get; set; }
			public DateTime Created { get; set; }
			/// <summary>
			/// Example: created at 10:00:00 with LifeTimeSeconds 5, the entry expires at 10:00:05.
			/// </summary>
			public DateTime Expires { get { return Created.AddSeconds(LifeTimeSeconds); } }

			public int LifeTimeSeconds { get; set; }

			public HttpResponseMessage Data { get; set; }
			public bool IsExpired { get { return Expires < DateTime.Now; } }
		}
	}
}
