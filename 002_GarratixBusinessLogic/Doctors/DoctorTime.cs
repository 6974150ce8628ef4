/*
 * One time slot of a doctor: a byte DayOfWeek, string start and end times, two nullable flags and
 * nullable links to an address, hospital or building. DayOfWeek is a byte, not the
 * System.DayOfWeek enum. A single pair of fields, InsertEditDateID and InsertEditUserID, serves
 * both insert and edit.
 */
using System;

namespace Garratix.BusinessLogic.Doctors
{
    public class DoctorTime : BaseEntity
    {

        public int DoctorTimeID { get; set; }
        public int DoctorID { get; set; }
        public byte DayOfWeek { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public Nullable<bool> SecondTimeInterval { get; set; }
        public Nullable<bool> BestTime { get; set; }
        public Nullable<int> DoctorAddressID { get; set; }
        public Nullable<int> DoctorHospitalID { get; set; }
        public Nullable<int> DoctorBuildingID { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
    
        public virtual Doctor NpDoctor { get; set; }
        public virtual DoctorAddress NpDoctorAddress { get; set; }
        public virtual DoctorBuilding NpDoctorBuilding { get; set; }
        public virtual DoctorHospital NpDoctorHospital { get; set; }

    }
}
