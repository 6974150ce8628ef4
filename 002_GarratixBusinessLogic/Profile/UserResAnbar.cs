/*
 * Links one user to resource ids: a row may name an AnbarType, an Anbar and an AnbarGhesmat, each
 * nullable, so a row can set any subset of the three.
 */
using System;
using System.Collections.Generic;
using Garratix.BusinessLogic.Doctors;

namespace Garratix.BusinessLogic.Profile
{
    public class UserResAnbar
    {
        public int UserResAnbarID { get; set; }
        public int UserID { get; set; }
        public Nullable<int> AnbarTypeID { get; set; }
        public Nullable<int> AnbarID { get; set; }
        public Nullable<int> AnbarGhesmatID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }

        public virtual Anbar NpAnbar { get; set; }
        public virtual AnbarType NpAnbarType { get; set; }
        public virtual User NpUser { get; set; }
        /// <summary>
        /// AnbarGhesmat is reached as a collection here, while AnbarGhesmatID holds a single
        /// nullable id.
        /// </summary>
        public virtual ICollection<AnbarGhesmat> NpAnbarGhesmat { get; set; }
    }
}
