/*
 * Flat search row for a pub product type with the parent's ID and name. Unlike
 * ProductGroup_Search, IsActive here is nullable.
 */
namespace Garratix.BusinessLogic.Cmn
{
    public class PubProductType_Search
    {
        public int PubProductTypeID { get; set; }
        public string Name { get; set; }
        public int? ParentID { get; set; }
        public string ParentName { get; set; }
        public string PubProductTypeFullText { get; set; }
        public bool? IsActive { get; set; }
    }
}
