/*
 * Carries filter values for one query: a free filter string and a comma-separated id list, which
 * AnbarGhesmatWhereArr turns into integers.
 */
using System.Linq;

namespace Garratix.BusinessLogic.Rs
{
    public class AnbarGhesmatResource : ResourceBase
    {
        public string AnbarGhesmatWhere { get; set; }
        public string AnbarGhesmatWhereIn { get; set; }
        public int[] AnbarGhesmatWhereArr
        {
            get
            {
                // "4,9,15" gives {4, 9, 15}; null or empty gives {-1}, never an empty array. An
                // empty piece such as "4,,9" makes int.Parse throw FormatException.
                if (!string.IsNullOrEmpty(AnbarGhesmatWhereIn))
                {
                    var arr = AnbarGhesmatWhereIn.Split(',');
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
