/*
 * Same shape as JsonChildProductGroup but keyed by rival IDs. The group IDs are strings,
 * RivalProductID is int?, and the IsActive flags may be null.
 */
namespace Garratix.API.DTO.Doctors
{
    public class JsonChildRivalProductGroup
    {
        public bool? ParentProductGroup_IsActive { get; set; }

        public bool? Product_IsActive { get; set; }

        public bool? ProductGroup_IsActive { get; set; }

        public string ProductGroup_Name { get; set; }

        public string Product_Name { get; set; }

        public string RivalProductGroupFullText { get; set; }

        public string RivalProductGroupID { get; set; }

        public int? RivalProductID { get; set; }

        public string ParentRivalProductGroupID { get; set; }
    }
}
