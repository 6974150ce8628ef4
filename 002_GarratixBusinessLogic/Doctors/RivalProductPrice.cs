/*
 * RivalProductPrice is an entity recording one price for a RivalProduct on a given PriceDateID and
 * price type; Price is a 32-bit int, so values above 2,147,483,647 cannot be stored.
 */
using System;
using Garratix.BusinessLogic.Rs;
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Doctors
{
    public class RivalProductPrice
    {
        public int RivalProductPriceID { get; set; }
        public int RivalProductID { get; set; }
        public int PriceDateID { get; set; }
        public int ProductPriceTypeID { get; set; }
        public int Price { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }

        #region Navigation Properties

        public virtual RivalProduct NpRivalProduct { get; set; }

        #endregion
    }
}
