/*
 * Carries one doctor building record between the web API and its callers as a flat set of
 * auto-properties with no logic. The string members marked XmlElement(IsNullable = true) are
 * written by XmlSerializer as an empty element flagged xsi:nil when null, rather than being
 * dropped. DoctorBuildingLocation and DoctorBuildingDetailAddress have no such attribute, so a
 * null there is left out of the XML.
 */
namespace Garratix.Web.API.DTO.Doctors
{
    using System;
    
    public class JsonDoctorBuilding : BaseJsonObject
    {
        public int DoctorBuildingID { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string BuildingName { get; set; }
        public Nullable<int> LocationID { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string Address { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string PostCode { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string Telephone { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string DocBuiDesc { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public Nullable<double> LAT { get; set; }
        public Nullable<double> LANG { get; set; }
        public Nullable<int> RoutID { get; set; }
        /// <summary>
        /// مکان
        /// </summary>
        public string DoctorBuildingLocation { get; set; }
        /// <summary>
        /// آدرس
        /// </summary>
        public string DoctorBuildingDetailAddress { get; set; }
        /// <summary>
        /// DoctorID and selectD are plain ints, unlike the Nullable&lt;int&gt; IDs above, so a
        /// payload that omits them leaves them at 0 rather than null.
        /// </summary>
        public int DoctorID { get; set; }
        public int selectD { get; set; }

    }
}
