/*
 * Flat Darokhane row with its name, the Moases, MasoleFani, ModireKharid and MasoleForosh text,
 * grade, active flag, type and action IDs, and three images as byte arrays. It also holds the
 * description, website, insert and edit audit, EconomicCodeEn, Seller, Malek, DataDesc and an
 * optional ReplaceDarokhaneID.
 */
using System;

namespace Garratix.BusinessLogic.Darokhanes
{
    public partial class VDarokhaneDecEconomicCode : BaseEntity
    {

        public int DarokhaneID { get; set; }
        public string Name { get; set; }
        public string Moases { get; set; }
        public string MasoleFani { get; set; }
        public string ModireKharid { get; set; }
        public string MasoleForosh { get; set; }
        public Nullable<int> GradeID { get; set; }
        public Nullable<bool> IsActive { get; set; }
        /// <summary>
        /// DarokhaneTypeDfnID is a nullable long, wider than the int IDs around it, so it must not
        /// be narrowed to int without a range check.
        /// </summary>
        public Nullable<long> DarokhaneTypeDfnID { get; set; }
        public Nullable<int> ActionTypeID { get; set; }
        public byte[] Image1 { get; set; }
        public byte[] Image2 { get; set; }
        public byte[] Image3 { get; set; }
        public string DarokhaneDesc { get; set; }
        public string WebSite { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public string EconomicCodeEn { get; set; }
        public string Seller { get; set; }
        public string Malek { get; set; }
        public string DataDesc { get; set; }
        public Nullable<int> ReplaceDarokhaneID { get; set; }
    }
}
