/*
 * Location filter holder: LocationWhereArr parses the comma-separated LocationWhereIn into ids,
 * and LocationWhereProp rewrites LocationWhere.
 */
using System.Linq;

namespace Garratix.BusinessLogic.Rs
{
    public class LocationResource : ResourceBase
    {
        public string LocationWhere { get; set; }
        public string LocationWhereIn { get; set; }
        public int[] LocationWhereArr
        {
            get
            {
                // Null or empty input yields {-1}; "3,4" yields {3, 4}.
                if (!string.IsNullOrEmpty(LocationWhereIn))
                {
                    var arr = LocationWhereIn.Split(',');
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
        public string LocationWhereProp
        {
            // Every TreeCode occurrence gets the it. prefix, so "TreeCode = 1" becomes
            // "it.TreeCode = 1"; a null LocationWhere throws NullReferenceException.
            get { return LocationWhere.Replace("TreeCode", "it.TreeCode"); }
        }
    }
}
