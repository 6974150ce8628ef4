/*
 * Returns the full profile of one doctor: names, Gender, BirthDate text, Nezam, grade, two images,
 * Monshi, description, audit IDs, fax and web site. GradeName and IsActiveGrade come from the
 * doctor's grade. Every string is marked nillable for XML output, and each optional value type is
 * Nullable.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Doctors
{
    public class JsonGetDoctorByID : BaseJsonObject
    {
        public int DoctorID { get; set; }
        [XmlElement(IsNullable = true)]
        public string FName { get; set; }
        [XmlElement(IsNullable = true)]
        public string LName { get; set; }
        [XmlElement(IsNullable = true)]
        public string DisplayName { get; set; }
        /// <summary>
        /// Gender is a nullable bool, so it has three states: true, false or null.
        /// </summary>
        public Nullable<bool> Gender { get; set; }
        [XmlElement(IsNullable = true)]
        public string BirthDate { get; set; }
        [XmlElement(IsNullable = true)]
        public string Nezam { get; set; }
        public Nullable<int> GradeID { get; set; }
        /// <summary>
        /// Image1 and Image2 are raw byte arrays, which XmlSerializer and common JSON serializers
        /// write as base64 strings. As a result, each image adds its full encoded size to the
        /// payload.
        /// </summary>
        public byte[] Image1 { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<int> ActionTypeID { get; set; }
        [XmlElement(IsNullable = true)]
        public string Monshi { get; set; }
        public byte[] Image2 { get; set; }
        [XmlElement(IsNullable = true)]
        public string DocDesc { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        [XmlElement(IsNullable = true)]
        public string FaxNumber { get; set; }
        [XmlElement(IsNullable = true)]
        public string WebSite { get; set; }
        [XmlElement(IsNullable = true)]
        public string GradeName { get; set; }
        public Nullable<bool> IsActiveGrade { get; set; }
    }
}
