/*
 * A flat row for searching action types. It holds IDs, names, an ActionType byte limited to 0–255,
 * an active flag and two nullable definition IDs, which rows may leave empty.
 */
using System;

namespace Garratix.BusinessLogic.Cmn
{
    public  class ActionType_Search
    {
 
        public int ActionTypeID { get; set; }
        public string Name { get; set; }
        public string EnName { get; set; }
        public byte ActionType { get; set; }
        public bool IsActive { get; set; }
        public string BaseInfoType { get; set; }
        public Nullable<int> BaseInfoTypeDfnID { get; set; }
        public Nullable<int> ActionTypeDfnID { get; set; }

        public string BaseInfoTypePer { get; set; }
    }
}
