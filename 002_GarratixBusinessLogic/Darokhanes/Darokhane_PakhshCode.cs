/*
 * Holds one pakhsh code assignment for a Darokhane. It carries the PakhshID and optional
 * PakhshMarkazID, the visitor, MoassesName, contact number and address, the code as a byte array
 * in CodeEn, an optional IsActive flag and the insert/edit audit pair. Navigations point to the
 * Darokhane, Pakhsh and PakhshMarkaz.
 */
using System;
using Garratix.BusinessLogic.Doctors;
namespace Garratix.BusinessLogic.Darokhanes
{
    public partial class DarokhanePakhshCode : BaseEntity
    {

        public int DarokhanePakhshCodeID { get; set; }
        public int DarokhaneID { get; set; }
        public int PakhshID { get; set; }
        public Nullable<int> PakhshMarkazID { get; set; }
        public string VisitorName { get; set; }
        public byte[] CodeEn { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
        public string MoassesName { get; set; }
        public string ContactNumber { get; set; }
        public string Address { get; set; }
        public Nullable<bool> IsActive { get; set; }

        public virtual Darokhane NpDarokhane { get; set; }
        public virtual Pakhsh NpPakhsh { get; set; }
        public virtual PakhshMarkaz NpPakhshMarkaz { get; set; }

    }
}
