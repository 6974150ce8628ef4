/*
 * Data carrier deriving from BaseJsonObject that ties a doctor to a department grade, with the
 * display text fields DepName and PFullDate beside the IDs.
 */
using Garratix.Web.API.DTO;
using System.Xml.Serialization;

namespace Garratix.API.DTO.Doctors
{
    public class JsonDoctorDepartmentGrade : BaseJsonObject
    {
        public int DoctorDepartmentGradeID { get; set; }

        public int DoctorID { get; set; }

        public short DepartmentID { get; set; }

        public int? UserID { get; set; }

        public int DepartmentGradeID { get; set; }

        public string Code { get; set; }

        public int? InsertEditDateID { get; set; }

        public int? InsertEditUserID { get; set; }

        /// <summary>
        /// XmlSerializer writes a null DepUserText as an xsi:nil element instead of leaving it out.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string DepUserText { get; set; }

        public string DepName { get; set; }
        public string PFullDate { get; set; }

    }
}
