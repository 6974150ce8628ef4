/*
 * Describes one time slot for a doctor on a given day: StartTime and EndTime are strings, and it
 * has optional links to an address, a hospital or a building.
 */
namespace Garratix.Web.API.DTO.Doctors
{
    using System;
    
    public class JsonDoctorTime : BaseJsonObject
    {
        public int DoctorTimeID { get; set; }
        public int DoctorID { get; set; }
        /// <summary>
        /// A plain byte rather than the System.DayOfWeek enum, so no range check applies and any
        /// value from 0 to 255 is accepted.
        /// </summary>
        public byte DayOfWeek { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string StartTime { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string EndTime { get; set; }
        public Nullable<bool> SecondTimeInterval { get; set; }
        public Nullable<bool> BestTime { get; set; }
        public Nullable<int> DoctorAddressID { get; set; }
        public Nullable<int> DoctorHospitalID { get; set; }
        public Nullable<int> DoctorBuildingID { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
    }
}
