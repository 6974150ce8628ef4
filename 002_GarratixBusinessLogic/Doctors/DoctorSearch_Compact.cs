/*
 * Minimal doctor search row: the ID plus name, Nezam, address and skill as text.
 */
namespace Garratix.BusinessLogic.Doctors
{
    public class DoctorSearch_Compact
    {
        public int DoctorID { get; set; }
        public string Name { get; set; }
        public string Nezam { get; set; }
        public string Address { get; set; }
        public string Skill { get; set; }
    }
}
