/*
 * Holds a DepartmentGradeID with a string Code, a required IsActive flag and nullable audit IDs.
 */
using System.Web;

namespace Garratix.API.DTO.Cmn
{
    public class JsonDepartmentGrade
    {
        public int DepartmentGradeID { set; get; }
        public string Code { set; get; }
        public bool IsActive { set; get; }
        public int? InsertDateID { set; get; }
        public int? InsertUserID { set; get; }
        public int? EditDateID { set; get; }
        public int? EditUserID { set; get; }
    }
}
