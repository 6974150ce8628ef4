/*
 * Flat row joining a product group, its parent and a product. The group IDs are strings while
 * ProductID is int?, and each IsActive flag may be null.
 */
namespace Garratix.API.DTO.Doctors
{
    public class JsonChildProductGroup
    {
        public bool? ParentProductGroup_IsActive { get; set; }

        public bool? Product_IsActive { get; set; }

        public bool? ProductGroup_IsActive { get; set; }
    
        public string ProductGroup_Name { get; set; }

        public string Product_Name { get; set; }

        public string ProductGroupFullText { get; set; }

        public string ProductGroupID { get; set; }

        public int? ProductID { get; set; }

        public string ParentProductGroupID { get; set; }
    }
}
