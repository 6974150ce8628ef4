/*
 * Filter holder pairing PakhshWhere with an id list text that PakhshWhereArr parses.
 */
using System.Linq;

namespace Garratix.BusinessLogic.Rs
{
    public class PakhshResource : ResourceBase
    {
        public string PakhshWhere { get; set; }
        public string PakhshWhereIn { get; set; }
        public int[] PakhshWhereArr
        {
            get
            {
                // "6" parses to {6} and "6,9" to {6, 9}; with no text the array is {-1}, so
                // callers always receive at least one element.
                if (!string.IsNullOrEmpty(PakhshWhereIn))
                {
                    var arr = PakhshWhereIn.Split(',');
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
