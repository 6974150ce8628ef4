/*
 * Links one user to a PubProductType, a PubProduct, or both through nullable ids, with matching
 * references and insert stamps. Its fields mirror UserResProductGroup one for one.
 */
using System;
using Garratix.BusinessLogic.Doctors;

namespace Garratix.BusinessLogic.Profile
{
    public class UserResPubProduct
    {
        public int UserResPubProductID { get; set; }
        public int UserID { get; set; }
        public Nullable<int> PubProductTypeID { get; set; }
        public Nullable<int> PubProductID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }

        public virtual PubProduct NpPubProduct { get; set; }
        public virtual PubProductType NpPubProductType { get; set; }
        public virtual User NpUser { get; set; }
    }
}
