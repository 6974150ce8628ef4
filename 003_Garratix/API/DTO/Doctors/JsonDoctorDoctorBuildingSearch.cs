/*
 * Search result row for a doctor building, with name and address text plus nullable LAT and LANG
 * coordinates.
 */
using System.Web;

namespace Garratix.API.DTO.Doctors
{
    public class JsonDoctorDoctorBuildingSearch
    {
        public int DoctorBuildingID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string LocationName { get; set; }
        public string RouteName { get; set; }
        public double? LAT { get; set; }
        public double? LANG { get; set; }
    }
}
