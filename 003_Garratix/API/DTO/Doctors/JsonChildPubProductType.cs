/*
 * Flat row joining a pub product type, its parent type and a pub product. The type IDs are
 * strings, PubProductID is int?, and the IsActive flags are nullable.
 */
namespace Garratix.API.DTO.Doctors
{
    public class JsonChildPubProductType
    {
        public int? PubProductID { get; set; }

        public bool? PubProduct_IsActive { get; set; }

        public bool? PubProductType_IsActive { get; set; }

        public string ParentPubProductTypeID { get; set; }

        public string PubProduct_Name { get; set; }

        public string PubProductType_Name { get; set; }

        public string PubProductTypeFullText { get; set; }

        public string PubProductTypeID { get; set; }

        public bool? ParentPubProductType_IsActive { get; set; }
    }
}
