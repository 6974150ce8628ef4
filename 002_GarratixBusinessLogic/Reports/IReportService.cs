/*
 * Declares report lookups: root and non-root reports for a user, a name search, a report by ID,
 * sale targets, and report parameters.
 */
using System.Collections.Generic;
using Garratix.BusinessLogic.Profile;
using Dapper;

namespace Garratix.BusinessLogic.Reports
{
    public interface IReportService
    {
        List<Report> GetRootReports(int userId, int urlType);
        List<Report> GetNotRootReports(int userId);
        List<Report> GetAllReports();
        List<Report> SearchbyName(string name);
        Report GetReportByReportId(int reportId);
        /// <summary>
        /// Keyed by both user ID and report ID, and returns a UserReportTrustee.
        /// </summary>
        UserReportTrustee GetPrintExportPermission(int userid, int reportid);
        List<SaleTarget> GetTotalNameSaleTarget();
        /// <summary>
        /// Looks up parameters by modal page name together with the report ID.
        /// </summary>
        List<ReportParam> GetReportParamByID(string ModalPageName, int Reportid);
    }
}
