/*
 * Product filter holder; ProductWhereArr converts the comma-separated ProductWhereIn to an int
 * array.
 */
using System.Linq;

namespace Garratix.BusinessLogic.Rs
{
    public class ProductResource : ResourceBase
    {
        public string ProductWhere { get; set; }
        public string ProductWhereIn { get; set; }
        public int[] ProductWhereArr
        {
            get
            {
                // "14,2,14" gives {14, 2, 14}, with order and duplicates kept; null or empty gives
                // {-1}.
                if (!string.IsNullOrEmpty(ProductWhereIn))
                {
                    var arr = ProductWhereIn.Split(',');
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
