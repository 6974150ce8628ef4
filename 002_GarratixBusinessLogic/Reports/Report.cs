using System.Collections.Generic;

namespace Garratix.BusinessLogic.Reports
{
    public class Report : BaseEntity
    {
        public int ReportID { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public string TreeCode { get; set; }
        /// <summary>
        /// Null marks a root report. GetRootReports and GetNotRootReports split on this.
        /// </summary>
        public int? ParentReportID { get; set; }
        public bool IsActive { get; set; }
        public string ReportServerUrl { get; set; }
        public string ReportPath { get; set; }
        public string ReportDesc { get; set; }
        public byte SortCode { get; set; }
        public int? ReportType_DfnID { get; set; }

        /// <summary>
        /// GetReportByReportId loads this by the string name "NpReportParams", so renaming the
        /// property breaks that Include.
        /// </summary>
        public virtual ICollection<ReportParam> NpReportParams { get; set; }
    }
}
