/*
 * Links one user to one Location. LocationID is nullable, and the row keeps only insert stamps.
 */
using System;
using Garratix.BusinessLogic.Doctors;

namespace Garratix.BusinessLogic.Profile
{
    public class UserResLocation
    {
        public int UserResLocationID { get; set; }
        public int UserID { get; set; }

        public Nullable<int> LocationID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }

        public virtual Location NpLocation { get; set; }
        public virtual User NpUser { get; set; }

    }
}
