/*
 * Keeps UserWhere, which also serves as a comma-separated id list parsed by UserWhereArr.
 */
using System.Linq;

namespace Garratix.BusinessLogic.Rs
{
    public class UserResource : ResourceBase
    {
        public string UserWhere { get; set; }
        public int[] UserWhereArr
        {
            get
            {
                // Null, empty or exactly "1=0" gives {-1}; "4,7" gives {4, 7}; any other
                // non-numeric text throws FormatException.
                if (!string.IsNullOrEmpty(UserWhere) && UserWhere != "1=0")
                {
                    var arr = UserWhere.Split(',');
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
