using System;
using System.Collections.Generic;
using System.Linq;

namespace WelraRix.Base.Extensions
{
    public static class DictionaryEx
    {
        public static TValue ValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue)
        {
            TValue value;
            return dictionary.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static TValue ValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Func<TValue> defaultValueProvider)
        {
            TValue value;
            return dictionary.TryGetValue(key, out value) ? value : defaultValueProvider();
        }

        /// <summary>
        /// Perform a case insensitive search against the key of a dictionary
        /// </summary>
        /// <param name="dictionary">this dictionary<string, string></param>
        /// <param name="key">key to find</param>
        /// <param name="defaultValue">value to return if value not found</param>
        /// <returns>the found key or defaultValue if not found</returns>
        public static string CaseInsensitiveLookup(this IDictionary<string, string> dictionary, string key, string defaultValue = null)
        {
            // Any exception, including a null dictionary or null key, yields defaultValue.
            try
            {
                if (dictionary.KeyExistsCaseInsensitive(key))
                {
                    // If several keys differ only by case, the first one in enumeration order is
                    // returned.
                    return dictionary.First(x => string.Equals(x.Key, key, StringComparison.OrdinalIgnoreCase)).Value;
                }
                else
                {
                    return defaultValue;
                }
            }
            catch 
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Check of key exists performing a case insensitive exists check
        /// </summary>
        /// <param name="dictionary">this dictionary<string, string></param>
        /// <param name="key">key to find</param>
        /// <returns>True if the key exists, otherwise false.</returns>
        public static bool KeyExistsCaseInsensitive(this IDictionary<string, string> dictionary, string key)
        {
            // Scans every key and uses culture-sensitive ToLower. A null key in the arguments
            // throws.
            return dictionary.Keys.Any(p => p.ToLower() == key.ToLower());
        }

    }
}
