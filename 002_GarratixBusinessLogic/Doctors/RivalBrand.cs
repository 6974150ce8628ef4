/*
 * RivalBrand is an entity for a brand owned by one RivalCompany through the non-nullable
 * RivalCompanyID and listing its RivalProduct rows; IsActive is a plain bool, so it reads false
 * unless set.
 */
using System;
using System.Collections.Generic;
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Doctors
{
    public class RivalBrand
    {
        public int RivalBrandID { get; set; }
        public string Name { get; set; }
        public int RivalCompanyID { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }

        #region Navigation Properties

        public virtual ICollection<RivalProduct> NpRivalProducts { get; set; }

        public virtual RivalCompany NpRivalCompany { get; set; }

        #endregion
    }
}
