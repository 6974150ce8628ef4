/*
 * A flat, read-side shape of one sample given in a Darokhane visit. It adds the PubProduct name,
 * code and type to the visit and product keys, with audit dates in ID, P and E forms.
 */
using System;

namespace Garratix.BusinessLogic.Darokhanes
{
    public class VDarokhaneVisitSample : BaseEntity
    {
        public int DarokhaneVisitSampleID { get; set; }
        public int DarokhaneVisitID { get; set; }
        public int PubProductID { get; set; }
        public string PubProductName { get; set; }
        public string PubProductCode { get; set; }
        public string PubProductTypeName { get; set; }
        public string PubProductType_TreeCode { get; set; }
        /// <summary>
        /// Number is a double, so fractional amounts are accepted; it defaults to 0.
        /// </summary>
        public double Number { get; set; }
        public int InsertUserID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public string InsertDateP { get; set; }
        public Nullable<DateTime> InsertDateE { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public string EditDateP { get; set; }
        public Nullable<DateTime> EditDateE { get; set; }
        public Nullable<int> PubProductTypeID { get; set; }
    }
}
