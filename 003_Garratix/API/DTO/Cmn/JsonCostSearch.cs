/*
 * Holds one row of a cost search, which pairs the byte codes CostType and CalcType with their
 * display names.
 */
using System.Web;

namespace Garratix.API.DTO.Cmn
{
    public class JsonCostSearch
    {
        /// <summary>
        /// RowID is a nullable long, so a row can lack it, while CostID, a plain int, reads 0 when
        /// unset.
        /// </summary>
        public long? RowID { set; get; }
        public int CostID { set; get; }
        public string Name { set; get; }
        public byte CostType { set; get; }
        public byte CalcType { set; get; }
        public string CostType_Name { set; get; }
        public string CalcType_Name { set; get; }
        public bool IsCalc { set; get; }
        public bool? IsActive { set; get; }
        public int? InsertDateID { set; get; }
        public int? InsertUserID { set; get; }
        public int? EditDateID { set; get; }
        public int? EditUserID { set; get; }
    }
}
