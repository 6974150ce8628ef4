/*
 * Filter holder whose CompanyWhereArr parses CompanyWhereIn into ids.
 */
using System.Linq;

namespace Garratix.BusinessLogic.Rs
{
    public class CompanyResource : ResourceBase
    {
        public string CompanyWhere { get; set; }
        public string CompanyWhereIn { get; set; }
        public int[] CompanyWhereArr
        {
            get
            {
                // "1,3" gives {1, 3}. When CompanyWhereIn is null or empty the result is {-1}; a
                // trailing comma as in "1,3," leaves an empty piece and int.Parse throws.
                if (!string.IsNullOrEmpty(CompanyWhereIn))
                {
                    var arr = CompanyWhereIn.Split(',');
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
