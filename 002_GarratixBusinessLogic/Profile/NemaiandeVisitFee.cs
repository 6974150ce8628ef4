/*
 * Fee settings held for one user: four visit counts, a fee type, a consultation count and fee, a
 * per-case type with a skill and its fee, a code and its fee, and insert and edit stamps.
 */
using System;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;

namespace Garratix.BusinessLogic.Profile
{
    public partial class NemaiandeVisitFee
    {
        public int NemaiandeVisitFeeID { get; set; }
        public int UserID { get; set; }
        /// <summary>
        /// The four visit counts are strings here, while UserWorkDay holds fields with the same
        /// names as int?, so values copied between the two classes need parsing.
        /// </summary>
        public string DocElmiVisitNum { get; set; }
        public string DocPubVisitNum { get; set; }
        public string DaroElmiVisitNum { get; set; }
        public string DaroPubVisitNum { get; set; }
        public Nullable<byte> FeeType { get; set; }
        public Nullable<short> ConsVisitNum { get; set; }
        public Nullable<int> ConsFee { get; set; }
        public Nullable<byte> PerCaseType { get; set; }
        public Nullable<int> SkillID { get; set; }
        public Nullable<int> SkillFee { get; set; }
        public string Code { get; set; }
        public Nullable<int> CodeFee { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }

        public virtual User NpUser { get; set; }
        public virtual Skill NpSkill { get; set; }
    }

}
