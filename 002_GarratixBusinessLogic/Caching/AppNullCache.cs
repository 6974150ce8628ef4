using System.Linq;
using System.Web;

namespace Garratix.BusinessLogic.Caching
{
    /// <summary>
    /// Represents an cache that caches nothing.
    /// </summary>
    public class AppNullCache : ICacheManager
    {
        /// <summary>
        /// Gets an item from the cache. Always returns null.
        /// </summary>
        /// <param name="key">The key of the cached item.</param>
        /// <returns>Null.</returns>
        public object Get(string key)
        {
             // A null result reads as a miss, so every lookup falls through to the real source and
             // nothing is ever served from here.
             return null;
        }

        /// <summary>
        /// Adds an item to the cache. Does nothing.
        /// </summary>
        /// <param name="key">The key for the cached item.</param>
        /// <param name="obj">The item to cache.</param>
        public void Add(string key, object obj)
        {

        }

        /// <summary>
        /// Removes an item from the cache. Does nothing.
        /// </summary>
        /// <param name="key">The key of the item to remove.</param>
        public void Remove(string key)
        {

        }

        /// <summary>
        /// Removes items by pattern. Does nothing.
        /// </summary>
        /// <param name="pattern">The regular expression pattern to match for the cache keys that should be removed.</param>
        public void RemoveByPattern(string pattern)
        {

        }

        /// <summary>
        /// Clears all cached items. Does nothing.
        /// </summary>
        public void Clear()
        {
 
        }


        /// <summary>
        /// Reports enabled even though nothing is stored, so callers that check this flag still go
        /// through Get and Add.
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return true; 
            }
        }
    }
}
