using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Caching;

namespace Garratix.BusinessLogic.Caching
{
    /// <summary>
    /// Represents the cache of the whole application (long term caching), shared by all requests.
    /// </summary>
    public class AppStaticCache : ICacheManager
    {
        /// <summary>
        /// Gets the cache of the application.
        /// </summary>
        public Cache Cache
        {
            // HttpRuntime.Cache is process-wide and shared by every request and every
            // AppStaticCache instance.
            get { return HttpRuntime.Cache; }
        }

        /// <summary>
        /// Gets the cached item with the specified key.
        /// </summary>
        /// <param name="key">Key of cached item</param>
        public object Get(string key)
        {
            return Cache[key];
        }

        /// <summary>
        /// Adds the specified key and object to cache; a null object removes the key.
        /// </summary>
        /// <param name="key">Key of cached item</param>
        /// <param name="obj">Object to cache</param>
        public void Add(string key, object obj)
        {
            // A null value never gets stored; passing null removes the key instead.
            if (obj == null)
            {
                Remove(key);
                return;
            }

            // Insert overwrites an existing key. Even with no expiration, the runtime can evict
            // Normal-priority items under memory pressure, so Get may return null later.
            Cache.Insert(key, obj, null, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
        }

        /// <summary>
        /// Removes the value with the specified key from the cache
        /// </summary>
        /// <param name="key">Key of cached item</param>
        public void Remove(string key)
        {
            Cache.Remove(key);
        }

        /// <summary>
        /// Removes the items whose key matches the regular expression pattern.
        /// </summary>
        /// <param name="pattern">Pattern</param>
        public void RemoveByPattern(string pattern)
        {
            // The match is unanchored and case-insensitive: the pattern "user" removes "AppUser_5"
            // as well.
            var regex = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // Walks a copied key list, so removals do not happen while the cache enumerator is
            // open.
            foreach (var key in Keys())
            {
                if (regex.IsMatch(key))
                    Cache.Remove(key);
            }
        }

        /// <summary>
        /// Clear all cache data
        /// </summary>
        public void Clear()
        {
            foreach (var key in Keys())
                Cache.Remove(key);
        }

        /// <summary>
        /// Snapshot of the keys at call time; items added afterwards are left untouched.
        /// </summary>
        private List<string> Keys()
        {
            var keys = new List<string>();
            IDictionaryEnumerator enumerator = Cache.GetEnumerator();
            while (enumerator.MoveNext())
                keys.Add(enumerator.Key.ToString());
            return keys;
        }
    }
}
