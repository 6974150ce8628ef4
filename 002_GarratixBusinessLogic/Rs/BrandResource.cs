/*
 * Filter holder with a free filter string and a comma-separated id list; BrandWhereArr converts
 * the list to integers, building a new array on every read.
 */
using System.Linq;

namespace Garratix.BusinessLogic.Rs
{
    public class BrandResource : ResourceBase
    {
        public string BrandWhere { get; set; }
        public string BrandWhereIn { get; set; }
        public int[] BrandWhereArr
        {
            get
            {
                // A null or empty list yields {-1}; "7" yields {7}.
                if (!string.IsNullOrEmpty(BrandWhereIn))
                {
                    var arr = BrandWhereIn.Split(',');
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
    }
}
