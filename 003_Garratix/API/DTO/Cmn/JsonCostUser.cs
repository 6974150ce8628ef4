/*
 * Carries one cost entry for a user on a CostDateID, with an optional Amount, location,
 * description and status fields.
 */
using System.Web;

namespace Garratix.API.DTO.Cmn
{
    public class JsonCostUser
    {
        public int CostUserID { set; get; }
        public int UserID { set; get; }
        public int CostDateID { set; get; }
        public int CostID { set; get; }
        public int? Amount { set; get; }
        public int? CalcTypeID { set; get; }
        public int? InsertDateID { set; get; }
        public int? InsertUserID { set; get; }
        public int? EditDateID { set; get; }
        public int? EditUserID { set; get; }
        public int? LocationID { set; get; }
        public string DESC { set; get; }
        public string StatusComment { set; get; }
        /// <summary>
        /// Status is a nullable byte (0 to 255) kept apart from StatusName, and nothing here keeps
        /// the two in step.
        /// </summary>
        public byte? Status { set; get; }
        public string StatusName { set; get; }
      
        /// <summary>
        /// IsAdmin is a bool here, while JsonCostUserSearch declares IsAdmin as an int.
        /// </summary>
        public bool IsAdmin { set; get; }

    }
}
