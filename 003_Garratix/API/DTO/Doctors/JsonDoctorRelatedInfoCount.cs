/*
 * Per-doctor counts of related records, one int per category such as Clinic, Hospital and
 * Favorite. None is nullable, so a count that is never set reads as 0.
 */
using System.Web;

namespace Garratix.API.DTO.Doctors
{
    public class JsonDoctorRelatedInfoCount
    {
        public int Clinic { get; set; }
        public int Hospital { get; set; }
        public int DoctorBuilding { get; set; }
        public int TradeZone { get; set; }
        public int Darokhane { get; set; }
        public int ContactInfo_Doctor { get; set; }
        public int ContactInfo_Secretary { get; set; }
        public int Favorite { get; set; }
        public int Hamayesh { get; set; }
        public int ProductGrade { get; set; }
        public int DepartmentGrade { get; set; }
        public int Frequency { get; set; }
        public int OtherContact { get; set; }
    }
}
