/*
 * Holds one detail row tied to a cost through CostID: an optional date range, Per, an entity
 * reference, an amount and audit IDs. Every field except the two IDs is nullable.
 */
using System;

namespace Garratix.Web.API.DTO.Cmn
{
    public class JsonCostDetail : BaseJsonObject
    {
        public Int32 CostDetailID { get; set; }
        public Int32 CostID { get; set; }
        public Int32? CalcSource { get; set; }
        public Int32? FromDateID { get; set; }
        public Int32? ToDateID { get; set; }
        public Int32? Per { get; set; }
        public Int32? EntityID { get; set; }
        public Int32? EntityObjectID { get; set; }
        /// <summary>
        /// Amount is a whole Int32, so it cannot carry a fractional value.
        /// </summary>
        public Int32? Amount { get; set; }
        public Int32? CalcTypeID { get; set; }
        public Int32? InsertDateID { get; set; }
        public Int32? InsertUserID { get; set; }
        public Int32? EditDateID { get; set; }
        public Int32? EditUserID { get; set; }
    }
}
