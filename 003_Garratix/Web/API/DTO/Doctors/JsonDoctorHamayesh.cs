/*
 * Pairs a doctor with a Hamayesh record by two required int IDs, with separate nullable insert and
 * edit date and user stamps.
 */
namespace Garratix.Web.API.DTO.Doctors
{
    using System;
    
    public class JsonDoctorHamayesh : BaseJsonObject
    {
        public int DoctorHamayeshID { get; set; }
        /// <summary>
        /// Cased DoctorId here, and XmlSerializer matches element names case-sensitively.
        /// </summary>
        public int DoctorId { get; set; }
        public int HamayeshId { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
    }
}
