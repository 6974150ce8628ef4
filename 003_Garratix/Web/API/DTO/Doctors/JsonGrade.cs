/*
 * Describes one grade: a Name written as a nil element when null, an IsActive bool that defaults
 * to false when absent, and separate insert and edit stamps.
 */
namespace Garratix.Web.API.DTO.Doctors
{
    using System;
    
    public class JsonGrade : BaseJsonObject
    {
        public int GradeID { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string Name { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
    }
}
