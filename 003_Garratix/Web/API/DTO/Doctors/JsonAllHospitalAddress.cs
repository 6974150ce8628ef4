/*
 * Holds one hospital address record: numeric keys, address text, post code, telephone, the LAT and
 * LANG pair, and route and location details. All are public auto-properties under BaseJsonObject
 * with no behavior. Nullable value types let a missing stored value travel as null instead of
 * zero.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Doctors
{
    public class JsonAllHospitalAddress : BaseJsonObject
    {
        public int HospitalAddressID { get; set; }
        public int HospitalID { get; set; }
        public Nullable<int> LocationID { get; set; }
        [XmlElement(IsNullable = true)]
        public string HospitalAddress { get; set; }
        [XmlElement(IsNullable = true)]
        public string PostCode { get; set; }
        [XmlElement(IsNullable = true)]
        public string Telephone { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public Nullable<double> LAT { get; set; }
        public Nullable<double> LANG { get; set; }
        public Nullable<int> RouteID { get; set; }
        /// <summary>
        /// RouteName and LocationText are marked nillable here, so XML output keeps an xsi:nil
        /// element when either is null; JsonAllDoctorAddress leaves those two unmarked.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string RouteName { get; set; }
        [XmlElement(IsNullable = true)]
        public string LocationText { get; set; }
    }
}
