/*
 * One user's access record for one report, with separate EnablePrint and EnableExport flags. The
 * insert fields are required ints, while the edit fields are nullable, so a record that was never
 * edited keeps EditDateID and EditUserID null.
 */
namespace Garratix.API.DTO.Reports {
    using System;
    
    
    public class JsonUserReportTrustee  : Garratix.Web.API.DTO.BaseJsonObject
    {
        
        public int UserReportTrusteeID { get; set; }
        
        public int UserID { get; set; }
        
        public int ReportID { get; set; }
        
        public bool EnablePrint { get; set; }
        
        public bool EnableExport { get; set; }
        
        public int InsertDateID { get; set; }
        
        public int InsertUserID { get; set; }
        
        public Nullable<int> EditDateID { get; set; }
        
        public Nullable<int> EditUserID { get; set; }
    }
}
