/*
 * Row for one address of a favourite doctor, tagged by AddressType, with location ID, location
 * text and coordinates.
 */
namespace Garratix.BusinessLogic.Doctors
{
    public class FavoriteDoctorAddressAllTypes
    {
        public int DoctorID { get; set; }
        public int AddressID { get; set; }
        public byte AddressType { get; set; }
        public string Address { get; set; }
        public int LocationID { get; set; }
        public string LocationText { get; set; }
        /// <summary>
        /// LAT and LNG are non-nullable doubles here, so an unset coordinate reads as 0 rather than
        /// null.
        /// </summary>
        public double LAT { get; set; }
        public double LNG { get; set; }
    }
}
