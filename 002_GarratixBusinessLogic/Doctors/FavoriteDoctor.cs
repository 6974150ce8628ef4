/*
 * Joins one user to one doctor through required DoctorID and UserID. It adds optional audit IDs
 * and navigation properties to both sides.
 */
using Garratix.BusinessLogic.Profile;

namespace Garratix.BusinessLogic.Doctors
{
   public class FavoriteDoctor
    {
        public int FavoriteDoctorID { get; set; }

        public int DoctorID { get; set; }

        public int UserID { get; set; }

        public int? InsertEditDateID { get; set; }
        public int? InsertEditUserID { get; set; }
        public virtual Doctor NpDoctor { get; set; }
        public virtual User NpUser { get; set; }

    }
}
