/*
 * Row listing one Cost entry with its raw CostType and CalcType codes and their display names, an
 * IsCalc flag, a nullable active flag and audit IDs.
 */
using System;

namespace Garratix.BusinessLogic.Cmn
{
    public class CostSearch
    {
        public Nullable<long> RowID { get; set; }
        public int CostID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// CostType and CalcType are bytes, so only values 0 to 255 fit.
        /// </summary>
        public byte CostType { get; set; }
        public byte CalcType { get; set; }
        public string CostType_Name { get; set; }
        public string CalcType_Name { get; set; }
        public bool IsCalc { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
    }
}
