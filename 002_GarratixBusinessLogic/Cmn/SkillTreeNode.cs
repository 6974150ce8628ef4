/*
 * Has the same four string members as TourTreeNode and PubProductTreeNode, derived from
 * BaseEntity.
 */
namespace Garratix.BusinessLogic.Cmn
{
    public class SkillTreeNode : BaseEntity
    {
        public string EntityID { get; set; }
        public string ParentID { get; set; }
        public string Text { get; set; }
        public string FullText { get; set; }
    }
}
