using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json;

namespace WelraRix.InternalAPI
{
    /// <summary>
    /// Base of the InternalAPI classes that share the session's HttpClient: adds the client, the
    /// request log and a short-lived response cache to _ApiBASE.
    /// </summary>
    public class _ApiBASE2 : _ApiBASE
    {
        protected HttpClient _httpClient;

        #region Logging
        /// <summary>
        /// Writes one line of the API trace, e.g. "[StockAPI.Get_Item] API_GET api/app/Stock/Item?..";
        /// lineNumber is the caller's source line, which the trace leaves out.
        /// </summary>
        public void Log(string message, object data = null, Type type = null, string methodName = null, int lineNumber = 0)
        {
            Trace.WriteLine(FormatLogLine(message, data, type, methodName), "API");
        }

        /// <summary>
        /// Writes a failed call to the trace as an error, with the server's message as data.
        /// </summary>
        public void LogCritical(string message, object data = null, Type type = null, string methodName = null, int lineNumber = 0)
        {
            Trace.TraceError(FormatLogLine(message, data, type, methodName));
        }

        private static string FormatLogLine(string message, object data, Type callerType, string method)
        {
            string source = callerType == null ? "" : (method == null ? $"[{callerType.Name}] " : $"[{callerType.Name}.{method}] ");
            string line = source + message;
            if (data != null)
            {
                line += " " + (data as string ?? JsonConvert.SerializeObject(data));
            }
            return line;
        }
        #endregion

        #region Response cache
        private class CacheItem
        {
            public string Json { get; set; }
            public DateTime Expires { get; set; }
        }

        // Shared by every API object, so a write through one class (CacheReset) drops what the
        // others read before it.
        private static readonly Dictionary<string, CacheItem> _cache = new Dictionary<string, CacheItem>(StringComparer.OrdinalIgnoreCase);
        private static readonly object _cacheLock = new object();

        /// <summary>
        /// Keeps a copy of the response for the path for cacheDuration seconds.
        /// </summary>
        public void CacheAdd(string path, int cacheDuration, object output)
        {
            if (cacheDuration <= 0)
            {
                return;
            }
            lock (_cacheLock)
            {
                _cache[path] = new CacheItem() { Json = JsonConvert.SerializeObject(output), Expires = DateTime.Now.AddSeconds(cacheDuration) };
            }
        }

        /// <summary>
        /// True with a fresh copy of the cached response when one for the path has not expired.
        /// </summary>
        public bool CacheGet<T>(string path, out T output)
        {
            output = default(T);
            CacheItem item;
            lock (_cacheLock)
            {
                foreach (var key in _cache.Where(p => p.Value.Expires < DateTime.Now).Select(p => p.Key).ToList())
                {
                    _cache.Remove(key);
                }
                if (!_cache.TryGetValue(path, out item))
                {
                    return false;
                }
            }
            output = JsonConvert.DeserializeObject<T>(item.Json);
            return true;
        }

        /// <summary>
        /// Drops every cached response; called before any call that changes server data.
        /// </summary>
        public void CacheReset()
        {
            lock (_cacheLock)
            {
                _cache.Clear();
            }
        }
        #endregion
    }
}
