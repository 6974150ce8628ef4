/*
 * Grants one user access to one report, with separate flags for printing and exporting, and
 * records who inserted or last edited the grant.
 */
using System;
using Garratix.BusinessLogic.Reports;

namespace Garratix.BusinessLogic.Profile
{
    public class UserReportTrustee
    {
        public int UserReportTrusteeID { get; set; }
        public int UserID { get; set; }
        public int ReportID { get; set; }
        public bool EnablePrint { get; set; }
        public bool EnableExport { get; set; }
        /// <summary>
        /// Insert stamps are non-nullable and edit stamps nullable, so a row that has never been
        /// edited keeps nulls in the edit stamps.
        /// </summary>
        public int InsertDateID { get; set; }
        public int InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }

        public virtual Report NpReport { get; set; }
        public virtual User NpUser { get; set; }
    }
}
