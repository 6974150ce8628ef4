/*
 * Short search row for a doctor building with only its ID, Name and Address.
 */
namespace Garratix.BusinessLogic.Cmn
{
    public class DoctorBuildingSearch_Compact
    {
        public int DoctorBuildingID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
    }
}
