/*
 * Holds a filter string and a comma-separated id list; AnbarWhereArr parses the list on each read.
 */
using System.Linq;

namespace Garratix.BusinessLogic.Rs
{
    public class AnbarResource : ResourceBase
    {
        public string AnbarWhere { get; set; }
        public string AnbarWhereIn { get; set; }
        public int[] AnbarWhereArr
        {
            get
            {
                // "2,5" becomes {2, 5}; a null or empty list gives {-1}. Whitespace around a
                // number is accepted by int.Parse, but a non-numeric entry throws FormatException.
                if (!string.IsNullOrEmpty(AnbarWhereIn))
                {
                    var arr = AnbarWhereIn.Split(',');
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
