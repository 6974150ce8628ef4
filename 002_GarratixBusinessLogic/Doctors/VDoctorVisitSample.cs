/*
 * Flat read model of one sample line in a doctor visit: it links DoctorVisitID to a PubProduct
 * with its name, code and type, records the amount given, and carries insert and edit dates as an
 * ID, text and a DateTime.
 */
using System;

namespace Garratix.BusinessLogic.Doctors
{
    public class VDoctorVisitSample
    {
        public int DoctorVisitSampleID { get; set; }
        public int DoctorVisitID { get; set; }
        public int PubProductID { get; set; }
        public string PubProductName { get; set; }
        public string PubProductCode { get; set; }
        public int PubProductTypeID { get; set; }
        public string PubProductTypeName { get; set; }
        public string PubProductType_TreeCode { get; set; }
        /// <summary>
        /// Number is a double, so fractional amounts are possible.
        /// </summary>
        public double Number { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public string InsertDateP { get; set; }
        public Nullable<System.DateTime> InsertDateE { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public string EditDateP { get; set; }
        public Nullable<System.DateTime> EditDateE { get; set; }
    }
}
