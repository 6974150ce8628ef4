

/*
 * Holds the same five fields as LocationTreeNode but does not derive from BaseEntity.
 */
namespace Garratix.BusinessLogic.Cmn
{
    public class LocationTree_Resource
    {
        public string EntityID { get; set; }
        public string ParentID { get; set; }
        public string Text { get; set; }
        public string FullText { get; set; }
        public byte Code{ get; set; }
    }
}
