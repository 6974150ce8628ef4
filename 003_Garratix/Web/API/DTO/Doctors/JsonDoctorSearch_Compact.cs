/*
 * A trimmed doctor search row with only ID, name, Nezam, address and Skill text, and no
 * BaseJsonObject base class.
 */
namespace Garratix.Web.API.DTO.Doctors
{
    public class JsonDoctorSearch_Compact
    {
        public int DoctorID { get; set; }
        public string Name { get; set; }
        public string Nezam { get; set; }
        public string Address { get; set; }
        public string Skill { get; set; }
    }
}
