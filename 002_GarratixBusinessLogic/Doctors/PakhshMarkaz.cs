/*
 * Child record of Pakhsh: PakhshID is the key to the parent and NpPakhsh the matching reference.
 * It carries up to three names, a code, contact fields and two optional person IDs, and exposes
 * collections for Department, DarokhanePakhshCode, Anbar, Forosh, ForoshDaily, UserResPakhsh,
 * UserResUser and Cmn Kardex rows.
 */
using System;
using System.Collections.Generic;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Foroshes;
using Garratix.BusinessLogic.Profile;

namespace Garratix.BusinessLogic.Doctors
{
    public class PakhshMarkaz
    {
        public int PakhshMarkazID { get; set; }
        /// <summary>
        /// PakhshID is non-nullable, so every row belongs to exactly one Pakhsh.
        /// </summary>
        public int PakhshID { get; set; }
        public string MarkazName { get; set; }
        /// <summary>
        /// MarkazName2 and MarkazName3 are plain extra strings; nothing ties them to MarkazName.
        /// </summary>
        public string MarkazName2 { get; set; }
        public string MarkazName3 { get; set; }
        public string Code { get; set; }
        /// <summary>
        /// ModirID and SarparastID are nullable ints with no reference property beside them, so
        /// callers resolve them themselves.
        /// </summary>
        public Nullable<int> ModirID { get; set; }
        public Nullable<int> SarparastID { get; set; }
        public string Tel { get; set; }
        public string Fax { get; set; }
        public string Address { get; set; }
        public string WebSite { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// IsActive is a plain bool here, whereas Pakhsh.IsActive is nullable.
        /// </summary>
        public bool IsActive { get; set; }
        public Nullable<bool> IsCentralStock { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
        public virtual System.Collections.Generic.ICollection<Department> NpDepartments { get; set; }
        public virtual System.Collections.Generic.ICollection<DarokhanePakhshCode> NpDarokhanePakhshCodes { get; set; }
        public virtual Pakhsh NpPakhsh { get; set; }
        public virtual System.Collections.Generic.ICollection<Anbar> NpAnbars { get; set; }
        public virtual System.Collections.Generic.ICollection<Forosh> NpForoshes { get; set; }
        public virtual System.Collections.Generic.ICollection<ForoshDaily> NpForoshDailys { get; set; }
        public virtual System.Collections.Generic.ICollection<UserResPakhsh> NpUserResPakhshs { get; set; }
        public virtual System.Collections.Generic.ICollection<UserResUser> NpUserResUsers { get; set; }
        public virtual System.Collections.Generic.ICollection<Garratix.BusinessLogic.Cmn.Kardex> NpKardexes { get; set; }

    }
}
