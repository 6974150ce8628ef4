/*
 * Links one doctor to one building through two required int IDs, with an optional DetailAddress
 * string and a combined insert/edit date and user stamp.
 */
namespace Garratix.Web.API.DTO.Doctors
{
    using System;
    
    public class JsonDoctorDoctorBuilding : BaseJsonObject
    {
        public int DoctorDoctorBuildingID { get; set; }
        public int DoctorID { get; set; }
        public int DoctorBuildingID { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string DetailAddress { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
    }
}
