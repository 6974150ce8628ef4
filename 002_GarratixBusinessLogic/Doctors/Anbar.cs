/*
 * Describes one Anbar record keyed by AnbarID, with code, name, address, telephone, an active flag
 * and insert and edit stamps. It has virtual navigations to its AnbarType, Pakhsh and
 * PakhshMarkaz, and collections of linked UserResAnbar, Kardex, AnbarGhesmat and AnbarPubProduct
 * rows.
 */
namespace Garratix.BusinessLogic.Doctors
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
    #region [1]
    public partial class Anbar
    {
        [Key]
        public int AnbarID { get; set; }
        #region [Info Class]
        /// <summary>
        /// PakhshID, PakhshMarkazID and AnbarTypeID are plain ints that sit beside the NpPakhsh,
        /// NpPakhshMarkaz and NpAnbarType navigations; an unset id reads 0.
        /// </summary>
        public int PakhshID { get; set; }
        public int PakhshMarkazID { get; set; }
        public int AnbarTypeID { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string Telephone { get; set; }
        public bool IsActive { get; set; }
        public int InsertDateID { get; set; }
        public int InsertUserID { get; set; }
        /// <summary>
        /// Insert stamps are required ints but edit stamps are nullable, so a row can exist with no
        /// edit stamp at all.
        /// </summary>
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        #endregion [Info Class]
        public virtual AnbarType NpAnbarType { get; set; }
        public virtual Pakhsh NpPakhsh { get; set; }
        public virtual PakhshMarkaz NpPakhshMarkaz { get; set; }
        public virtual ICollection<Garratix.BusinessLogic.Profile.UserResAnbar> NpUserResAnbars { get; set; }
        public virtual ICollection<Garratix.BusinessLogic.Cmn.Kardex> NpKardexes { get; set; }
        public virtual ICollection<AnbarGhesmat> NpAnbarGhesmats { get; set; }
        public virtual ICollection<Garratix.BusinessLogic.Cmn.AnbarPubProduct> NpAnbarPubProducts { get; set; }
    }
    #endregion [1]
}
