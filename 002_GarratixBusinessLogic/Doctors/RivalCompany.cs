/*
 * RivalCompany is an entity for a competing company with contact fields, an optional LocationID
 * and audit IDs. It sits at the top of the rival hierarchy: it lists its RivalBrand rows and also
 * its RivalProduct rows directly, since each RivalProduct carries a RivalCompanyID whether or not
 * it has a brand.
 */
using Garratix.BusinessLogic.Cmn;
using System;
using System.Collections.Generic;

namespace Garratix.BusinessLogic.Doctors
{
    public class RivalCompany : BaseEntity
    {
        public int RivalCompanyID { get; set; }
        public string Name { get; set; }
        public Nullable<int> LocationID { get; set; }
        public string WebSite { get; set; }
        public string Email { get; set; }
        public string Telephone { get; set; }
        public string Address { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }

        #region Navigation Properties

        public virtual ICollection<RivalBrand> NpRivalBrands { get; set; }

        public virtual Location NpLocation { get; set; }

        public virtual ICollection<RivalProduct> NpRivalProducts { get; set; }

        #endregion
    }
}
