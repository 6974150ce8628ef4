namespace Garratix.BusinessLogic.Caching
{
    /// <summary>
    /// Values are stored and returned as object, so callers cast what Get returns themselves.
    /// </summary>
    public interface ICacheManager
    {
        object Get(string key);

        /// <summary>
        /// if object obj is null then will remove the key if exits from cache and return.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="obj"></param>
        void Add(string key, object obj);

        void Remove(string key);

        void RemoveByPattern(string pattern);

        void Clear();
    }
}
