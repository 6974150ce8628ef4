/*
 * Holds one contact entry for a Darokhane: the ContactInfo text, optional byte codes for personnel
 * type, contact type and permission type, an optional user, and a shared insert/edit audit pair.
 */
using System;

namespace Garratix.BusinessLogic.Darokhanes
{
    public partial class DarokhaneContactInfo : BaseEntity
    {

        public int DarokhaneContactInfoID { get; set; }
        public int DarokhaneID { get; set; }
        public Nullable<byte> DarokhanePersonnelTypeID { get; set; }
        public Nullable<int> UserID { get; set; }
        public string ContactInfo { get; set; }
        public Nullable<byte> ContactType { get; set; }
        public Nullable<byte> PermissionTypeID { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
    
        public virtual Darokhane NpDarokhane { get; set; }
     }
}
