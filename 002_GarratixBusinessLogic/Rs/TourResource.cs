/*
 * Tour filter holder whose TourWhereArr turns the comma-separated TourWhereIn into ids, unless
 * TourWhere is the text 1=0.
 */
using System.Linq;

namespace Garratix.BusinessLogic.Rs
{
    public class TourResource : ResourceBase
    {
        public string TourWhere { get; set; }
        public string TourWhereIn { get; set; }
        public int[] TourWhereArr
        {
            get
            {
                // When TourWhere is exactly "1=0" the result is {-1} even if TourWhereIn lists
                // ids; otherwise "3,5" gives {3, 5}.
                if (!string.IsNullOrEmpty(TourWhereIn) && TourWhere != "1=0")
                {
                    var arr = TourWhereIn.Split(',');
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
