/*
 * Links one user to a Pakhsh and a PakhshMarkaz through nullable ids, with references to User,
 * Pakhsh and PakhshMarkaz and insert stamps. Either id may be null on its own.
 */
using System;
using Garratix.BusinessLogic.Doctors;

namespace Garratix.BusinessLogic.Profile
{
    public class UserResPakhsh
    {
        public int UserResPakhshID { get; set; }
        public int UserID { get; set; }
        public Nullable<int> PakhshID { get; set; }
        public Nullable<int> PakhshMarkazID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }

        public virtual Pakhsh NpPakhsh { get; set; }
        public virtual PakhshMarkaz NpPakhshMarkaz { get; set; }
        public virtual User NpUser { get; set; }
    }
}
