/*
 * Visit frequency definition deriving from BaseJsonObject. BeginDateID may be null but EndDateID
 * is required, and Frequency is a plain int.
 */
using Garratix.Web.API.DTO;

namespace Garratix.API.DTO.Doctors
{
    public class JsonDoctorVisitFrequency : BaseJsonObject
    {
        public int DoctorVisitFrequencyID { get; set; }
        public string Title { get; set; }
        public int? BeginDateID { get; set; }
        public int EndDateID { get; set; }
        public string Desc { get; set; }
        public int Frequency { get; set; }
        public int? InsertEditDateID { get; set; }
        public int? InsertEditUserID { get; set; }
    }
}
