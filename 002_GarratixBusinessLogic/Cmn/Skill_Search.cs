/*
 * Flat skill search row with the parent's ID and name; a null ParentID means the skill has no
 * parent.
 */
namespace Garratix.BusinessLogic.Cmn
{
    public class Skill_Search
    {
        public int SkillID { get; set; }
        public int? ParentID { get; set; }
        public string Name { get; set; }
        public string ParentName { get; set; }
        public string SkillFullText { get; set; }
        public bool IsActive { get; set; }
    }
}
