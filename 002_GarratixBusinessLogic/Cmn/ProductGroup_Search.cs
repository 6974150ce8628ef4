/*
 * Flat search row for a product group that carries the parent's ID and name. ParentID is null when
 * there is no parent.
 */
namespace Garratix.BusinessLogic.Cmn
{
    public class ProductGroup_Search
    {
        public int ProductGroupID { get; set; }
        public string Name { get; set; }
        public int? ParentID { get; set; }
        public string ParentName { get; set; }
        public string ProductGroupFullText { get; set; }
        public bool IsActive { get; set; }
    }
}
