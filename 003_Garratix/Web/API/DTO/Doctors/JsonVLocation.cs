/*
 * Flattened location row. It holds the location's own ID, name, parent ID, tree codes and Code
 * byte. It also holds the ID and name for each level from CountryID down to MahalehID, PID values
 * for the top four levels, a LocationText string and an active flag.
 */
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Doctors
{
    public class JsonVLocation : BaseJsonObject
    {
        public int LocationID { get; set; }
        [XmlElement(IsNullable = true)]
        public string Name { get; set; }
        public int? ParentID { get; set; }
        [XmlElement(IsNullable = true)]
        public string ParentTreeCode { get; set; }
        [XmlElement(IsNullable = true)]
        public string TreeCode { get; set; }
        /// <summary>
        /// A nullable byte limited to 0 to 255; PID is a separate nullable int.
        /// </summary>
        public byte? Code { get; set; }
        public int? PID { get; set; }
        public int? InsertDateID { get; set; }
        public int? InsertUserID { get; set; }
        public int? EditDateID { get; set; }
        public int? EditUserID { get; set; }
        /// <summary>
        /// Each level ID is nullable, so a row can leave any level empty. The matching name strings
        /// are set independently.
        /// </summary>
        public int? CountryID { get; set; }
        public int? ProvinceID { get; set; }
        public int? BigCityID { get; set; }
        public int? CityID { get; set; }
        public int? MantaghehID { get; set; }
        public int? NahiehID { get; set; }
        public int? MahalehID { get; set; }
        [XmlElement(IsNullable = true)]
        public string CountryName { get; set; }
        [XmlElement(IsNullable = true)]
        public string ProvinceName { get; set; }
        [XmlElement(IsNullable = true)]
        public string BigCityName { get; set; }
        [XmlElement(IsNullable = true)]
        public string CityName { get; set; }
        [XmlElement(IsNullable = true)]
        public string MantaghehName { get; set; }
        [XmlElement(IsNullable = true)]
        public string NahiehName { get; set; }
        [XmlElement(IsNullable = true)]
        public string MahalehName { get; set; }
        /// <summary>
        /// The attribute applies to int? PIDCountry, so XmlSerializer writes it as xsi:nil when
        /// null. PIDProvince, PIDBigCity and PIDCity have no attribute and are left out when null.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public int? PIDCountry{ get; set; }
        public int? PIDProvince{ get; set; }
        public int? PIDBigCity{ get; set; }
        public int? PIDCity{ get; set; }
        [XmlElement(IsNullable = true)]
        public string LocationText{ get; set; }
        /// <summary>
        /// Non-nullable, so an unset value reads as false.
        /// </summary>
        public bool IsActive{ get; set; }
    }
}
