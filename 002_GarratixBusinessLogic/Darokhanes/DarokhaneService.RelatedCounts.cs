/*
 * Counts a darokhane's related records and runs route, point, visit-point and department-grade
 * queries and updates. Each method opens its own GarratixObjectContext and disposes it before
 * returning. Results are turned into lists inside the using block, so no deferred query outlives
 * its context. The count methods share one convention: they return the number of matching rows, or
 * -1 when none match, so callers never receive 0. Most stored-procedure calls pass the current
 * user's ID from GarratixContext.Current; the last method instead finds the user by device token.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Rs;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Dynamic;
using System.Linq;

namespace Garratix.BusinessLogic.Darokhanes
{
    public partial class DarokhaneService : IDarokhaneService
    {
        #region Methods

        public int GetDarokhaneHospitalCount(int darokhaneId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The join to Hospitals counts only links whose hospital is active; links to
                // inactive hospitals are ignored.
                var data = from dt in context.DarokhaneHospitals
                           join h in context.Hospitals on dt.HospitalID equals h.HospitalID
                           where (dt.DarokhaneID == darokhaneId && h.IsActive == true)
                           select dt;
                // The query is an IQueryable, and each Count() call sends its own count query to
                // the database. For example, three active links return 3, and no links return -1.
                if (data != null && data.Count() != 0)
                    return data.Count();
                return -1;
            }
        }

        public int GetDarokhaneDoctorMoshrefCount(int darokhaneId)
        {
            int count = 0;
            // This goes through IoC rather than this instance. If the darokhane has no doctor
            // rows, the method returns -1 without calling the stored procedure.
            List<DarokhaneDoctor> items = IoC.Resolve<IDarokhaneService>().GetAllDarokhaneDoctorByIds_Tab(Convert.ToString(darokhaneId));
            if (items.Count() != 0)
            {
                using (var context = new GarratixObjectContext(ConnectionString))
                {
                    // The procedure gets two empty strings, the darokhane ID, the current user's
                    // ID and the constant 1. The result is the number of rows it returns.
                    var source = context.SP_MW_DoctorWithDarokhane_Search("", "", darokhaneId, GarratixContext.Current.User.UserID, 1);
                    List<DoctorWithDarokhaneSearch> data = source.ToList();
                    // An empty procedure result also yields -1, the same as the failed precheck
                    // above.
                    if (data.Count() != 0 && data != null)
                        count = data.Count();
                    else
                        count = -1;
                }
            }
            else
                count = -1;
            return count;
        }

        public int GetDarokhaneTradeZoneCount(int darokhaneId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Trade zones have no active-state filter, so every row for the darokhane is
                // counted.
                var data = context.DarokhaneTradeZones.Where(t => t.DarokhaneID == darokhaneId);

                if (data != null && data.Count() != 0)
                    return data.Count();

                return -1;
            }
        }

        public int GetDarokhaneDepartmentUserGradeCount(int darokhaneId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Every department-grade row for the darokhane is counted, whatever department or
                // user it names.
                var data = context.DarokhaneDepartmentGrades.Where(ddg => ddg.DarokhaneID == darokhaneId);

                if (data != null && data.Count() != 0)
                    return data.Count();

                return -1;
            }
        }

        public int GetDarokhaneHamayeshCount(int darokhaneId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var data = context.DarokhaneHamayeshes.Where(dh => dh.DarokhaneID == darokhaneId);

                if (data != null && data.Count() != 0)
                    return data.Count();

                return -1;
            }
        }

        public int GetDarokhaneFavoriteUsersCount(int darokhaneId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Favorites count only when the user who marked them is active.
                var data = from df in context.FavoriteDarokhanes
                           join u in context.Users on df.UserID equals u.UserID
                           where (df.DarokhaneID == darokhaneId && u.IsActive == true)
                           select df;
                if (data != null && data.Count() != 0)
                    return data.Count();

                return -1;
            }
        }

        public int GetDarokhaneContactInfoCount(int darokhaneId, int darokhanePersonelTypeId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Rows must match both the darokhane and the personnel type, so the same darokhane
                // can return different counts per type.
                var data = context.DarokhaneContactInfoes.Where(dc => dc.DarokhaneID == darokhaneId && dc.DarokhanePersonnelTypeID == darokhanePersonelTypeId);

                if (data != null && data.Count() != 0)
                    return data.Count();

                return -1;
            }
        }

        public int GetDarokhanePakhshCodeCount(int darokhaneId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var data = context.DarokhanePakhshCodes.Where(dp => dp.DarokhaneID == darokhaneId);
                if (data != null && data.Count() != 0)
                    return data.Count();

                return -1;
            }
        }

        public List<Garratix.BusinessLogic.Cmn.Route> GetAllRouteByName(string name)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Contains becomes a SQL LIKE match on any part of the name, and results are
                // sorted by name.
                var data = (from r in context.Routes
                            where r.Name.Contains(name)
                            orderby r.Name
                            select r);

                return data.ToList();
            }
        }

        public List<Garratix.BusinessLogic.Cmn.Route> GetAllRouteByID(int id)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Returns a list, which is empty when no route has the given ID.
                var data = (from r in context.Routes
                            where r.RouteID == id
                            select r);

                return data.ToList();
            }
        }

        public List<DarokhanePointsSearch> GetAllPointsDarokhane(string darokhaneIDs)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The ID string is handed to the procedure unchanged, so its format is whatever
                // the procedure parses.
                var source = context.SP_MW_GetPointsDarokhane(darokhaneIDs);
                return source.ToList();
            }
        }

        public List<DarokhaneVisitPointSearch> SearchDarokhaneVisitPoints(string visitDateFrom, string visitDateTo, string visitInsertDateFrom, string visitInsertDateTo,
            string visitAddress, int visitInsertUser, string darokhaneName, int darokhaneGrade, int darokhaneActionType, bool isElmiVisit, bool isPubVisit, bool isMoreThanOneVisitInDay,
            string locationIds, string nemaiandeIds, string tourIds, string productIds, string productGroupIds, string pubProductIds, string pubProductTypeIds, int IsMissedCall, int visitActionPlanClockSet,
             int VisitImportanceDfnID, int callTypeID, string DoubleNemaiandeID,string RouteIds , string visitDescription,string hospitalsIds, bool visitPointType)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Only the visit dates are converted to date IDs through
                // IDoctorService.GetShamsiDateID; the insert dates go through as strings. The user
                // resource's UserWhere value is added after pubProductTypeIds. Arguments follow
                // the procedure's positional order, which puts callTypeID before
                // VisitImportanceDfnID, the reverse of this method's signature.
                var source =
                    context.SP_MW_DarokhaneVisitPointSearch(IoC.Resolve<IDoctorService>().GetShamsiDateID(visitDateFrom),
                    IoC.Resolve<IDoctorService>().GetShamsiDateID(visitDateTo),
                    visitInsertDateFrom, visitInsertDateTo, visitAddress, visitInsertUser, darokhaneName,
                    darokhaneGrade, darokhaneActionType, isElmiVisit, isPubVisit, isMoreThanOneVisitInDay,
                    locationIds, nemaiandeIds, tourIds, productIds, productGroupIds, pubProductIds, pubProductTypeIds, _resourceManager.GetResManager<Garratix.BusinessLogic.Rs.UserResource>().UserWhere,
                    IsMissedCall, visitActionPlanClockSet, callTypeID, VisitImportanceDfnID, DoubleNemaiandeID,RouteIds, visitDescription, hospitalsIds, visitPointType);
                return source.ToList();
            }
        }

        public List<DarokhaneDepartmentGrade_Show> GetDarokhaneDepartmanGradeByDarokhane(int darokhaneId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The procedure gets the current user's ID along with the darokhane ID.
                var source = context.SP_MW_DarokhaneDepartmentGrade_Show(darokhaneId, GarratixContext.Current.User.UserID);
                return source.ToList();
            }
        }

        public List<DepartmentUser> GetAllDarokhaneDepGradeByName(string name, int flagForInsGradeForDep, int flagForInsGradeForUser)
        {
            // These arrays hold the department and user IDs that may be listed. Their Contains
            // calls become SQL IN filters in the queries below.
            int[] arrdep = _resourceManager.GetResManager<DepartmentResource>("").DepartmentWhereArr;
            int[] arruser = _resourceManager.GetResManager<UserResource>().UserWhereArr;

            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Department rows appear only when flagForInsGradeForDep is 1 and otherwise yield
                // nothing. They carry UserID 0 so that they can be told apart from user rows.
                var departments = from d in context.Departments
                                  where d.Name.Contains(name) && arrdep.Contains(d.DepartmentID) && flagForInsGradeForDep == 1 && d.IsActive == true
                                  select new DepartmentUser() { UserID = 0, DepartmentID = d.DepartmentID, DepUserText = d.Name };

                // User rows appear only when flagForInsGradeForUser is 1, and their text reads
                // "Department - DisplayName". DepartmentID comes from u.NpDepartment, not from the
                // joined d.
                var source = from u in context.Users
                             join d in context.Departments on u.DepartmentID equals d.DepartmentID
                             where u.DisplayName.Contains(name) && arruser.Contains(u.UserID) && flagForInsGradeForUser == 1 && u.IsActive == true
                             select new
                             {
                                 UserID = u.UserID,
                                 DepartmentID = u.NpDepartment.DepartmentID,
                                 DepUserText = d.Name + " - " + u.DisplayName
                             };

                // Union is a set union, so identical rows appear once. Sorting by DepartmentID
                // puts each department row beside its users. For example, with the flags 1 and 0,
                // only department rows are returned.
                var data = from x in departments
                           .Union(source.Select(x => new DepartmentUser() { UserID = x.UserID, DepartmentID = x.DepartmentID, DepUserText = x.DepUserText }))
                           select x;

                return data.OrderBy(x => x.DepartmentID).ToList();
            }
        }

        public void DarokhaneDepartmentGradeInsUp(int darokhaneID, string DarokhaneDepartmentGradeStr)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The grade string is passed through as is, with the current user's ID, and the
                // procedure decides whether to insert or update.
                context.SP_MW_DarokhaneDepartmentGrade_InsUp(darokhaneID, GarratixContext.Current.User.UserID, DarokhaneDepartmentGradeStr);
            }
        }

        public void DeleteDarokhaneDepUser(int DarokhaneDepartmentGradeID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The delete runs under the current user's ID; nothing here checks whether the row
                // exists first.
                context.SP_MW_DarokhaneDepartmentGrade_Del(DarokhaneDepartmentGradeID, GarratixContext.Current.User.UserID);
            }
        }

        public List<DarokhaneDepartmentGrade_Tab> GetAllDarokhaneDepartmentGradeByIds_Tab(string darokhaneIds, string deviceToken)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The user is found from deviceToken rather than from the current session user.
                var source = context.SP_MW_DarokhaneDepartmentGrade_Tab(darokhaneIds, GarratixContext.Current.GetUser(deviceToken).UserID);
                return source.ToList();
            }
        }

        #endregion Methods
    }
}
