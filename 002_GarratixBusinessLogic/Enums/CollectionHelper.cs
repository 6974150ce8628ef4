using System.Collections.Generic;
using System.Linq;

namespace Garratix.BusinessLogic.Enums
{
    public static class CollectionHelper
    {
        /// <summary>
        /// Gets the elements common to all the given lists; a null list (a filter not given) is left out.
        /// </summary>
        public static List<T> GetCommonElements<T>(params List<T>[] lists)
        {
            // Example: {1,2,2,3}, {2,3,4} and null give {2,3}, in the order of the first given
            // list. Passing a null array itself throws.
            var given = lists.Where(l => l != null).ToList();
            // When no list is given, the result is empty, not "no filter".
            if (given.Count == 0)
                return new List<T>();

            IEnumerable<T> common = given[0];
            foreach (var list in given.Skip(1))
                common = common.Intersect(list);
            return common.Distinct().ToList();
        }
    }
}
