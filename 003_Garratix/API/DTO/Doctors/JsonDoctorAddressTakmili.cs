/*
 * Address row for an entity, deriving from BaseJsonObject. LocationID is required but RouteID may
 * be null. LAT and LANG are double?, so a missing coordinate stays null rather than 0.
 */
using Garratix.Web.API.DTO;
using System.Web;

namespace Garratix.API.DTO.Doctors
{
    public class JsonDoctorAddressTakmili : BaseJsonObject
    {
        public string DisplayName { get; set; }
        public int LocationID { get; set; }
        public int? RouteID { get; set; }
        public string LocationText { get; set; }
        public string TreeCode { get; set; }
        public string Route_Name { get; set; }
        public string Address { get; set; }
        public double? LAT { get; set; }
        public double? LANG { get; set; }
        public int EntityAddressID { get; set; }
        public int EntityID { get; set; }

    }
}
