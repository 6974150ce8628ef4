/*
 * Reads report definitions and related rows from the database through an Entity Framework object
 * context. The constructor builds one entity connection string, and each query method opens its
 * own context with it, materializes results with ToList or FirstOrDefault inside the using block,
 * and disposes the context. The report tree lists depend on the current user from GarratixContext:
 * the names admin and sysvendor see all active reports, while others see reports granted in
 * UserReportTrustees or having no report server URL.
 */
using System;
using System.Collections.Generic;
using System.Data.EntityClient;
using System.Linq;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Caching;
using Garratix.BusinessLogic.Configuration;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Rs;

namespace Garratix.BusinessLogic.Reports
{
    public class ReportService : IReportService
    {
        readonly ICacheManager _cacheManager;
        readonly ResourceManager _resourceManager;
        readonly bool CacheEnabled = true;
        string ConnectionString = "";

        #region initial service
        /// <summary>
        /// Wraps the SQL Server connection string from GarratixConfig with the provider name and
        /// the three model metadata resources embedded in the assembly, which the object context
        /// needs to map the model.
        /// </summary>
        public ReportService()
        {
            EntityConnectionStringBuilder connectionStringBuilder = new EntityConnectionStringBuilder();
            connectionStringBuilder.Provider = "System.Data.SqlClient";
            connectionStringBuilder.ProviderConnectionString = GarratixConfig.ConnectionString;
            connectionStringBuilder.Metadata = "res://*/Data.GarratixModel.csdl|res://*/Data.GarratixModel.ssdl|res://*/Data.GarratixModel.msl";
            ConnectionString = connectionStringBuilder.ToString();
            _cacheManager = new AppStaticCache();
            _resourceManager = new ResourceManager();
        }
        #endregion

        /// <summary>
        /// Returns active top-level reports of the given ReportType_DfnID. The name check
        /// lowercases, so Admin or SYSVENDOR also take the first branch, which ignores userId and
        /// trustee rows. Both branches return an empty list when the current user's IsAppUser is
        /// not true.
        /// </summary>
        public List<Report> GetRootReports(int userId, int urlType)
        {
            var user = GarratixContext.Current.User;
            if (user.ClearUserName.ToLower() == "admin" || user.ClearUserName.ToLower() == "sysvendor")
            {
                using (var db = new GarratixObjectContext(ConnectionString))
                {
                    return db.Reports.Where(r => r.IsActive == true && r.ParentReportID == null && (r.ReportServerUrl == null || user.ClearUserName.ToLower() == "admin" || user.ClearUserName.ToLower() == "sysvendor") && user.IsAppUser == true && r.ReportType_DfnID == urlType).OrderBy(r => r.ParentReportID).ThenBy(r => r.SortCode).ToList();
                }
            }
            else
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // The left join keeps reports with no trustee row, which pass only when
                // ReportServerUrl is null; a report with a URL needs a trustee row for userId.
                // Several trustee rows would repeat a report, so Distinct collapses them and the
                // order is applied again because Distinct does not guarantee it. With
                // ParentReportID null on every row here, SortCode alone sets the order.
                var roots = (from r in db.Reports
                             from urt in db.UserReportTrustees.Where(o => r.ReportID == o.ReportID).DefaultIfEmpty()
                             where r.IsActive == true && r.ParentReportID == null && (urt.UserID == userId || r.ReportServerUrl == null) && user.IsAppUser == true && r.ReportType_DfnID == urlType
                             orderby r.ParentReportID, r.SortCode
                             select r).Distinct().OrderBy(r => r.ParentReportID).ThenBy(r => r.SortCode).ToList();

                return roots;
            }
        }

        /// <summary>
        /// Same rules as GetRootReports for child reports with any ParentReportID and no report
        /// type filter; the first branch sorts by Code then SortCode, the second by Code only after
        /// Distinct.
        /// </summary>
        public List<Report> GetNotRootReports(int userId)
        {
            var user = GarratixContext.Current.User;
            if (user.ClearUserName.ToLower() == "admin" || user.ClearUserName.ToLower() == "sysvendor")
            {
                using (var db = new GarratixObjectContext(ConnectionString))
                {
                    return db.Reports.Where(r => r.IsActive == true && r.ParentReportID != null && (r.ReportServerUrl == null || user.ClearUserName.ToLower() == "admin" || user.ClearUserName.ToLower() == "sysvendor") && user.IsAppUser == true).OrderBy(r => r.Code).ThenBy(r => r.SortCode).ToList();
                }
            }
            else
                using (var db = new GarratixObjectContext(ConnectionString))
                    return (from r in db.Reports
                            from urt in db.UserReportTrustees.Where(o => r.ReportID == o.ReportID).DefaultIfEmpty()
                            where r.IsActive == true && r.ParentReportID != null && (urt.UserID == userId || r.ReportServerUrl == null) && user.IsAppUser == true
                            orderby r.Code, r.SortCode
                            select r).Distinct().OrderBy(r => r.Code).ToList();
        }

        public List<Report> GetAllReports()
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // Only active reports having both a server URL and a path, limited to a fixed set
                // of ReportIDs and sorted by Name, regardless of the current user.
                var result = db.Reports.Where(r => r.IsActive == true && r.ReportServerUrl != null && r.ReportPath != null && (r.ReportID == 6 || r.ReportID == 7 || r.ReportID == 8 || r.ReportID == 9 || r.ReportID == 10 || r.ReportID == 14 || r.ReportID == 21 || r.ReportID == 32 || r.ReportID == 37 || r.ReportID == 45 || r.ReportID == 30 || r.ReportID == 34 || r.ReportID == 51 || r.ReportID == 52 || r.ReportID == 36 || r.ReportID == 43)).OrderBy(r => r.Name);
                var report = result.ToList();
                return report;
            }
        }


        public List<Report> SearchbyName(string name)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {

                // Substring match on Name with no IsActive filter, so inactive reports are
                // returned too.
                var reports = db.Reports.Where(r => r.Name.Contains(name));
                return reports.ToList();

            }
        }

        public Report GetReportByReportId(int reportId)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // Include loads NpReportParams in the same query so they stay readable after the
                // context is disposed; null when no report has that ID.
                var reportid = db.Reports.Include("NpReportParams").Where(r => r.ReportID == reportId);
                return reportid.FirstOrDefault();
            }
        }


        public List<SaleTarget> GetTotalNameSaleTarget()
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {

                // Every SaleTarget row, unfiltered.
                var saleTargets = db.SaleTargets.Select(s => s);
                return saleTargets.ToList();

            }
        }
        public UserReportTrustee GetPrintExportPermission(int userid, int reportid)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {

                // The trustee row for this user and report, or null when none exists.
                var Userreporttrust = db.UserReportTrustees.Where(u => u.ReportID == reportid && u.UserID == userid);
                return Userreporttrust.FirstOrDefault();

            }
        }


        public List<ReportParam> GetReportParamByID(string ModalPageName, int Reportid)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // The join with Reports returns parameters only when the report itself exists, and
                // ModalPageID must equal the given page name.
                var reportparms = from r in db.Reports
                                  join rp in db.ReportParams on r.ReportID equals rp.ReportID
                                  where r.ReportID == Reportid && rp.ModalPageID == ModalPageName
                                  select rp;
                return reportparms.ToList();
            }
        }
    }

}
