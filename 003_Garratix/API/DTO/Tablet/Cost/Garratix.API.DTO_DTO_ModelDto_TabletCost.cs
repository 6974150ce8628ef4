/*
 * One user's cost entry for a CostDateID and CostID. It carries an optional Amount, CalcTypeID,
 * location and description, plus a Status with its comment. Status is a nullable byte, so only
 * 0–255 fit and null means no status is set. Amount is a nullable int.
 */
namespace Garratix.API.DTO.Tablet.Cost {
    using System;
    
    
    public class TabletCostUser
    {
        
        public int CostUserID { get; set; }
        
        public int UserID { get; set; }
        
        public int CostDateID { get; set; }
        
        public int CostID { get; set; }
        
        public Nullable<int> Amount { get; set; }
        
        public Nullable<int> CalcTypeID { get; set; }
        
        public Nullable<int> InsertDateID { get; set; }
        
        public Nullable<int> InsertUserID { get; set; }
        
        public Nullable<int> EditDateID { get; set; }
        
        public Nullable<int> EditUserID { get; set; }
        
        public Nullable<int> LocationID { get; set; }
        
        public string DESC { get; set; }
        
        public string StatusComment { get; set; }
        
        public Nullable<byte> Status { get; set; }
    }
}
