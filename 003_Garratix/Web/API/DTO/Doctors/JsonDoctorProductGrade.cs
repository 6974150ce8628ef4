/*
 * Carries a doctor's grade for one product: ProductGradeID is a required int and ProductID is
 * optional, while the Code and ProductName strings are written as nil elements instead of being
 * omitted when null.
 */
namespace Garratix.Web.API.DTO.Doctors
{
    using System;
    
    public class JsonDoctorProductGrade : BaseJsonObject
    {
        public int DoctorProductGradeId { get; set; }
        public int DoctorID { get; set; }
        public Nullable<int> ProductID { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string Code { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
        public int ProductGradeID { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string ProductName { get; set; }
    }
}
