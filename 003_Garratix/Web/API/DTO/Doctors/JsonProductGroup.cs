/*
 * Node of the product group tree: a name, a TreeCode string and an optional parent group ID. A
 * single nullable date ID and user ID pair records both insert and edit.
 */
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Doctors
{
    public class JsonProductGroup : BaseJsonObject
    {
        public int ProductGroupID { get; set; }
        [XmlElement(IsNullable = true)]
        public string Name { get; set; }  	
        [XmlElement(IsNullable = true)]
        public string TreeCode { get; set; }
        /// <summary>
        /// Null for a group that has no parent ID set.
        /// </summary>
        public int? ParentProductGroupID { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// One pair covers insert and edit together, unlike JsonProduct, which keeps separate
        /// insert and edit fields.
        /// </summary>
        public int? InsertEditDateID { get; set; }
        public int? InsertEditUserID { get; set; }
        public string PubProductTypeFullText { get; set; }
    }
}
