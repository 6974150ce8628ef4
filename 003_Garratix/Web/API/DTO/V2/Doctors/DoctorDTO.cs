/*
 * Describes a doctor for the V2 API as one object tree: scalar identity and display fields, then
 * nested lists of addresses, department grades and visit frequency results, plus a single grade.
 * The nested classes are plain holders with no base class. Neither the lists nor the grade object
 * is created by default, so each stays null until set.
 */
using System;
using System.Collections.Generic;

namespace Garratix.Web.API.DTO.V2.Doctors
{
    public class DoctorDTO
    {
        public int DoctorID { get; set; }
        public string FName { get; set; }
        public string LName { get; set; }
        public string DisplayName { get; set; }
        /// <summary>
        /// Nullable bool, so an unset value is null rather than false.
        /// </summary>
        public bool? Gender { get; set; }
        /// <summary>
        /// BirthDate is a string, so this type enforces no date format.
        /// </summary>
        public string BirthDate { get; set; }
        public string Nezam { get; set; }
        public bool? IsActive { get; set; }
        public string DoctorAddress { get; set; }
        public string DoctorAddressLocation { get; set; }
        public string DoctorSkills { get; set; }
        public string RouteName { get; set; }        
        
        /// <summary>
        /// Null until assigned, so a serializer writes null rather than an empty array unless a
        /// list is set.
        /// </summary>
        public List<DoctorAddressDTO> Addresses { get; set; }
        public GradeDTO Grade { get; set; }        
        public List<DoctorDepartmentGradeDTO> DepartmentGrades { get; set; }        
        public List<DoctorVisitFrequencyCalcDTO> VisitFrequencyCalcs { get; set; }
    }

    public class DoctorAddressDTO
    {
        public string Address { get; set; }
        public string PostCode { get; set; }
        public string Telephone { get; set; }

        public double? LAT { get; set; }
        /// <summary>
        /// Nullable coordinates; an address without a position carries null.
        /// </summary>
        public double? LANG { get; set; }
    }

    public class GradeDTO
    {
        public string Name { get; set; }
        public bool IsActive { get; set; }
    }

    public class DoctorDepartmentGradeDTO
    {
        public int DepartmentID { get; set; }
        public string DepartmentGradeName { get; set; }
    }

    public class DoctorVisitFrequencyCalcDTO
    {
        public int Frequency { get; set; }

        public string Result { get; set; }

        /// <summary>
        /// A DateTime here instead of a date ID, and null when not set.
        /// </summary>
        public DateTime? LastVisitDate { get; set; }
        /// <summary>
        /// An int, so only whole percentages are carried.
        /// </summary>
        public int FrequencyPercentPassed { get; set; }
    }
}
