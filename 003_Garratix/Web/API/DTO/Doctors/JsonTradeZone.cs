/*
 * Trade zone record with a name, an address and separate insert and edit stamps. TradeZoneLocation
 * is a plain string here.
 */
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Doctors
{
    public class JsonTradeZone : BaseJsonObject
    {
        public int TradeZoneID { get; set; }
        [XmlElement(IsNullable = true)]
        public string TradeZoneName { get; set; }
        [XmlElement(IsNullable = true)]
        public string Address { get; set; }
        public int? InsertDateID { get; set; }
        public int? InsertUserID { get; set; }
        public int? EditDateID { get; set; }
        public int? EditUserID { get; set; }
        /// <summary>
        /// Not marked IsNullable, so XmlSerializer leaves it out when null; it is a string, not the
        /// JsonTradeZoneLocation type.
        /// </summary>
        public string TradeZoneLocation { get; set; }

    }
}
