/*
 * Stores one status value for a visit product: a ProductStatus_DfnID plus the value as text in
 * ValTxt, as a nullable double in ValNum, or both. It also holds insert and edit audit fields and
 * a virtual collection of DarokhaneVisitProduct.
 */
using System;
using System.Collections.Generic;
namespace Garratix.BusinessLogic.Darokhanes
{
  
    public partial class DarokhaneVisitProductStatus
    {

        public int DarokhaneVisitProductStatusID { get; set; }
        public int DarokhaneVisitProductID { get; set; }
        public int ProductStatus_DfnID { get; set; }
        public string ValTxt { get; set; }
        public Nullable<double> ValNum { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }

        public virtual ICollection<DarokhaneVisitProduct> NpDarokhaneVisitProduct { get; set; }
    }
}
