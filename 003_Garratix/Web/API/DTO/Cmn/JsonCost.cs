/*
 * Holds one cost record: its ID and name, two byte-coded type fields, two optional flags and
 * nullable insert and edit audit IDs.
 */
using System;

namespace Garratix.Web.API.DTO.Cmn
{
    public class JsonCost : BaseJsonObject
    {
        public Int32 CostID { get; set; }
        public String Name { get; set; }
        /// <summary>
        /// Byte codes can only hold values from 0 to 255, and they read 0 when absent.
        /// </summary>
        public Byte CostType { get; set; }
        public Byte CalcType { get; set; }
        /// <summary>
        /// Nullable, so null (unset) stays distinct from false.
        /// </summary>
        public Boolean? IsCalc { get; set; }
        public Boolean? IsActive { get; set; }
        public Int32? InsertDateID { get; set; }
        public Int32? InsertUserID { get; set; }
        public Int32? EditDateID { get; set; }
        public Int32? EditUserID { get; set; }
    }
}
