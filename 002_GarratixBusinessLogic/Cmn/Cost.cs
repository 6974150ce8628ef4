/*
 * Holds one cost definition: an integer key, a name, byte-coded CostType and CalcType (0 to 255
 * each), and integer date and user stamps. Its detail rows and per-user rows link back to it by
 * CostID.
 */
using System.Collections.Generic;
using System;
using System.Collections.Generic;
using Garratix.BusinessLogic.Doctors;
using System.Data.SqlTypes;

namespace Garratix.BusinessLogic.Cmn
{
    public class Cost : BaseEntity
    {
        public int CostID { get; set; }
        public string Name { get; set; }
        public byte CostType { get; set; }
        public byte CalcType { get; set; }
        /// <summary>
        /// Both flags are nullable, so null has to be handled apart from false.
        /// </summary>
        public Nullable<bool> IsCalc { get; set; }
        public Nullable<bool> IsActive { get; set; }

        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }

        public virtual ICollection<CostDetail> NpCostDetails { get; set; }
        public virtual ICollection<CostUser> NpCostUsers { get; set; }
    }
}
