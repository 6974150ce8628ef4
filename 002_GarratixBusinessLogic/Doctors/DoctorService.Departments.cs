/*
 * Reads dates, departments, double-visit records and the latest product adoptions from the
 * database. Each method opens its own GarratixObjectContext from ConnectionString and materializes
 * its result before the context is disposed. Department lists are narrowed in one of two ways: by
 * an id array taken from the resource manager for the caller's token, or by the stored procedure
 * SP_MW_GetAllTreeCodeTypeOrder, called with the current user's id and a type code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Rs;
using Garratix.Common;
using Garratix.BusinessLogic.Profile;

namespace Garratix.BusinessLogic.Doctors
{
    public partial class DoctorService : IDoctorService
    {
        #region Select
        public int GetShamsiDateIDFromMiladi(string date)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // The date text goes through ufn_ConvertFaNumToEnNum and then ufn_GetShamsiDateID
                // in a single query. A null date is sent as an empty string, and if the query
                // yields no row, FirstOrDefault returns 0.
                var result = db.ExecuteStoreQuery<int>("select dbo.ufn_GetShamsiDateID(dbo.ufn_ConvertFaNumToEnNum({0}))", date ?? string.Empty).FirstOrDefault();
                return result;
            }
        }
        public Date GetDateById(int? dateId)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var qry = db.Dates.Where(p => p.DateID == dateId);
                // Returns null when no Date row has a matching id.
                Date dateList = qry.FirstOrDefault();
                return dateList;
            }
        }

        public Department GetDepartmentByUserId(int UserId)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var depmntusr = from p in db.Departments
                                join u in db.Users on p.DepartmentID equals u.DepartmentID
                                where (p.IsActive == true && u.UserID == UserId)
                                select p;

                // SingleOrDefault returns null if the user has no department or the department is
                // inactive, and throws if the join yields more than one row.
                Department departments = depmntusr.SingleOrDefault();

                return departments;
            }
        }

        /// <summary>
        /// get all Department
        /// </summary>
        /// <returns>list of Department</returns>
        public List<Department> GetAllDepartments(string token)
        {
            // The allowed department ids are read before the context opens. Only active
            // departments whose id appears in this array are returned, ordered by name.
            var arrdep = _resourceManager.GetResManager<DepartmentResource>(token).DepartmentWhereArr;
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var qryDepartment = from p in db.Departments
                                    where p.IsActive == true && arrdep.Contains(p.DepartmentID)
                                    orderby p.Name
                                    select p;
            
            List<Department> departments = qryDepartment.ToList();

                return departments;
            }
            
        }


        public List<GetAllTreeCodeTypeOrder> GetAllDepartmentsByOrder(string token)
        {

            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // The current user's id is resolved from the token and passed with type code 5.
                // The SMS variant below is the same call with 6.
                var depTreeForOrder = db.SP_MW_GetAllTreeCodeTypeOrder(GarratixContext.Current.GetUser(token).UserID,5);
                List<GetAllTreeCodeTypeOrder> orders = depTreeForOrder.ToList();
                return orders;
            }
        }

        public List<Department> GetAllDepartments_Resource()
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // Unlike GetAllDepartments, there is no IsActive or id-array filter here, so
                // inactive departments are included.
                var query = from d in db.Departments
                            select d;
                List<Department> Departments = query.ToList();

                return Departments;
            }
        }
        public List<GetAllTreeCodeTypeOrder> GetAllDepartmentsByOrderSMS(string token)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // Despite its name, depId holds the user's id, not a department id.
                var depId = GarratixContext.Current.GetUser(token).UserID;
                var depTreeForSMS = db.SP_MW_GetAllTreeCodeTypeOrder(depId, 6);
                List<GetAllTreeCodeTypeOrder> orders = depTreeForSMS.ToList();
                return orders;
            }
        }
        
        /// <summary>
        /// get department by id
        /// </summary>
        /// <param name="departmentId">indicate department by id</param>
        /// <returns>department</returns>
        public Department GetDepartmentByDepartmentId(int departmentId)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var qryDepartment = from d in db.Departments
                                    where d.DepartmentID == departmentId
                                    select d;

                // Returns null when no department has this id.
                return qryDepartment.FirstOrDefault();
            }
        }
        #endregion
        #region Custom
        public List<ParentDepartmentUser> GetChildDepartmentByDepartmentId(int departmentId)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // ToList runs the stored procedure while the context is still open. Deferred
                // enumeration after disposal would fail.
                var qryChild=db.SP_MW_GetParentDepartmentUser(departmentId);
                return qryChild.ToList();
               
            }
        }
        public List<UserDoubleVisit> GetDoubleUserId(int userId)
        {
            ///get user double visit
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // Only double-visit rows whose user is still active are returned.
                var doubleUsers = (from udb in db.UserDoubleVisits
                                   join u in db.Users on udb.UserID equals u.UserID
                                   where udb.UserID == userId && u.IsActive == true
                                   select udb).ToList();
                return doubleUsers;
            }
        }
        #endregion

        public List<DoctorProductAdoption> GetLastDoctorProductAdoptionsForDoctor(int doctorId, int nemaiandeId)
        {

            // The product id array is requested without a token, unlike the department array.
            var arr = _resourceManager.GetResManager<ProductResource>().ProductWhereArr;

            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // Grouping by doctor, product and user keeps the highest DoctorProductAdoptionID
                // in each group. For example, ids 3 and 7 for the same product give 7.
                var initial = db.DoctorProductAdoptions
                .Where(dpa => dpa.DoctorID == doctorId &&
                              dpa.UserID == nemaiandeId &&
                              arr.Contains(dpa.ProductID.Value))
                .GroupBy(dpa => new { dpa.DoctorID, dpa.ProductID, dpa.UserID })
                .Select(p => new { p.Key.DoctorID, p.Key.ProductID, p.Key.UserID, DoctorProductAdoptionID = p.Select(p1 => p1.DoctorProductAdoptionID).Max() });

                // The full entity rows are found by joining back on all four key fields, so only
                // the latest adoption per product is returned. Distinct drops any repeated rows
                // from the join.
                var data = db
                .DoctorProductAdoptions
                .Select(dpa => dpa)
                .Join(initial,
                 a => new { a.DoctorID, a.ProductID, a.UserID, a.DoctorProductAdoptionID },
                 q1 => new { q1.DoctorID, q1.ProductID, q1.UserID, q1.DoctorProductAdoptionID }, (a, q1) => a).Distinct()
                 .ToList();
                return data;
            }
        }


    }
}
