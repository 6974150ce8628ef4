/*
 * Filter holder that parses ids in PubProductTypeWhereArr and rewrites TreeCode references of
 * PubProductTypeWhere in PubProductTypeWhereProp.
 */
using System.Linq;

namespace Garratix.BusinessLogic.Rs
{
    public class PubProductTypeResource : ResourceBase
    {
        public string PubProductTypeWhere { get; set; }
        public string PubProductTypeWhereIn { get; set; }
        public int[] PubProductTypeWhereArr
        {
            get
            {
                // "2,8" gives {2, 8}; null or empty gives {-1}.
                if (!string.IsNullOrEmpty(PubProductTypeWhereIn))
                {
                    var arr = PubProductTypeWhereIn.Split(',');
                    int[] res = new int[arr.Count()];
                    for (var i = 0; i < arr.Count(); i++)
                    {
                        res[i] = int.Parse(arr[i]);
                    }
                    return res;
                }
                return new int[1] { -1 };
            }
        }
        public string PubProductTypeWhereProp
        {
            // Replaces every TreeCode in PubProductTypeWhere with it.TreeCode; PubProductTypeWhere
            // must be non-null or this throws NullReferenceException.
            get { return PubProductTypeWhere.Replace("TreeCode", "it.TreeCode"); }
        }
    }
}
