namespace Garratix.BusinessLogic.Reports
{
    public class ReportParam : BaseEntity
    {
        public int ReportParamID { get; set; }
        public int ReportID { get; set; }
        public string PName { get; set; }
        public string EName { get; set; }
        public string ParamName { get; set; }
        public string ParamType { get; set; }
        /// <summary>
        /// IsRequired and GreaterThan below are nullable ints, not bools.
        /// </summary>
        public int Type { get; set; }
        public string UrlWebService1 { get; set; }
        public string Service1ValueID { get; set; }
        public string Service1ValueName { get; set; }
        /// <summary>
        /// GetReportParamByID matches this against the page name passed in, so values must match
        /// that name exactly.
        /// </summary>
        public string ModalPageID { get; set; }
        public string IDForDisplay { get; set; }
        public string ENameForDisplay { get; set; }
        public int? Sort { get; set; }
        public int? IsRequired { get; set; }
        public int? GreaterThan { get; set; }
        public string DefaultValue { get; set; }
        public string ENameForDisplayNone { get; set; }

        /// <summary>
        /// Navigation back to the owning report, paired with Report.NpReportParams.
        /// </summary>
        public virtual Report NpReport { get; set; }
    }
}
