/*
 * Holds one detail row of a cost: its calc source, a FromDateID and ToDateID range, a Per value,
 * an entity and entity object, and an amount and calc type, each paired with a display name.
 */
using System.Web;

namespace Garratix.API.DTO.Cmn
{
    public class JsonGetAllCostDetail
    {
        public int CostDetailID { set; get; }

        public int CostID { set; get; }

        public int? CalcSource { set; get; }

        public string CalcSource_Name { set; get; }

        public int? FromDateID { set; get; }

        public int? ToDateID { set; get; }

        public int? Per { set; get; }

        public int? EntityID { set; get; }

        public string EntityID_Name { set; get; }

        public int? EntityObjectID { set; get; }

        public string EntityObject_Name { set; get; }

        public int? Amount { set; get; }

        public int? CalcTypeID { set; get; }

        /// <summary>
        /// CalcType is a byte? kept apart from the int? CalcTypeID and its CalcTypeID_Name.
        /// </summary>
        public byte? CalcType { set;get; }

        public string CalcTypeID_Name { set; get; }
    }
}
