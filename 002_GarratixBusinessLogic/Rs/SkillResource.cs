/*
 * Skill filter holder: SkillWhereArr parses the comma-separated SkillWhereIn into ids, and
 * SkillWhereProp adds the it. prefix to TreeCode in SkillWhere.
 */
using System.Linq;

namespace Garratix.BusinessLogic.Rs
{
    public class SkillResource : ResourceBase
    {
        public string SkillWhere { get; set; }
        public string SkillWhereIn { get; set; }
        public int[] SkillWhereArr
        {
            get
            {
                // Null or empty yields {-1}; "1,2" yields {1, 2}.
                if (!string.IsNullOrEmpty(SkillWhereIn))
                {
                    var arr = SkillWhereIn.Split(',');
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
        public string SkillWhereProp
        {
            // SkillWhere must be non-null, or this throws NullReferenceException.
            get { return SkillWhere.Replace("TreeCode", "it.TreeCode"); }
        }
    }
}
