/*
 * Defines two hospital search row shapes. The full one derives from BaseJsonObject and holds
 * action type, managers, description, city, address, registration info, route and a favorite
 * marker. The compact one holds only ID, name and address.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Hospitals
{
    public class JsonHospitalSearch : BaseJsonObject
    {
        /// <summary>
        /// RowID is a nullable long kept separate from HospitalID.
        /// </summary>
        public Nullable<long> RowID { get; set; }
        public int HospitalID { get; set; }
        [XmlElement(IsNullable = true)]
        public string Name { get; set; }
        [XmlElement(IsNullable = true)]
        public string ActionTypeName { get; set; }
        [XmlElement(IsNullable = true)]
        public string Chief { get; set; }
        [XmlElement(IsNullable = true)]
        public string ModirDakheli { get; set; }
        [XmlElement(IsNullable = true)]
        public string HospitalDesc { get; set; }
        [XmlElement(IsNullable = true)]
        public string CityName { get; set; }
        [XmlElement(IsNullable = true)]
        public string HospitalAddress { get; set; }
        /// <summary>
        /// UserFavorited is a nullable int rather than a bool, so it can carry any integer or null.
        /// </summary>
        public Nullable<int> UserFavorited { get; set; }
        [XmlElement(IsNullable = true)]
        public string RegistInfo { get; set; }
        [XmlElement(IsNullable = true)]
        public string RouteName { get; set; }
    }

    /// <summary>
    /// The compact shape has no base class and no XML attributes.
    /// </summary>
    public class JsonHospitalSearch_Compact
    {
        public int HospitalID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
    }
}
