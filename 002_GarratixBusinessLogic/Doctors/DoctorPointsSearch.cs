/*
 * Holds one point row with entity ids, title, description, address and coordinates. LAT and LANG
 * are plain doubles here, so an unset coordinate reads 0 rather than null.
 */
namespace Garratix.BusinessLogic.Doctors
{
    #region [1] DoctorPoints
    public class DoctorPointsSearch
    {
        public int EntityID { get; set; }
        public int EntityObjectID { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Address { get; set; }
        public double LAT { get; set; }
        public double LANG { get; set; }
    }
    #endregion [1]
}
