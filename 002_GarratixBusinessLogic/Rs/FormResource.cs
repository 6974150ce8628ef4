/*
 * Stores a form filter string plus a comma-separated id list that FormWhereArr parses.
 */
using System.Linq;

namespace Garratix.BusinessLogic.Rs
{
    public class FormResource : ResourceBase
    {
        public string FormWhere { get; set; }
        public string FormWhereIn { get; set; }
        public int[] FormWhereArr
        {
            get
            {
                // "8,2,8" gives {8, 2, 8}, with order and duplicates kept; null or empty gives
                // {-1}.
                if (!string.IsNullOrEmpty(FormWhereIn))
                {
                    var arr = FormWhereIn.Split(',');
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
