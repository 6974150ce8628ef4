/*
 * Holds one status value for a visit product, chosen by ProductStatus_DfnID. It has room for a
 * text value and a nullable numeric value, and nothing here requires one or the other.
 */
using System.Collections.Generic;
using Garratix.BusinessLogic.Doctors;

namespace Garratix.BusinessLogic.Doctors
{
    public class DoctorVisitProductStatus 
    {

        public int DoctorVisitProductStatusID { get; set; }
        public int DoctorVisitProductID { get; set; }
        public int ProductStatus_DfnID { get; set; }
        public string ValTxt { get; set; }
        public double? ValNum { get; set; }
        public int? InsertDateID { get; set; }
        public int? InsertUserID { get; set; }
        public int? EditDateID { get; set; }
        public int? EditUserID { get; set; }


        /// <summary>
        /// This navigation is typed as a collection of DoctorVisitProduct, while the key above is a
        /// single DoctorVisitProductID.
        /// </summary>
        public virtual ICollection<DoctorVisitProduct> NpDoctorVisitProduct { get; set; }
    }
}
