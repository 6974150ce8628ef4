/*
 * Row for one detail of a CostID: a calculation source, FromDateID and ToDateID, Per, the entity
 * and entity object it targets, Amount and calculation type, with most codes paired with a name
 * string.
 */
using System;

namespace Garratix.BusinessLogic.Cmn
{
    public class GetAllCostDetail
    {
        public int CostDetailID { get; set; }
        public int CostID { get; set; }
        public Nullable<int> CalcSource { get; set; }
        public string CalcSource_Name { get; set; }
        public Nullable<int> FromDateID { get; set; }
        public Nullable<int> ToDateID { get; set; }
        public Nullable<int> Per { get; set; }
        public Nullable<int> EntityID { get; set; }
        public string EntityID_Name { get; set; }
        public Nullable<int> EntityObjectID { get; set; }
        public string EntityObject_Name { get; set; }
        public Nullable<int> Amount { get; set; }
        public Nullable<int> CalcTypeID { get; set; }
        /// <summary>
        /// CalcTypeID is an int and CalcType a byte; only CalcTypeID has a name field here.
        /// </summary>
        public Nullable<byte> CalcType { get; set; }
        public string CalcTypeID_Name { get; set; }      
    }
}
