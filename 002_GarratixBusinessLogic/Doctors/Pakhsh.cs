/*
 * Top-level record with a name, code, contact fields and several nullable flags, tied to many
 * dependent collections: Department, PakhshMarkaz, DarokhanePakhshCode, Anbar, ProductCode,
 * UserResPakhsh, UserResUser, ForoshMappingColumns and three Cmn types. PakhshMarkaz rows point
 * back here through PakhshID and NpPakhsh, so the two classes form a parent and child pair. It
 * does not derive from BaseEntity.
 */
using System;
using System.Collections.Generic;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Foroshes;
using Garratix.BusinessLogic.Profile;

namespace Garratix.BusinessLogic.Doctors
{
    public class Pakhsh
    {
        public int PakhshID { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public string Address { get; set; }
        public string Tel { get; set; }
        /// <summary>
        /// IsActive and the other flags are nullable bools, so each can be true, false or unset,
        /// and code reading them must decide how null counts.
        /// </summary>
        public Nullable<bool> IsActive { get; set; }
        public string WebSite { get; set; }
        public string Email { get; set; }
        public Nullable<bool> IsPakhsh { get; set; }
        public Nullable<bool> IsSync { get; set; }
        public Nullable<bool> IsAnbar { get; set; }
        /// <summary>
        /// IsCodeUnique sits beside Code, but nothing in this class enforces uniqueness.
        /// </summary>
        public Nullable<bool> IsCodeUnique { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
        /// <summary>
        /// Pri is a nullable int here but a nullable short in ActionPlanSearch.
        /// </summary>
        public Nullable<int> Pri { get; set; }
        public virtual System.Collections.Generic.ICollection<Department> NpDepartments { get; set; }
        public virtual System.Collections.Generic.ICollection<PakhshMarkaz> NpPakhshMarkazs { get; set; }
        public virtual System.Collections.Generic.ICollection<DarokhanePakhshCode> NpDarokhanePakhshCodes { get; set; }
        public virtual System.Collections.Generic.ICollection<Anbar> NpAnbars { get; set; }
        public virtual System.Collections.Generic.ICollection<ProductCode> NpProductCodes { get; set; }
        public virtual System.Collections.Generic.ICollection<UserResPakhsh> NpUserResPakhshs { get; set; }
        public virtual System.Collections.Generic.ICollection<UserResUser> NpUserResUsers { get; set; }
        public virtual System.Collections.Generic.ICollection<ForoshMappingColumns> NpForoshMappingColumns { get; set; }
        /// <summary>
        /// The Cmn types are written with their full namespace because this file has no using
        /// directive for it.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<Garratix.BusinessLogic.Cmn.Kardex> NpKardexes { get; set; }
        public virtual System.Collections.Generic.ICollection<Garratix.BusinessLogic.Cmn.DarokhaneVisitInvoiceDetail> NpDarokhaneVisitInvoiceDetails { get; set; }
        public virtual System.Collections.Generic.ICollection<Garratix.BusinessLogic.Cmn.ExternalSalesChannel> NpExternalSalesChannel { get; set; }
    }
}
