using System.Collections.Generic;
using System.Linq;

namespace Garratix.Common
{
    /// <summary>
    /// A page of items and the count of all items (the result of the search methods).
    /// </summary>
    /// <typeparam name="T">Type of the items</typeparam>
    public class PagedList<T> : List<T>
    {
        /// <summary>
        /// Takes the page pageIndex (zero based) of pageSize items from all items of the query.
        /// </summary>
        public PagedList(IQueryable<T> source, int pageIndex, int pageSize)
        {
            // Runs a separate count query before the page query. LINQ to Entities needs the source
            // ordered before Skip.
            TotalCount = source.Count();
            // Example: pageIndex 2 and pageSize 10 skip 20 items. Index 0 is the first page.
            AddRange(source.Skip(pageIndex * pageSize).Take(pageSize).ToList());
        }

        /// <summary>
        /// Takes the page pageIndex (zero based) of pageSize items from all items of the list.
        /// </summary>
        public PagedList(IList<T> source, int pageIndex, int pageSize)
        {
            TotalCount = source.Count;
            AddRange(source.Skip(pageIndex * pageSize).Take(pageSize));
        }

        /// <summary>
        /// Holds a page already taken (by the stored procedure) and the count of all items.
        /// </summary>
        public PagedList(IEnumerable<T> source, int pageIndex, int pageSize, int totalCount)
        {
            // pageIndex and pageSize are not used here. The source is kept as the page, and
            // totalCount is taken as given.
            TotalCount = totalCount;
            AddRange(source);
        }

        /// <summary>
        /// Gets the count of all items.
        /// </summary>
        public int TotalCount { get; private set; }
    }
}
