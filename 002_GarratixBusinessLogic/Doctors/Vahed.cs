/*
 * Describes one Vahed keyed by VahedID, with NoeVahed, a Name, a double ZaribTabdil, an IsBase
 * flag, stamps and an optional NoeVahedDfnID.
 */
namespace Garratix.BusinessLogic.Doctors
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
    #region [1]
    public partial class Vahed
    {
        [Key]
        public int VahedID { get; set; }
        #region [Info Class]
        public byte NoeVahed { get; set; }
        public string Name { get; set; }
        public double ZaribTabdil { get; set; }
        public bool IsBase { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public int InsertEditUserID { get; set; }
        public Nullable<int> NoeVahedDfnID { get; set; }
        #endregion [Info Class]
        /// <summary>
        /// Two separate collections of AnbarGhesmat rows. They are distinct properties, so code
        /// must pick the one that matches the link it follows.
        /// </summary>
        public virtual ICollection<AnbarGhesmat> NpAnbarGhesmats { get; set; }
        public virtual ICollection<AnbarGhesmat> NpAnbarGhesmats2 { get; set; }
    }
    #endregion [1]
}
