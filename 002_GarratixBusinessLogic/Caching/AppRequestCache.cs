using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Collections;
using System.Text.RegularExpressions;

namespace Garratix.BusinessLogic.Caching
{
    /// <summary>
    /// Represents a manager for caching during an HTTP request (short term caching)
    /// </summary>
    public class AppRequestCache : ICacheManager
    {
        /// <summary>
        /// Gets the HttpContext.Items
        /// </summary>
        protected IDictionary GetItems()
        {
            // Outside a request, such as on a background thread, there is no context; every method
            // then acts as a miss or does nothing.
            if (HttpContext.Current != null)
            {
                return HttpContext.Current.Items;
            }

            return null;
        }
        
        /// <summary>
        /// Gets the cached item with the specified key.
        /// </summary>
        /// <param name="key">Key of cached item</param>
        public object Get(string key)
        {
            var items = GetItems();
            if (items == null)
                return null;

            // A key that was never added also gives null, the same as a miss.
            return items[key];
        }

        /// <summary>
        /// Adds the specified key and object to cache.
        /// </summary>
        /// <param name="key">Key of cached item</param>
        /// <param name="obj">Object to cache</param>
        public void Add(string key, object obj)
        {
            var items = GetItems();
            if (items == null)
                return;

            if (this.IsEnabled)
            {
                // Null is never stored, so a null from Get always means a miss.
                if (obj != null)
                {
                    // Unlike the indexer, IDictionary.Add throws when the key is already present,
                    // so adding the same key twice in one request fails.
                    items.Add(key, obj);
                }
            }
        }
        
        /// <summary>
        /// Removes the value with the specified key from the cache
        /// </summary>
        /// <param name="key">/key</param>
        public void Remove(string key)
        {
            var items = GetItems();
            if (items == null)
                return;

            items.Remove(key);
        }

        /// <summary>
        /// Removes items by pattern
        /// </summary>
        /// <param name="pattern">Pattern</param>
        /// <remarks>
        /// If the pattern matches any part of the cache key, the item will be removed. Add a '^' to
        /// the beginning of the pattern to ensure the match occurs at the beginning of the key. Add a '$'
        /// to the end of the pattern to ensure the match occurs at the end of the key.
        /// </remarks>
        public void RemoveByPattern(string pattern)
        {
            var items = GetItems();
            if (items == null)
                return;

            // Loop through the cache and collect all the keys that match the pattern
            IDictionaryEnumerator enumerator = items.GetEnumerator();
            // IgnoreCase makes "Product" also match keys containing "product".
            var regex = new Regex(pattern, RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Singleline);

            // Keys are collected first and removed afterwards because changing the dictionary
            // while enumerating it invalidates the enumerator.
            var keysToRemove = new List<String>();
            while (enumerator.MoveNext())
            {
                // Items may hold non-string keys put there by other code; they are matched by
                // their string form.
                if (regex.IsMatch(enumerator.Key.ToString()))
                {
                    keysToRemove.Add(enumerator.Key.ToString());
                }
            }

            foreach (string key in keysToRemove)
            {
                items.Remove(key);
            }
        }


        /// <summary>
        /// Clear all cache data
        /// </summary>
        public void Clear()
        {
            // cant clear Request.Items
        }


        public bool IsEnabled
        {
            get
            {
                return true; 
            }
        }
    }
}
