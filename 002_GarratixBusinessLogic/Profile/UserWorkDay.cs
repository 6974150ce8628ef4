/*
 * Holds one user's four visit counts, each a nullable int, with one combined insert-or-edit stamp.
 * NemaiandeVisitFee holds fields with the same names as strings.
 */
using System;
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Profile
{
    public partial class UserWorkDay : BaseEntity
    {
        public int UserWorkDayID { get; set; }
        public int UserID { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
        public Nullable<int> DocElmiVisitNum { get; set; }
        public Nullable<int> DocPubVisitNum { get; set; }
        public Nullable<int> DaroElmiVisitNum { get; set; }
        public Nullable<int> DaroPubVisitNum { get; set; }
        public virtual User NpUser { get; set; }
    }
}
