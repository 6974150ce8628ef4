/*
 * Carries one map point from a doctor search: entity IDs, title, description, address and a
 * non-nullable LAT/LANG pair that reads 0 when unset.
 */
namespace Garratix.Web.API.DTO.Doctors
{
    public class JsonDoctorPointsSearch : BaseJsonObject
    {
        public int EntityID { get; set; }
        public int EntityObjectID { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Address { get; set; }
        public double LAT { get; set; }
        public double LANG { get; set; }
    }
}
