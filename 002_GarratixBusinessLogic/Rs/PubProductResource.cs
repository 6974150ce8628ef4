/*
 * Keeps a filter string and comma-separated id text; PubProductWhereArr parses the text each time
 * it is read.
 */
using System.Linq;

namespace Garratix.BusinessLogic.Rs
{
    public class PubProductResource : ResourceBase
    {
        public string PubProductWhere { get; set; }
        public string PubProductWhereIn { get; set; }
        public int[] PubProductWhereArr
        {
            get
            {
                // "9,1" gives {9, 1}; absent text gives {-1}; an entry like "x" throws
                // FormatException.
                if (!string.IsNullOrEmpty(PubProductWhereIn))
                {
                    var arr = PubProductWhereIn.Split(',');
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
