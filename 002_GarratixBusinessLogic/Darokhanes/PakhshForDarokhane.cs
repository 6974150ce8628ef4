/*
 * Display row for a Darokhane pakhsh code. It holds the Darokhane, Pakhsh and markaz IDs with
 * their names, the visitor, MoassesName, contact number and address, and the code as both Code
 * text and CodeEn bytes. The audit appears as InsertEditDateID, InsertEditDateP text and an
 * InsertEditDateE DateTime, plus the editor's display name.
 */
using System;

namespace Garratix.BusinessLogic.Darokhanes
{
    public partial class PakhshForDarokhane : BaseEntity
    {

        public Nullable<int> DarokhaneID { get; set; }
        public string DarokhaneName { get; set; }
        public int DarokhanePakhshCodeID { get; set; }
        public Nullable<int> PakhshID { get; set; }
        public string PakhshName { get; set; }
        public Nullable<int> PakhshMarkazID { get; set; }
        public string MarkazName { get; set; }
        public string VisitorName { get; set; }
        public string Code { get; set; }
        public byte[] CodeEn { get; set; }
        /// <summary>
        /// Two flags are kept: IsActive, a required bool, and DarokhanePakhshCodeIsActive, which
        /// may be null.
        /// </summary>
        public bool IsActive { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public string InsertEditDateP { get; set; }
        public Nullable<System.DateTime> InsertEditDateE { get; set; }
        public string MoassesName { get; set; }
        public string ContactNumber { get; set; }
        public string Address { get; set; }
        public Nullable<bool> DarokhanePakhshCodeIsActive { get; set; }

        public string InsertEditDisplayName { get; set; }

    }
}
