/*
 * One row of a doctor search result: a row number, the doctor ID and display name, grade and
 * department grade with their names, skills as a single string, gender, birth date, and a favorite
 * marker.
 */
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Doctors
{
    public class JsonVisitDoctorSearch : BaseJsonObject
    {
        /// <summary>
        /// A long? rather than an int, so it can exceed the int range or be absent.
        /// </summary>
        public long? RowID { get; set; }
        public int DoctorID { get; set; }
        public int? GradeID { get; set; }
        /// <summary>
        /// The attribute applies to an int?, so XmlSerializer writes a null DepartmentGradeID as
        /// xsi:nil.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public int? DepartmentGradeID { get; set; }
        public string DisplayName { get; set; }
        [XmlElement(IsNullable = true)]
        public string Nezam { get; set; }
        [XmlElement(IsNullable = true)]
        public string DoctorGradeName { get; set; }
        public string DoctorDepartmentGradeName { get; set; }
        public bool? IsActiveGrade { get; set; }
        [XmlElement(IsNullable = true)]
        public string DoctorSkills { get; set; }
        /// <summary>
        /// A nullable bool, so it has three states: true, false or unknown.
        /// </summary>
        public bool? Gender { get; set; }
        /// <summary>
        /// Kept as a string, so no date parsing or validation takes place in this class.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string BirthDate { get; set; }
        /// <summary>
        /// An int? rather than a bool, so consumers must decide how to read values other than 0 and
        /// 1.
        /// </summary>
        public int? UserFavorited { get; set; }
    }
}
