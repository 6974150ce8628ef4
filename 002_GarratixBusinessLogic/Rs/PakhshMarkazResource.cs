/*
 * Holds a filter string and comma-separated ids; PakhshMarkazWhereArr returns them as integers,
 * parsed anew on each read.
 */
using System.Linq;

namespace Garratix.BusinessLogic.Rs
{
    public class PakhshMarkazResource : ResourceBase
    {
        public string PakhshMarkazWhere { get; set; }
        public string PakhshMarkazWhereIn { get; set; }
        public int[] PakhshMarkazWhereArr
        {
            get
            {
                // "12,30" gives {12, 30}; null or empty gives {-1}; a non-numeric piece throws
                // FormatException.
                if (!string.IsNullOrEmpty(PakhshMarkazWhereIn))
                {
                    var arr = PakhshMarkazWhereIn.Split(',');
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
