/*
 * Holds one hospital's own details (managers, VabasteBe, SupervisionOffice, status, bed count, web
 * site, description, audit IDs) along with address and doctor fields. Only the hospital's own
 * strings are marked nillable for XML. The address-side strings after EditUserID are unmarked, so
 * XmlSerializer omits them when null.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Hospitals
{
    public class JsonHospital : BaseJsonObject
    {
        public int HospitalID { get; set; }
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
        /// <summary>
        /// The address fields use plain types: HospitalAddressID is a string. LocationID and
        /// DoctorID are non-nullable ints that read 0 when unset, unlike their nullable forms in
        /// JsonHospitalsDoctor.
        /// </summary>
        public string HospitalAddress { get; set; }
        public string HospitalAddressID { get; set; }
        public string HospitalAddressLocation { get; set; }
        public int LocationID { get; set; }
        public int DoctorID { get; set; }
        public string Telephone { get; set; }
        public string PostCode { get; set; }
        public string RouteName { get; set; }
        /// <summary>
        /// RouteID is the only address-side field that stays nullable here.
        /// </summary>
        public Nullable<int> RouteID { get; set; }
    }
}
