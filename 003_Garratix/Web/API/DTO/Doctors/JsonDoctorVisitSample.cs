/*
 * Records one PubProductID with a Number for a visit, keyed by DoctorVisitID, together with
 * separate insert and edit stamps.
 */
namespace Garratix.Web.API.DTO.Doctors
{
    using System;
    
    public class JsonDoctorVisitSample : BaseJsonObject
    {
        public int DoctorVisitSampleID { get; set; }
        public int DoctorVisitID { get; set; }
        public int PubProductID { get; set; }
        /// <summary>
        /// Number is a double, so fractional values are accepted.
        /// </summary>
        public double Number { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
    }
}
