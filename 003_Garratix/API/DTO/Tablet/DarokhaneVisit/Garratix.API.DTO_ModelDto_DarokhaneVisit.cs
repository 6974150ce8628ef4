/*
 * Two shapes for Darokhane visits: a department grade record and a product adoption entry. The
 * grade record matches DoctorDepartmentGradeStr field for field, except for its own key and entity
 * ID and the missing DepName. DepartmentID is a short, while the other IDs are ints. Only the
 * adoption shape derives from BaseJsonObject.
 */
namespace Garratix.API.DTO.Tablet.DarokhaneVisit {
    using System;
    
    
    public class DarokhaneDepartmentGradeStr {
        
        public int DarokhaneDepartmentGradeID { get; set; }
        
        public int DarokhaneID { get; set; }
        
        public short DepartmentID { get; set; }
        
        public Nullable<int> UserID { get; set; }
        
        public Nullable<int> DepartmentGradeID { get; set; }
        
        public Nullable<int> InsertEditDateID { get; set; }
        
        public Nullable<int> InsertEditUserID { get; set; }
        
        public string DepUserText { get; set; }
        
        public string PFullDate { get; set; }
        
        public Nullable<int> DoctorDepartmentGradeID_SQL { get; set; }
        
        public Nullable<int> Status { get; set; }
    }
    
    public class DarokhaneProductAdoptionStr : Garratix.Web.API.DTO.BaseJsonObject
    {
        
        public int ProductID { get; set; }
        
        public int ProductAdoptionID { get; set; }
        
        public int AdoptionDateID { get; set; }
    }
}
