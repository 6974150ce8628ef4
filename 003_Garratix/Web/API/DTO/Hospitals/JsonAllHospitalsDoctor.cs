/*
 * Flattens a hospital and one of its addresses into a single row. The managers, VabasteBe,
 * SupervisionOffice, status, bed count, web site, description and audit IDs come first. After them
 * come the address ID and text, location text, post code, telephone, route and LAT/LANG, while
 * DoctorID sits near the top. Every string carries XmlElement(IsNullable = true), so null text
 * still appears as an xsi:nil element in XML. The class has no logic and inherits BaseJsonObject.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Hospitals
{
    public class JsonAllHospitalsDoctor : BaseJsonObject
    {
        public int HospitalID { get; set; }
        public Nullable<int> DoctorID { get; set; }     // نفر مسئول
        [XmlElement(IsNullable = true)]
        public string Name { get; set; }
        [XmlElement(IsNullable = true)]
        public string Chief { get; set; }
        [XmlElement(IsNullable = true)]
        public string ModirDakheli { get; set; }
        [XmlElement(IsNullable = true)]
        public string ModireMali { get; set; }
        [XmlElement(IsNullable = true)]
        public string ModirPoshtibani { get; set; }
        [XmlElement(IsNullable = true)]
        public string ModirEdari { get; set; }
        [XmlElement(IsNullable = true)]
        public string ModirAmoozeshi { get; set; }
        [XmlElement(IsNullable = true)]
        public string VabasteBe { get; set; }
        [XmlElement(IsNullable = true)]
        public string SupervisionOffice { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<int> ActionTypeID { get; set; }
        [XmlElement(IsNullable = true)]
        public string TotalBedCount { get; set; }
        [XmlElement(IsNullable = true)]
        public string WebSite { get; set; }
        [XmlElement(IsNullable = true)]
        public string Description { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public Nullable<int> LocationID { get; set; }
        /// <summary>
        /// HospitalAddressID is a plain int here, so an unset value arrives as 0 rather than null;
        /// JsonHospitalsDoctor declares the same field nullable.
        /// </summary>
        public int HospitalAddressID { get; set; }
        [XmlElement(IsNullable = true)]
        public string HospitalAddress { get; set; }
        [XmlElement(IsNullable = true)]
        public string HospitalAddressLocation { get; set; }
        [XmlElement(IsNullable = true)]
        public string PostCode { get; set; }
        [XmlElement(IsNullable = true)]
        public string Telephone { get; set; }
        public Nullable<int> RouteID { get; set; }
        [XmlElement(IsNullable = true)]
        public string RouteName { get; set; }
        /// <summary>
        /// LAT and LANG are nullable doubles, so a missing coordinate is null rather than 0.
        /// </summary>
        public Nullable<double> LAT { get; set; }
        public Nullable<double> LANG { get; set; }

    }
}
