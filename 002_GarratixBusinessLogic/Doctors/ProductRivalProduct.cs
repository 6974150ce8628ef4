/*
 * ProductRivalProduct is a join entity linking one Product to one RivalProduct by their IDs, with
 * a single shared insert/edit date and user pair.
 */
using System;

namespace Garratix.BusinessLogic.Doctors
{
    public class ProductRivalProduct
    {
        public int ProductRivalProductID { get; set; }
        public int ProductID { get; set; }
        public int RivalProductID { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }

        #region Navigation Properties

        public virtual Product NpProduct { get; set; }

        public virtual RivalProduct NpRivalProduct { get; set; }

        #endregion
    }
}
