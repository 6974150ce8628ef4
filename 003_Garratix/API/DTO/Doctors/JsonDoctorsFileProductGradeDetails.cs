/*
 * Detail row pairing a nullable ProductID and a name with a display name, date text and code.
 */
using System.Web;

namespace Garratix.API.DTO.Doctors
{
    public class JsonDoctorsFileProductGradeDetails
    {
        public int? ProductID { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string PFullDate { get; set; }
        public string Code { get; set; }
    }
}
