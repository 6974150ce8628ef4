/*
 * Map point row for a doctor visit. It holds nullable LAT and LNG coordinates, the visit address
 * and address type, the Nemaiande ID and name, and a visit date ID with time text.
 */
using System.Web;

namespace Garratix.API.DTO.Doctors
{
    public class JsonDoctorVisitPointSearch
    {
        public int DoctorID { get; set; }
        public int DoctorVisitID { get; set; }
        public double? LAT { get; set; }
        public double? LNG { get; set; }
        public string DoctorName { get; set; }
        public string VisitAddress { get; set; }
        public int AddressType { get; set; }
        public int NemaiandeID { get; set; }
        public string NemaiandeName { get; set; }
        public int? VisitDateID { get; set; }
        public string VisitTime { get; set; }

    }
}
