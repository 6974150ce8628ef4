/*
 * A set of true/false flags, one per kind of record that can be tied to a doctor, such as Clinic,
 * Hospital, Favorite or ContactInfo.
 */
using System;

namespace Garratix.Web.API.DTO.Doctors
{
    /// <summary>
    /// Unlike most DTOs here it has no base class, and each flag is a non-nullable bool, so an
    /// unset flag serializes as false.
    /// </summary>
    public class JsonDoctorHasRelatedInfo
    {
        public Boolean Clinic { get; set; }
        public Boolean DoctorBuilding { get; set; }
        public Boolean Favorite { get; set; }
        public Boolean ContactInfo { get; set; }
        public Boolean DarokhaneMoshrerf { get; set; }
        public Boolean Hospital { get; set; }
        public Boolean SecretaryContactInfo { get; set; }
        public Boolean Hamayesh { get; set; }
        public Boolean SpecialZone { get; set; }
        public Boolean ProductGrade { get; set; }
        public Boolean Frequency { get; set; }
        public Boolean DepartmentGrade { get; set; }
    }
}
