/*
 * Keeps a department filter string and an id list text; DepartmentWhereArr splits that text on
 * commas and parses each part.
 */
using System.Linq;

namespace Garratix.BusinessLogic.Rs
{
    public class DepartmentResource : ResourceBase
    {
        public string DepartmentWhere { get; set; }
        public string DepartmentWhereIn { get; set; }
        public int[] DepartmentWhereArr
        {
            get
            {
                // A null or empty DepartmentWhereIn gives the one-element array {-1}; "10,20"
                // gives {10, 20}. A value beyond int range throws OverflowException.
                if (!string.IsNullOrEmpty(DepartmentWhereIn))
                {
                    var arr = DepartmentWhereIn.Split(',');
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
