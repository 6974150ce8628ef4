/*
 * Flat list item pairing a doctor's ID and name with a Nemaiande ID and name, plus an integer type
 * code.
 */
using System;

namespace Garratix.BusinessLogic.Doctors
{
   public class FavoritDoctorsItem : BaseEntity
    {
        public int DoctorID { get; set; }
        public string DoctorName { get; set; }
        public int NemaiandeID { get; set; }
        public string NemaiandeName { get; set; }
        public int Type { get; set; }
    }
}
