/*
 * Publicly distributed product item with a name, a display name, a code, an optional type, and an
 * optional link to a product. It also carries a SampleType byte, an active flag, and insert and
 * edit stamps.
 */
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Doctors
{
    public class JsonPubProduct : BaseJsonObject
    {
        public int PubProductID { get; set; }
        [XmlElement(IsNullable = true)]
        public string Name { get; set; }
        [XmlElement(IsNullable = true)]
        public string PacketPCName { get; set; }
        [XmlElement(IsNullable = true)]
        public string Code { get; set; }
        /// <summary>
        /// Both links are nullable, so an item may stand without a type or a product.
        /// </summary>
        public int? PubProductTypeID { get; set; }
        public int? ProductID { get; set; }
        /// <summary>
        /// A nullable byte, so values range from 0 to 255 or are absent.
        /// </summary>
        public byte? SampleType { get; set; }
        public bool IsActive { get; set; }
        public int? InsertDateID { get; set; }
        public int? InsertUserID { get; set; }
        public int? EditDateID { get; set; }
        public int? EditUserID { get; set; }

    }
}
