/*
 * Holds one row of a cost-per-user search, which joins the entry's IDs with display text such as
 * DisplayName, CostName, LocationText and user names, and with int permission flags. Most codes
 * appear twice, as a value and as a *_Name string, and the class does not tie each pair together.
 */
using System.Web;

namespace Garratix.API.DTO.Cmn
{
    public class JsonCostUserSearch
    {
        public long? RowID { set; get; }
        public int CostUserID { set; get; }

        public int UserID { set; get; }

        public string DisplayName { set; get; }

        public int CostDateID { set; get; }

        public int CostID { set; get; }

        public string CostName { set; get; }

        /// <summary>
        /// CostType is byte? here but a plain byte in JsonCostSearch, so copying a value from this
        /// type into that one needs a null check.
        /// </summary>
        public byte? CostType { set; get; }

        public string CostType_Name { set; get; }

        public bool? IsCalc { set; get; }

        public int? Amount { set; get; }

        /// <summary>
        /// CalcTypeID is an int? with its own CalcTypeID_Name, separate from the byte? CalcType and
        /// CalcType_Name pair below.
        /// </summary>
        public int? CalcTypeID { set; get; }

        public string CalcTypeID_Name { set; get; }

        public string CalcType_Name { set; get; }

        public byte? CalcType { set; get; }

        public int? ProductID { set; get; }

        public int? ProductGroupID { set; get; }

        public int? PubProductID { set; get; }

        public int? PubProductTypeID { set; get; }

        public int? LocationID { set; get; }

        public string LocationText { set; get; }

        public string DESC { set; get; }

        public int? InsertDateID { set; get; }

        public int? InsertUserID { set; get; }

        public int? EditDateID { set; get; }

        public int? EditUserID { set; get; }
        public string Status_Name { set; get; }
        public string StatusComment { set; get; }
        public byte? Status { set; get; }
        public string CostDateID_Name { set; get; }
        public string InsertUser_Name { set; get; }
        public string EditUser_Name { set; get; }
        /// <summary>
        /// CanEdit, CanDelete, CanStatusChange and IsAdmin are ints rather than bools, so any int
        /// can arrive, and the class does not limit them to 0 or 1.
        /// </summary>
        public int CanEdit { set; get; }
        public int CanDelete { set; get; }
        public int CanStatusChange { set; get; }
        public int IsAdmin { set; get; }
    }
}
