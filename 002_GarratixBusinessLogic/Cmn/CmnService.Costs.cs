/*
 * Partial service for role resources, cost definitions and their details, per-user cost entries
 * and product codes. Each method opens its own GarratixObjectContext on ConnectionString and
 * disposes it before returning, so nothing is kept between calls except the ambient
 * GarratixContext.Current user. Most writes go through stored procedures that receive the acting
 * user's id. That id comes from GarratixContext.Current.User, or from a device token in the _Tab
 * and device-token variants. The paged searches read rows and a TotalCount output parameter and
 * wrap both in a PagedList. Edits to cost entries are allowed for a user named admin
 * (case-insensitive) or for the entry's owner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Data;
using Garratix.Common;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Rs;
using System.Data.Objects;
using Garratix.BusinessLogic.Doctors;

namespace Garratix.BusinessLogic.Cmn
{
    public partial class CmnService : ICmnService
    {
        /// <summary>
        /// Materializes the stored procedure's rows with ToList before the using block disposes the
        /// context, because a query enumerated after disposal could not reach the database.
        /// </summary>
        public List<RoleResourceTree> GetRoleResourceByID(int RoleResID)
        {

            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {
                var Result = _garratixEntities.SP_MW_RES_GetRoleResourceTree(RoleResID);

                return Result.ToList<RoleResourceTree>();
            }
        }

        /// <summary>
        /// SingleOrDefault returns null when no RoleRes has this id and throws if more than one row
        /// matches.
        /// </summary>
        public RoleRes GetRoleResourcePropByID(int RoleResID)
        {

            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {
                var temp = _garratixEntities.RoleReses.Where(r => r.RoleResID == RoleResID);

                return temp.SingleOrDefault();
            }
        }

        /// <summary>
        /// Two user ids are involved: userID is the user being changed, and userId is the signed-in
        /// caller recorded by the procedure. The target's ClearUserName is looked up first, so a
        /// userID with no matching user gives a null userName and the next line throws before the
        /// procedure runs.
        /// </summary>
        public void SetUserRoleResource(int userID, int roleResourceID, int changeType)
        {
            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {
                int userId = GarratixContext.Current.User.UserID;
                var userName = _garratixEntities.Users.Where(u => u.UserID == userID).SingleOrDefault();
                _garratixEntities.SP_MW_SetUserRoleRes(userID, userName.ClearUserName, roleResourceID, userId, changeType);

            }
        }

        /// <summary>
        /// TotalCount is an output parameter that is filled only after the procedure's results are
        /// read. Result.ToList() is the first constructor argument, and C# evaluates arguments left
        /// to right, so the rows are read before TotalCount.Value is cast. The procedure takes
        /// IsActive before Type, which is the reverse of this method's parameter order.
        /// </summary>
        public PagedList<RoleObjectRes_Search> SearchRoles(string Name, int Type, int IsActive, int StartIndex, int RecordNum)
        {
            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {
                int userId = GarratixContext.Current.User.UserID;

                #region for paging

                ObjectParameter TotalCount = new ObjectParameter("TotalCount", typeof(int));
                #endregion

                var Result = _garratixEntities.SP_MW_RoleObjectRes_Search(Name, IsActive, Type, userId, StartIndex, RecordNum, TotalCount);

                var test = new PagedList<RoleObjectRes_Search>(
                    Result.ToList(),
                    StartIndex,
                    RecordNum,
                    (int)TotalCount.Value);

                return test;
            }
        }

        /// <summary>
        /// Passes the caller's user id along with the id being deleted. Both delete methods here
        /// take no other input.
        /// </summary>
        public void DeleteRoleRes(int RoleResID)
        {
            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {
                int userId = GarratixContext.Current.User.UserID;

                _garratixEntities.SP_MW_RoleRes_Del(RoleResID, userId);
            }
        }

        public void DeleteRoleObject(int RoleObjectID)
        {
            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {
                int userId = GarratixContext.Current.User.UserID;
                _garratixEntities.SP_MW_RoleObject_Del(RoleObjectID, userId);
            }
        }

        /// <summary>
        /// Filters on IsActive only, so every active Cost is returned whatever its IsCalc value.
        /// </summary>
        public List<Cost> GetNonIsCalcCostField()
        {
            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {
                var Result = _garratixEntities.Costs.Where(c => c.IsActive == true);

                return Result.ToList();
            }
        }

        public CostUser GetCostUserByID(int CostUserID)
        {
            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {
                var Result = _garratixEntities.CostUsers.Where(cu => cu.CostUserID == CostUserID);

                return Result.SingleOrDefault();
            }
        }

        /// <summary>
        /// CostUserIDs is a comma-separated list such as "4,9,12", which becomes {4, 9, 12}.
        /// Convert.ToInt32 accepts surrounding spaces (" 9") but throws on an empty entry (as in
        /// "4,,9" or a trailing comma) or on text. A null string throws at Split. The array's
        /// Contains is translated into a SQL IN filter.
        /// </summary>
        public List<CostUser> GetCostUserByIDs(string CostUserIDs)
        {
            int[] arr = CostUserIDs.Split(',').Select(n => Convert.ToInt32(n)).ToArray();

            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {
                var Result = _garratixEntities.CostUsers.Where(cu => arr.Contains(cu.CostUserID));

                return Result.ToList();
            }
        }

        /// <summary>
        /// The new row's id comes back through the CostUserID output parameter. The procedure takes
        /// CostDateID before CostID, which is the reverse of this method's parameter order. The
        /// CostUserID it returns is read from that output parameter after the call.
        /// </summary>
        public int CreateCostUser(int UserID, int CostID, int CostDateID, int? LocationID, int? CalcTypeID, int Amount, string Description, byte Status, string StatusComment)
        {
            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {
                int userId = GarratixContext.Current.User.UserID;
                ObjectParameter CostUserID = new ObjectParameter("CostUserID", typeof(int));
                _garratixEntities.SP_MW_CostUser_Ins(UserID, CostDateID, CostID, Amount, CalcTypeID, LocationID, Description, Status, StatusComment, userId, CostUserID);

                return (int)CostUserID.Value;
            }
        }
        /// <summary>
        /// Same insert as CreateCostUser, but the acting user is resolved from deviceToken instead
        /// of the signed-in context user.
        /// </summary>
        public int InsertCostUser_Tab(int UserID, int CostID, int CostDateID, int? LocationID, int? CalcTypeID, int Amount, string Description, byte Status, string StatusComment, string deviceToken)
        {
            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {
                int userId = GarratixContext.Current.GetUser(deviceToken).UserID;
                ObjectParameter CostUserID = new ObjectParameter("CostUserID", typeof(int));
                _garratixEntities.SP_MW_CostUser_Ins(UserID, CostDateID, CostID, Amount, CalcTypeID, LocationID, Description, Status, StatusComment, userId, CostUserID);

                return (int)CostUserID.Value;
            }
        }
        /// <summary>
        /// Returns 0 when the signed-in user's ClearUserName lowercases to "admin", 1 when that
        /// user owns the entry and 2 otherwise. For example, user 7 asking about an entry whose
        /// UserID is 7 gets 1. The entry is loaded through GetCostUserByID on a separate context.
        /// An id with no entry yields null there, and reading UserID from it throws.
        /// </summary>
        public int CostUserUserType(int CostUserID)
        {
            int userId = GarratixContext.Current.User.UserID;
            if (GarratixContext.Current.User.ClearUserName.ToLower() == "admin")
                return 0;
            else if (GetCostUserByID(CostUserID).UserID == userId)
                return 1;
            else
                return 2;
        }

        /// <summary>
        /// Uses the same admin-or-owner rule as CostUserUserType. Both allowed branches make the
        /// identical update call, and otherwise nothing is written and false is returned. The
        /// UserID argument is the owner stored on the row, while userId, the caller, is passed
        /// last. The ownership lookup opens a second context while this one is still open.
        /// </summary>
        public bool UpdateCostUser(int CostUserID, int UserID, int CostID, int CostDateID, int? LocationID, int? CalcTypeID, int Amount, string Description, byte Status, string StatusComment)
        {
            int userId = GarratixContext.Current.User.UserID;
            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {
                if (GarratixContext.Current.User.ClearUserName.ToLower() == "admin")
                {
                    _garratixEntities.SP_MW_CostUser_Up(CostUserID, UserID, CostDateID, CostID, Amount, CalcTypeID, LocationID, Description, Status, StatusComment, userId);
                    return true;
                }
                else if (GetCostUserByID(CostUserID).UserID == userId)
                {
                    _garratixEntities.SP_MW_CostUser_Up(CostUserID, UserID, CostDateID, CostID, Amount, CalcTypeID, LocationID, Description, Status, StatusComment, userId);
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Resolves the caller from deviceToken, then loads the entry before the check. The
        /// costUser null test means an unknown id only blocks a non-admin. When the check fails the
        /// method returns without writing anything and without telling the caller.
        /// </summary>
        public void UpdateCostUser_Tab(int CostUserID, int UserID, int CostID, int CostDateID, int? LocationID, int? CalcTypeID, int Amount, string Description, byte Status, string StatusComment, string deviceToken)
        {
            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {
                var tabUser = GarratixContext.Current.GetUser(deviceToken);
                int userId = tabUser.UserID;

                var costUser = GetCostUserByID(CostUserID);
                if (tabUser.ClearUserName.ToLower() == "admin" || (costUser != null && costUser.UserID == userId))
                    _garratixEntities.SP_MW_CostUser_Up(CostUserID, UserID, CostDateID, CostID, Amount, CalcTypeID, LocationID, Description, Status, StatusComment, userId);
            }
        }

        public void DeleteCostUser(int CostUserID)
        {
            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {
                _garratixEntities.SP_MW_CostUser_Del(CostUserID, GarratixContext.Current.User.UserID);
            }
        }

        /// <summary>
        /// CostUserIDs is passed to the procedure as the raw comma-separated string, unlike
        /// GetCostUserByIDs, which parses it here.
        /// </summary>
        public void UpdateCartableStatusIDs(string CostUserIDs, byte CartableStatusID, string Comment)
        {
            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {
                _garratixEntities.SP_MW_CostUser_UpdateStatus(CostUserIDs, (byte)CartableStatusID, Comment, GarratixContext.Current.User.UserID);
            }
        }

        /// <summary>
        /// Returns the device user's entries with Status 0 or 2 whose CostDateID falls on or after
        /// a cutoff. The cutoff is the configured number of months before today. For example, a
        /// limit of 3 sets the cutoff to today minus three months, converted to a Persian date id.
        /// CostUserLimit_Month comes from the first Config row. With no Config rows it is 0, so the
        /// cutoff is today.
        /// </summary>
        public List<CostUser> GetAllCostUserByDeviceToken(string deviceToken)
        {
            int userId = GarratixContext.Current.GetUser(deviceToken).UserID;

            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {
                var month = _garratixEntities.Configs.Select(p => p.CostUserLimit_Month).FirstOrDefault();
                var beforeDate = System.DateTime.Now;
                var BeforDate = System.DateTime.Today.AddMonths(-(month));
                // CostDateID holds Persian date ids, so the cutoff date must be converted with the
                // doctor service before it can be compared.
                int Date_P = IoC.Resolve<IDoctorService>().GetPersianDateID(BeforDate);
                int endShamsiDate = IoC.Resolve<IDoctorService>().GetCurrShamsiDateID();
                var Result = _garratixEntities.CostUsers.Where(p => p.UserID == userId && (p.Status == 2 || p.Status == 0) && p.CostDateID >= Date_P);

                return Result.ToList();
            }
        }
        public List<Cost> GetAllCosts()
        {
            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {
                // Returns every Cost, whether active or not, unlike GetNonIsCalcCostField.
                var Result = _garratixEntities.Costs.Select(p => p);

                return Result.ToList();
            }
        }
        public List<CostDetail> GetAllCostDetails()
        {
            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {
                var Result = _garratixEntities.CostDetails.Select(p => p);

                return Result.ToList();
            }
        }
        /// <summary>
        /// The procedure receives the caller's id and ClearUserName along with the filters, and the
        /// list parameters such as CostIds are passed on as strings. As in SearchRoles, the rows
        /// are read before TotalCount.Value is used.
        /// </summary>
        public PagedList<CostUserSearch> SearchCostUsers(int FromDate, int ToDate, int Month, int? Amount, string CostIds, string ProductIds, string PubProductIds, string LocationIds, string NamayandeIds, int StartIndex, int RecordNum, string StatusIDs)
        {
            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {

                int userId = GarratixContext.Current.User.UserID;
                #region for paging

                ObjectParameter TotalCount = new ObjectParameter("TotalCount", typeof(int));
                #endregion

                var Result =
                    _garratixEntities.SP_MW_CostUser_Search(CostIds, NamayandeIds, FromDate, ToDate, Amount, ProductIds, PubProductIds, LocationIds, Month, StatusIDs, userId, GarratixContext.Current.User.ClearUserName
                    , StartIndex, RecordNum, TotalCount);

                var test = new PagedList<CostUserSearch>(
                    Result.ToList(),
                    StartIndex,
                    RecordNum,
                    (int)TotalCount.Value);

                return test;
            }
        }

        /// <summary>
        /// Unlike SearchCostUsers, the user id is supplied by the caller rather than taken from
        /// GarratixContext.Current. No status filter is passed.
        /// </summary>
        public PagedList<CostUser_Kartabl> SearchCostUsers__Cartable(int CurrentUserID , int FromDate, int ToDate, int Month, int? Amount, string CostIds, string ProductIds, string PubProductIds, string LocationIds, string NamayandeIds, int startIndex, int recordNum)
        {
            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {

                #region for paging

                ObjectParameter TotalCount = new ObjectParameter("TotalCount", typeof(int));
                #endregion

                var Result =
                    _garratixEntities.SP_MW_CostUser_Kartabl(CostIds, NamayandeIds, FromDate, ToDate, Amount, ProductIds, PubProductIds, LocationIds, Month, CurrentUserID, startIndex, recordNum, TotalCount);

                var test = new PagedList<CostUser_Kartabl>(
                    Result.ToList(),
                    startIndex,
                    recordNum,
                    (int)TotalCount.Value);

                return test;
            }
        }

        /// <summary>
        /// ToList runs the query first, so the OrderBy by ValNum1 happens in memory on the fetched
        /// Definitions rather than in SQL. The second ToList turns the ordered sequence into the
        /// returned list.
        /// </summary>
        public List<Definition> GetAllDefByParentDfnID(int ParentDfnID)
        {
            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {
                var Result = _garratixEntities.Definitions.Where(d => d.ParentDfnID == ParentDfnID).ToList().OrderBy(a => a.ValNum1);
                return Result.ToList();
            }
        }

        public Cost GetCostByID(int CostID)
        {
            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {
                var Result = _garratixEntities.Costs.Where(c => c.CostID == CostID);

                return Result.SingleOrDefault();
            }
        }

        /// <summary>
        /// The new Cost's id is read from the CostID output parameter after the procedure call.
        /// </summary>
        public int CreateCost(string CostName, byte CostType, byte CalcType, bool IsCalc, bool IsActive)
        {
            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {
                ObjectParameter CostID = new ObjectParameter("CostID", typeof(int));
                int userId = GarratixContext.Current.User.UserID;

                _garratixEntities.SP_MW_Cost_Ins(CostName, CostType, CalcType, IsCalc, IsActive, userId, CostID);

                return (int)CostID.Value;
            }
        }

        /// <summary>
        /// Loads the tracked entity and changes only IsActive. SaveChanges then writes that change.
        /// Here no stored procedure or caller id is involved. An unknown CostID gives null and the
        /// assignment throws.
        /// </summary>
        public void UpdateCostIsActive(int CostID, bool IsActive)
        {
            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {
                var c = _garratixEntities.Costs.Where(t => t.CostID == CostID).SingleOrDefault();
                c.IsActive = IsActive;

                _garratixEntities.SaveChanges();
            }
        }

        public void DeleteCost(int CostID)
        {
            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {
                int userId = GarratixContext.Current.User.UserID;
                _garratixEntities.SP_MW_Cost_Del(CostID, userId);
            }
        }

        public CostDetail GetCostDetailByID(int CostDetailID)
        {
            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {
                var Result = _garratixEntities.CostDetails.Where(cd => cd.CostDetailID == CostDetailID);

                return Result.SingleOrDefault();
            }
        }

        /// <summary>
        /// CostDetail insert follows the same pattern as CreateCost. The new id comes back through
        /// the CostDetailID output parameter, and the caller's id is passed before it.
        /// </summary>
        public int CreateCostDetail(int CostID, int CalcSource, int FromDateID, int? ToDateID, int Per, int? EntityID, int? EntityObjectID, int Amount, int? CalcTypeID)
        {
            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {
                ObjectParameter CostDetailID = new ObjectParameter("CostDetailID", typeof(int));
                int userId = GarratixContext.Current.User.UserID;

                _garratixEntities.SP_MW_CostDetail_Ins(CostID, CalcSource, FromDateID, ToDateID, Per, EntityID, EntityObjectID, Amount, CalcTypeID, userId, CostDetailID);

                return (int)CostDetailID.Value;
            }
        }

        public void UpdateCostDetail(int CostDetailID, int CostID, int CalcSource, int FromDateID, int? ToDateID, int Per, int? EntityID, int? EntityObjectID, int Amount, int? CalcTypeID)
        {
            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {
                int userId = GarratixContext.Current.User.UserID;
                _garratixEntities.SP_MW_CostDetail_Up(CostDetailID, CostID, CalcSource, FromDateID, ToDateID, Per, EntityID, EntityObjectID, Amount, CalcTypeID, userId);
            }
        }

        public void DeleteCostDetail(int CostDetailID)
        {
            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {
                int userId = GarratixContext.Current.User.UserID;
                _garratixEntities.SP_MW_CostDetail_Del(CostDetailID, userId);
            }
        }

        /// <summary>
        /// This overload returns the stored procedure's GetAllCostDetail rows for one cost. The
        /// parameterless overload returns every CostDetail entity.
        /// </summary>
        public List<GetAllCostDetail> GetAllCostDetails(int CostID)
        {
            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {
                var Result = _garratixEntities.SP_MW_GetAllCostDetail(CostID);

                return Result.ToList();
            }
        }

        /// <summary>
        /// This search passes no user id. As in the other searches, TotalCount is read only after
        /// the rows are listed.
        /// </summary>
        public PagedList<CostSearch> SearchCosts(string CostName, string CostTypeIds, string CalcTypeIds, int IsCalc, int IsActive, int StartIndex, int RecordNum)
        {
            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {


                #region for paging

                ObjectParameter TotalCount = new ObjectParameter("TotalCount", typeof(int));
                #endregion

                var Result = _garratixEntities.SP_MW_Cost_Search(CostName, CostTypeIds, CalcTypeIds, IsCalc, IsActive, StartIndex, RecordNum, TotalCount);

                var test = new PagedList<CostSearch>(
                    Result.ToList(),
                    StartIndex,
                    RecordNum,
                    (int)TotalCount.Value);

                return test;
            }
        }

        /// <summary>
        /// Only active products match, so an inactive product's id returns null just as a missing
        /// one does.
        /// </summary>
        public Product GetProductByID(int ProductID)
        {
            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {
                var Result = _garratixEntities.Products.Where(p => p.ProductID == ProductID && p.IsActive == true);

                return Result.SingleOrDefault();
            }
        }

        public List<ProductCode> GetAllProductCode()
        {
            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {
                // Include("NpPakhsh") loads the related NpPakhsh with each ProductCode. That lets
                // callers read it after the context is disposed. The active-NpPakhsh filter is
                // applied in the same SQL query.
                var Result = _garratixEntities.ProductCodes.Include("NpPakhsh").Select(p => p);
                return Result.Where(s => s.NpPakhsh.IsActive == true).ToList();
            }
        }

        public List<ProductCode> GetProductCodeByID(int ProductID)
        {
            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {
                // Uses the same eager load and active-NpPakhsh filter as GetAllProductCode,
                // restricted to one ProductID. A product with no active codes gives an empty list.
                var Result = _garratixEntities.ProductCodes.Include("NpPakhsh").Where(p => p.ProductID == ProductID);
                return Result.Where(s => s.NpPakhsh.IsActive == true).ToList();
            }
        }

        public List<ProductCode> GetAllProductCodeForDefualtPakhsh()
        {
            using (GarratixObjectContext _garratixEntities = new GarratixObjectContext(ConnectionString))
            {
                // PakhshWhereArr, from the resource manager, is the set of allowed PakhshID
                // values. Its Contains check below becomes a SQL IN filter combined with the
                // active and IsDefualtPakhsh conditions.
                var arrPakhsh = _resourceManager.GetResManager<PakhshResource>().PakhshWhereArr;
                var Result = _garratixEntities.ProductCodes.Include("NpPakhsh").Select(p => p);
                return Result.Where(s => s.NpPakhsh.IsActive == true && s.IsDefualtPakhsh == true && arrPakhsh.Contains(s.NpPakhsh.PakhshID)).ToList();
            }
        }

    }
}
