/*
 * Describes one AnbarType keyed by AnbarTypeID, with code, name, an active flag and stamps, plus
 * collections of the Anbar and UserResAnbar rows linked to it.
 */
namespace Garratix.BusinessLogic.Doctors
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
    #region [1]
    public partial class AnbarType
    {
        [Key]
        public int AnbarTypeID { get; set; }
        #region [Info Class]
        public string Code { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// Unlike in Anbar, all four stamp fields here are nullable.
        /// </summary>
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        #endregion [Info Class]
        public virtual ICollection<Anbar> NpAnbars { get; set; }
        public virtual ICollection<Garratix.BusinessLogic.Profile.UserResAnbar> NpUserResAnbars { get; set; }
    }
    #endregion [1]
}
