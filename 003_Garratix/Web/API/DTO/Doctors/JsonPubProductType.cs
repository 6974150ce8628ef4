/*
 * Node of the PubProductType tree: a name, a TreeCode and an optional parent type. It also carries
 * a nullable Flag byte and one combined insert/edit stamp.
 */
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Doctors
{
    public class JsonPubProductType : BaseJsonObject
    {
        public int PubProductTypeID { get; set; }
        [XmlElement(IsNullable = true)]
        public string Name { get; set; }
        [XmlElement(IsNullable = true)]
        public string TreeCode { get; set; }
        public int? ParentPubProductTypeID { get; set; }
        /// <summary>
        /// Nullable byte; any value from 0 to 255, or none.
        /// </summary>
        public byte? Flag { get; set; }
        public bool IsActive { get; set; }
        public int? InsertEditDateID { get; set; }
        public int? InsertEditUserID { get; set; }
        /// <summary>
        /// A plain settable string; this class does not build it from the tree.
        /// </summary>
        public string PubProductTypeFullText { get; set; }

    }
}
