/*
 * Product group filter holder: ProductGroupWhereArr parses the comma-separated id text, and
 * ProductGroupWhereProp prefixes TreeCode references in ProductGroupWhere.
 */
using System.Linq;

namespace Garratix.BusinessLogic.Rs
{
    public class ProductGroupResource : ResourceBase
    {
        public string ProductGroupWhere { get; set; }
        public string ProductGroupWhereIn { get; set; }
        public int[] ProductGroupWhereArr
        {
            get
            {
                // Null or empty gives {-1}; "5,11" gives {5, 11}.
                if (!string.IsNullOrEmpty(ProductGroupWhereIn))
                {
                    var arr = ProductGroupWhereIn.Split(',');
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
        public string ProductGroupWhereProp
        {
            // "TreeCode = 'A'" becomes "it.TreeCode = 'A'"; a null ProductGroupWhere throws
            // NullReferenceException.
            get { return ProductGroupWhere.Replace("TreeCode", "it.TreeCode"); }
        }
    }
}
