/*
 * Provides the data access behind user accounts: profiles, work-day quotas, resource and object
 * permissions, devices, login and refresh tokens, two-factor codes and dashboard statistics. The
 * constructor builds one Entity Framework connection string, and most methods open their own
 * short-lived GarratixObjectContext with it, run a LINQ query or stored procedure, and materialise
 * the result before the context is disposed. Many list methods intersect their rows with ID arrays
 * from ResourceManager, so callers see only users, departments or centres their resources allow.
 * Single-user, userRes and ACL lookups are cached in an AppStaticCache under formatted keys;
 * UpdateUser, UpdateUserPassword and DeleteUser remove those keys after writing. The token,
 * blacklist, two-factor and table-valued insert code uses ADO.NET or Dapper directly on the
 * TELLEVELConnectionString entry from the configuration file instead of the context.
 */
using Dapper;
using Garratix.BusinessLogic.Caching;
using Garratix.BusinessLogic.Configuration;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Rs;
using Garratix.Common;
using Garratix.Common.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using System.Web;

namespace Garratix.BusinessLogic.Profile
{
    /// <summary>
    /// Represents the User service
    /// </summary>
    public partial class UserService : IUserService
    {
        /// <summary>
        /// Key for caching
        /// </summary>
        /// <remarks>
        /// {0} : User ID
        /// </remarks>
		private const string USERS_BY_USERNAME_KEY = "Garratix.user.userName-{0}";

        /// <summary>
        /// Cache key for one user by ID, formatted with the user ID. GetUserById uses it as is,
        /// while GetUserByIdIncludingInactives and GetUserByIdAll append "-all", so for user 42 the
        /// two entries are "Garratix.user.userId-42" and "Garratix.user.userId-42-all" and never
        /// overwrite each other.
        /// </summary>
        private const string USERS_BY_ID_KEY = "Garratix.user.userId-{0}";

        /// <summary>
        /// Cache key for the single UserRes row of a user, filled by GetAllUserResByUserId and
        /// removed by UpdateUser after the update has completed.
        /// </summary>
        private const string USERRESES_BY_USERID_KEY = "Garratix.userRes.userId-{0}";

        /// <summary>
        /// Cache key for the list of ACL objects granted to a user, filled by
        /// GetAllACLObjectsByUserId and removed by UpdateUser after trustees are rewritten.
        /// </summary>
        private const string ACLOBJECTS_BY_USERID_KEY = "Garratix.aclObjects.userId-{0}";

        /// <summary>
        /// Key for caching
        /// </summary>
        private const string USERS_PATTERN_KEY = "Garratix.user.";

        /// <summary>
        /// Cache used by every cached lookup in this class and by the removal calls in the update
        /// methods; it is created in the constructor, so each UserService constructs its own
        /// AppStaticCache object.
        /// </summary>
        private readonly ICacheManager _cacheManager;
        /// <summary>
        /// Supplies per-resource ID arrays (UserWhereArr, DepartmentWhereArr, PakhshMarkazWhereArr,
        /// PakhshWhereArr) that the list queries use as an IN filter through arr.Contains; most
        /// overloads use the parameterless call, while the token overload selects the resource set
        /// of a given device token.
        /// </summary>
        private readonly ResourceManager _resourceManager;

        /// <summary>
        /// Readonly and initialised to true, so every guarded cache branch is taken. Setting it to
        /// false makes each guarded lookup go to the database and skips the guarded Add and removal
        /// calls; UpdateUserPassword removes its keys without checking this flag.
        /// </summary>
        private readonly bool CacheEnabled = true;

        #region Ctor

        /// <summary>
        /// Entity Framework connection string built once in the constructor; every
        /// GarratixObjectContext in this class is opened with it, while the ADO.NET and Dapper
        /// methods read a separate named connection string from configuration instead.
        /// </summary>
        string ConnectionString = "";
        /// <summary>
        /// Wraps the plain SQL Server connection string from GarratixConfig in an
        /// EntityConnectionStringBuilder, adding the SqlClient provider name and the model
        /// metadata, which together form the entity connection string the context needs to map
        /// entities to tables.
        /// </summary>
        public UserService()
        {
            EntityConnectionStringBuilder efBuilder = new EntityConnectionStringBuilder();
            efBuilder.Provider = "System.Data.SqlClient";
            efBuilder.ProviderConnectionString = GarratixConfig.ConnectionString;
            efBuilder.Metadata =
                @"res://*/Data.GarratixModel.csdl|res://*/Data.GarratixModel.ssdl|res://*/Data.GarratixModel.msl";

            ConnectionString = efBuilder.ToString();

            // Cache and resource manager are constructed directly here rather than passed in, so
            // each new UserService builds its own instance of both.
            _cacheManager = new AppStaticCache();
            _resourceManager = new ResourceManager();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets user SMS by userID (UserSMS)
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public List<UserSMSUser> GetUserSMSbyUserID(int userId)
        {
            // Runs SP_MW_GetUserSMSUser for the user and copies its rows into a list with ToList
            // while the context is still open; the stored procedure result can be read only once
            // and only before the context is disposed.
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var UserSMS = garratix.SP_MW_GetUserSMSUser(userId);
                return UserSMS.ToList();
            }
        }
        /// <summary>
        /// Stores a push notification token on the device that has the given serial number. The
        /// device is loaded by this same context, so it is tracked and SaveChanges writes the
        /// changed column; if no device has that serial number, FirstOrDefault returns null and the
        /// assignment throws NullReferenceException before anything is saved.
        /// </summary>
        public void SetFireBaseTockenNotification(string SerialNumber,string FireBaseTockenNotification)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                // With several devices sharing one serial number, only the first row the database
                // returns is updated, and there is no ordering to say which one that is.
                Device Device = garratix.Devices.Where(u => u.SerialNumber == SerialNumber).FirstOrDefault();

                Device.FireBaseTockenNotification = FireBaseTockenNotification;
                garratix.Devices.Attach(Device);
                garratix.SaveChanges();
            }
        }
        /// <summary>
        /// Gets all users
        /// </summary>
        /// <returns></returns>
        public List<User> GetAllUsers(string token)
        {
            // The token chooses whose resource set applies: GetResManager<UserResource>(token)
            // yields the user IDs visible to that caller, and the query keeps only active users
            // found in that array, sorted by display name.
            int[] arr = _resourceManager.GetResManager<UserResource>(token).UserWhereArr;

            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                // arr.Contains(u.UserID) is translated into an SQL IN list, so the statement grows
                // with the size of the resource array; an empty array matches no user and returns
                // an empty list.
                var users = (from u in garratix.Users
                             where u.IsActive == true &&
                            arr.Contains(u.UserID)
                             orderby u.DisplayName
                             select u);
                var models = users.ToList();
                return models;
            }
        }

        /// <summary>
        /// Returns every user, active or inactive, with no resource filtering, sorted by display
        /// name.
        /// </summary>
        public List<User> GetAllUsers()
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var users = (from u in garratix.Users
                             orderby u.DisplayName
                             select u);
                var models = users.ToList();
                return models;
            }
        }

        /// <summary>
        /// Gets last user ID
        /// </summary>
        /// <returns></returns>
        public int GetLastUserID()
        {
            // Returns the highest UserID in the Users table. The descending order plus Take(1)
            // becomes a TOP 1 query, and on an empty table FirstOrDefault over the int projection
            // returns 0.
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var users = (from u in garratix.Users
                             orderby u.UserID descending
                             select u.UserID);

                var lastUser = (from u in users
                                select u).Take(1);
                return lastUser.FirstOrDefault();
            }
        }

        /// <summary>
        /// Gets all users
        /// </summary>
        /// <returns></returns>
        public List<User> GetAllUsersDevice()
        {
            // All active users sorted by display name, with no resource filter; the query is the
            // same as GetAllUsersForLogin.
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var users = (from u in garratix.Users
                             where u.IsActive == true
                             orderby u.DisplayName
                             select u);
                var models = users.ToList();
                return models;
            }
        }

        /// <summary>
        /// Gets all users
        /// </summary>
        /// <returns></returns>
        public List<User> GetAllUserDocElmiVisits(string token)
        {
            // Joins each user to NemaiandeVisitFees and keeps users whose DocElmiVisitNum is not
            // the string "0". The test is a string comparison, so a stored "00" counts as nonzero;
            // since the join has no Distinct, a user with several matching fee rows appears once
            // per row.
            int[] arr = _resourceManager.GetResManager<UserResource>(token).UserWhereArr;
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var users = (from u in garratix.Users
                             join nvf in garratix.NemaiandeVisitFees on u.UserID equals nvf.UserID
                             where
                             nvf.DocElmiVisitNum != "0" &&
                             u.IsActive == true &&
                             arr.Contains(u.UserID)
                             orderby u.DisplayName
                             select u);
                var models = users.ToList();
                return models;
            }
        }

        /// <summary>
        /// Gets all users
        /// </summary>
        /// <returns></returns>
        public List<User> GetAllUserDocPubVisits(string token)
        {
            // Same shape as GetAllUserDocElmiVisits, but tests DocPubVisitNum; also filtered by
            // the token's resource array and returning duplicates for users with several matching
            // fee rows.
            int[] arr = _resourceManager.GetResManager<UserResource>(token).UserWhereArr;
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var users = (from u in garratix.Users
                             join nvf in garratix.NemaiandeVisitFees on u.UserID equals nvf.UserID
                             where
                             nvf.DocPubVisitNum != "0" &&
                             u.IsActive == true &&
                              arr.Contains(u.UserID)
                             orderby u.DisplayName
                             select u);
                var models = users.ToList();
                return models;
            }
        }

        /// <summary>
        /// Gets all users
        /// </summary>
        /// <returns></returns>
        public List<User> GetAllUserDaroElmiVisits()
        {
            // Unlike the two Doc variants, this method takes no token and uses the parameterless
            // GetResManager overload, then keeps users whose DaroElmiVisitNum is not the string
            // "0".
            int[] arr = _resourceManager.GetResManager<UserResource>().UserWhereArr;
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var users = (from u in garratix.Users
                             join nvf in garratix.NemaiandeVisitFees on u.UserID equals nvf.UserID
                             where
                             nvf.DaroElmiVisitNum != "0" &&
                              u.IsActive == true &&
                              arr.Contains(u.UserID)
                             orderby u.DisplayName
                             select u);
                var models = users.ToList();
                return models;
            }
        }

        /// <summary>
        /// Gets all users
        /// </summary>
        /// <returns></returns>
        public List<User> GetAllUserDaroPubVisits()
        {
            // Same as GetAllUserDaroElmiVisits but tests DaroPubVisitNum; users with several
            // matching fee rows appear more than once.
            int[] arr = _resourceManager.GetResManager<UserResource>().UserWhereArr;
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var users = (from u in garratix.Users
                             join nvf in garratix.NemaiandeVisitFees on u.UserID equals nvf.UserID
                             where
                             nvf.DaroPubVisitNum != "0" &&
                              u.IsActive == true &&
                              arr.Contains(u.UserID)
                             orderby u.DisplayName
                             select u);
                var models = users.ToList();
                return models;
            }
        }

        /// <summary>
        /// Gets all users for Favorite Doctor
        /// </summary>
        /// <returns></returns>
        public List<User> GetAllUsersForFavoriteDoctor(int userId)
        {
            // Include eager-loads NpFavoriteDoctors in the same query, so each returned user
            // carries that collection after the context has been disposed; only active users in
            // the resource array are returned, ordered by display name.
            int[] arr = _resourceManager.GetResManager<UserResource>().UserWhereArr;
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var users = (from u in garratix.Users.Include("NpFavoriteDoctors")
                             where
                             u.IsActive == true &&
                             arr.Contains(u.UserID)
                             orderby u.DisplayName
                             select u);
                var models = users.ToList();

                return models;
            }
        }

        /// <summary>
        /// Gets all users for Favorite Darokhane
        /// </summary>
        /// <returns></returns>
        public List<User> GetAllUsersForFavoriteDarokhane(int userId)
        {
            // Same pattern as GetAllUsersForFavoriteDoctor, eager-loading NpFavoriteDarokhanes for
            // active users in the resource array.
            int[] arr = _resourceManager.GetResManager<UserResource>().UserWhereArr;
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var users = (from u in garratix.Users.Include("NpFavoriteDarokhanes")
                             where
                             u.IsActive == true &&
                             arr.Contains(u.UserID)
                             orderby u.DisplayName
                             select u);
                var models = users.ToList();

                return models;
            }
        }

        /// <summary>
        /// Gets all users for Favorite Hospital
        /// </summary>
        /// <returns></returns>
        public List<User> GetAllUsersForFavoriteHospital(int userId)
        {
            // Same pattern again, eager-loading NpFavoriteHospitals so the collection is readable
            // once the context is gone.
            int[] arr = _resourceManager.GetResManager<UserResource>().UserWhereArr;
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var users = (from u in garratix.Users.Include("NpFavoriteHospitals")
                             where
                             u.IsActive == true &&
                             arr.Contains(u.UserID)
                             orderby u.DisplayName
                             select u);
                var models = users.ToList();

                return models;
            }
        }
        /// <summary>
        /// All active users with no resource filter. GetUserByUserName, GetUserIDByUserName and
        /// UserNameExists scan this list, so inactive users cannot be found by any of them.
        /// </summary>
        public List<User> GetAllUsersForLogin()
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var users = (from u in garratix.Users
                             where u.IsActive == true
                             orderby u.DisplayName
                             select u);
                var models = users.ToList();
                return models;
            }
        }

        /// <summary>
        /// Gets all users for Department
        /// </summary>
        /// <returns></returns>
        public List<User> GetAllUsersForDepartment()
        {
            // The inner join on Departments drops users with no matching department and users
            // whose department is inactive, on top of the user-active and resource-array filters.
            int[] arr = _resourceManager.GetResManager<UserResource>().UserWhereArr;
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var users = (from u in garratix.Users
                             join d in garratix.Departments on u.DepartmentID equals d.DepartmentID
                             where
                             u.IsActive == true &&
                             d.IsActive == true &&
                             arr.Contains(u.UserID)
                             orderby u.DisplayName
                             select u);
                var models = users.ToList();
                return models;
            }
        }



        /// <summary>
        /// Gets all users for Department
        /// </summary>
        /// <returns></returns>
        public List<User> GetAllUsersSMSForDepartment()
        {
            // Adds a phone filter to GetAllUsersForDepartment: Telephone must be neither null nor
            // empty. accounts2 is still an IQueryable, so its filter and the one below compose
            // into a single SQL statement rather than two round trips.
            int[] arr = _resourceManager.GetResManager<UserResource>().UserWhereArr;
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var accounts2 = (from accs in garratix.Users
                                 where accs.Telephone != null
                                 select accs);

                var users = (from u in accounts2
                             join d in garratix.Departments on u.DepartmentID equals d.DepartmentID
                             where
                             u.IsActive == true &&
                             d.IsActive == true &&
                             arr.Contains(u.UserID) && u.Telephone != null && u.Telephone != ""
                             orderby u.DisplayName
                             select u);
                var models = users.ToList();
                return models;
            }
        }


        /// <summary>
        /// Gets all departments by name
        /// </summary>
        /// <returns></returns>
        public List<Department> GetAllDepartmentsByName(string name)
        {
            // Name.Contains becomes a LIKE search for the text anywhere in the name, limited to
            // department IDs in the caller's DepartmentWhereArr. Departments are not filtered by
            // IsActive here, unlike the report autocomplete below.
            int[] arr = _resourceManager.GetResManager<DepartmentResource>().DepartmentWhereArr;
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var users = (from d in garratix.Departments
                             where
                             arr.Contains(d.DepartmentID) &&
                             d.Name.Contains(name)
                             select d);
                var models = users.ToList();
                return models;
            }
        }

        /// <summary>
        /// Gets department by userId
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public Department GetDepartmentByID(int userId)
        {
            // Takes a user ID, not a department ID, and returns that user's department through the
            // Users join; the result is null when the user does not exist or has no matching
            // department.
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                return (from d in garratix.Departments
                        join u in garratix.Users on d.DepartmentID equals u.DepartmentID
                        where u.UserID == userId
                        select d).FirstOrDefault();
            }
        }

        /// <summary>
        /// Gets Pakhsh markaz by Sazman id
        /// </summary>
        /// <returns></returns>
        public int GetPakhshMarkazBySazmanID(int sazmanID)
        {
            // Returns the PakhshMarkazID of a PakhshMarkaz whose PakhshID equals the argument.
            // First throws InvalidOperationException when none exists, and with several matches
            // the one picked is whatever the database returns first, since there is no ordering.
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var model = (from pm in garratix.PakhshMarkazs
                             where pm.PakhshID == sazmanID
                             select pm.PakhshMarkazID).First();
                return model;
            }
        }





        /// <summary>
        /// Set visit range users
        /// </summary>
        public void SetVisitRangeAll(string displayName, string departmentIds, int? userTypeId, int? isAppUser, int? isActive, int? isActionPlan, int? hasActionPlanRange, string ActionPlanRangeIDs, int? SetVisitRange)
        {
            // Applies a visit range to every user matching the same filters UserSearch takes, in a
            // single stored procedure call. Arguments are passed in the procedure's order, which
            // puts isActive before isAppUser, unlike this method's signature; the logged-in user's
            // ID is passed as well.
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                garratix.SP_MW_UserSearch_SetVisitRange(displayName,
                userTypeId,
                isActive,
                isAppUser,
                isActionPlan, GarratixContext.Current.User.UserID, departmentIds, hasActionPlanRange, ActionPlanRangeIDs, SetVisitRange);
            }
        }

        /// <summary>
        /// Set action plan range users
        /// </summary>
        public void SetActionPlanRangeAll(string displayName, string departmentIds, int? userTypeId, int? isAppUser, int? isActive, int? isActionPlan, int? hasActionPlanRange, string ActionPlanRangeIDs, int? SetActionPlanRange)
        {
            // Same filter set and the same isActive/isAppUser reordering as SetVisitRangeAll, but
            // setting the action plan range through SP_MW_UserSearch_SetActionPlanRange.
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                garratix.SP_MW_UserSearch_SetActionPlanRange(displayName,
                userTypeId,
                isActive,
                isAppUser,
                isActionPlan, GarratixContext.Current.User.UserID, departmentIds, hasActionPlanRange, ActionPlanRangeIDs, SetActionPlanRange);
            }
        }


        /// <summary>
        /// Set visit range users
        /// </summary>
        public void SetVisitRangeSelected(string UserIDs, int? SetVisitRange)
        {
            // UserIDs goes through as one string; its format is whatever
            // SP_MW_SetVisitRangeForUserIDs parses, and this method checks nothing before the
            // call.
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                garratix.SP_MW_SetVisitRangeForUserIDs(UserIDs, SetVisitRange, GarratixContext.Current.User.UserID);
            }
        }

        /// <summary>
        /// Set action plan range users
        /// </summary>
        public void SetActionPlanRangeSelected(string UserIDs, int? SetActionPlanRange)
        {
            // Action plan counterpart of SetVisitRangeSelected, passing the ID string, the range
            // and the logged-in user's ID to the procedure unchanged.
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                garratix.SP_MW_SetActionPlanRangeForUserIDs(UserIDs, SetActionPlanRange, GarratixContext.Current.User.UserID);
            }
        }
        /// <summary>
        /// Insert UserRes for user
        /// </summary>
        public void SetUserResForUser(User user)
        {
            // Gives the user a UserResUser row that refers to the user itself, tied to Sazman 3,
            // the PakhshMarkaz found for Sazman 3 and the user's department, then recalculates the
            // user's resources. The helper lookups go through IoC.Resolve, so each opens its own
            // context separate from this one.
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var LoginUserID = GarratixContext.Current.User.UserID;
                // Current Shamsi date ID from the doctor service, written as the insert date of
                // the new row; LoginUserID above becomes its insert user.
                var currDateID = IoC.Resolve<IDoctorService>().GetCurrShamsiDateID();
                //insert UserRefUser
                var modelUserResUser = new UserResUser()
                {
                    UserID = user.UserID,
                    RefUserID = user.UserID,
                    SazmanID = 3,
                    SazmanMarkazID = IoC.Resolve<IUserService>().GetPakhshMarkazBySazmanID(3),
                    DepartmentID = IoC.Resolve<IUserService>().GetDepartmentByID(user.UserID).DepartmentID,
                    InsertDateID = currDateID,
                    InsertUserID = LoginUserID
                };

                // Deletes any row with the same user, Sazman, department, markaz and reference
                // before inserting, so calling this twice leaves one row instead of two.
                // ExecuteStoreCommand sends the {0} to {3} values as parameters. Before this runs,
                // a user without a department makes GetDepartmentByID return null and the
                // initializer throws.
                garratix.ExecuteStoreCommand("Delete From Tbl_UserResUser Where UserID = {0} AND SazmanID=3 AND DepartmentID={1} AND SazmanMarkazID={2} AND RefUserID={3}",
                    user.UserID, modelUserResUser.DepartmentID, modelUserResUser.SazmanMarkazID, user.UserID);

                // FirstOrDefault reads the insert procedure's first result row, which is then
                // discarded; NoTracking keeps that row out of this context.
                garratix.SP_Tbl_UserResUserINSERT(modelUserResUser.UserID, modelUserResUser.SazmanID, modelUserResUser.SazmanMarkazID, modelUserResUser.DepartmentID, modelUserResUser.RefUserID, currDateID, LoginUserID, MergeOption.NoTracking).FirstOrDefault();//Insert for UserRes
                // Called last, once the self-referencing row exists; it receives ClearUserName
                // rather than UserName.
                garratix.SP_Res_SetUserRes(modelUserResUser.UserID, user.ClearUserName);
            }
        }

        /// <summary>
        /// Gets user by userName
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public User GetUserByUserName(string userName)
        {
            // Loads every active user and compares each stored UserName, trimmed and passed
            // through CheckLogin.ProductChangeInfo, with the trimmed argument, so matching happens
            // in memory rather than in SQL. The loop does not break, so with several matches the
            // last in display-name order wins; with none, a newly constructed User is returned
            // instead of null.
            List<User> users = IoC.Resolve<IUserService>().GetAllUsersForLogin();
            User model = new User();
            var checkLogin = new CheckLogin();
            foreach (var item in users)
            {
                if (checkLogin.ProductChangeInfo(item.UserName.Trim()) == userName.Trim())
                    model = item;
            }

            return model;
        }

        /// <summary>
        /// Gets token by userId
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>

        public string GetTokenByUserID(int userid)
        {
            // Returns the DeviceTockenID of the user's token row flagged IsLast; null when there
            // is no such row, and with several flagged rows an unordered first one.
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var tocken = (from dt in garratix.DeviceTockens
                              where dt.UserID == userid && dt.IsLast == true
                              select dt.DeviceTockenID
                             );


                var user = tocken.FirstOrDefault<string>();
                return user;
            }
        }

        /// <summary>
        /// Gets userId by token
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public int GetUserIDByToken(string token)
        {
            // Reverse of GetTokenByUserID: only a token still flagged IsLast resolves, so a
            // superseded or unknown token returns 0, the default int from FirstOrDefault.
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var tocken = (from dt in garratix.DeviceTockens
                              where dt.DeviceTockenID == token && dt.IsLast == true
                              select dt.UserID
                             );

                return tocken.FirstOrDefault<int>();
            }
        }

        /// <summary>
        /// Gets User by Device Id
        /// </summary>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public User GetUserIDByDeviceID(int deviceID)
        {
            // Returns the full User, not just an ID, for the first DeviceUsers link of the device;
            // inactive users are included here, unlike GetUserForDeviceUser.
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var user = (from dt in garratix.DeviceUsers
                            join u in garratix.Users on dt.UserID equals u.UserID
                            where dt.DeviceID == deviceID
                            select u
                             );

                return user.FirstOrDefault();
            }
        }
        /// <summary>
        /// Gets user Id by userName
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public int GetUserIDByUserName(string userName)
        {
            // Same in-memory scan as GetUserByUserName, returning only UserID; when nothing
            // matches it returns the UserID of a newly constructed User object, and a null stored
            // UserName makes Trim throw.
            List<User> users = IoC.Resolve<IUserService>().GetAllUsersForLogin();
            User model = new User();
            var checkLogin = new CheckLogin();
            foreach (var item in users)
            {
                if (checkLogin.ProductChangeInfo(item.UserName.Trim()) == userName.Trim())
                    model = item;
            }

            return model.UserID;
        }
        /// <summary>
        /// Gets a user by userId
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public User GetUserById(int userId)
        {
            // Checks the cache first and otherwise loads the user only if active. A cached null
            // counts as a miss in the fromCache != null test, so an unknown or inactive ID reaches
            // the database on every call. The cached User is the object as loaded, so changes
            // written by methods that do not remove this key are not seen here.
            var key = string.Format(USERS_BY_ID_KEY, userId); //userId  
            var fromCache = _cacheManager.Get(key);
            if (CacheEnabled && fromCache != null)
            {
                return (User)fromCache;
            }
            else
            {
                using (var garratix = new GarratixObjectContext(ConnectionString))
                {
                    var query = (from u in garratix.Users
                                 where u.UserID == userId && u.IsActive == true
                                 select u);
                    var model = query.FirstOrDefault();

                    if (CacheEnabled)
                        _cacheManager.Add(key, model);

                    return model;
                }
            }
        }

        /// <summary>
        /// Gets a user by userId
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public User GetUserByIdIncludingInactives(int userId)
        {
            // Caches under the ID key plus "-all" because this result includes inactive users;
            // keeping it apart from the GetUserById entry stops an inactive user from being served
            // by that method.
            var key = string.Format(USERS_BY_ID_KEY, userId) + "-all"; //userId  
            var fromCache = _cacheManager.Get(key);
            if (CacheEnabled && fromCache != null)
            {
                return (User)fromCache;
            }
            else
            {
                using (var garratix = new GarratixObjectContext(ConnectionString))
                {
                    var query = (from u in garratix.Users
                                 where u.UserID == userId
                                 select u);
                    var model = query.FirstOrDefault();

                    if (CacheEnabled)
                        _cacheManager.Add(key, model);

                    return model;
                }
            }
        }

        /// <summary>
        /// Gets a user by userId
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public User GetUserByIdAll(int userId)
        {
            // Same query and the same "-all" key as GetUserByIdIncludingInactives, so either
            // method can return an entry the other one cached.
            var key = string.Format(USERS_BY_ID_KEY, userId) + "-all"; //userId  
            var fromCache = _cacheManager.Get(key);
            if (CacheEnabled && fromCache != null)
            {
                return (User)fromCache;
            }
            else
            {
                using (var garratix = new GarratixObjectContext(ConnectionString))
                {
                    var query = (from u in garratix.Users
                                 where u.UserID == userId
                                 select u);
                    var model = query.FirstOrDefault();

                    if (CacheEnabled)
                        _cacheManager.Add(key, model);

                    return model;
                }
            }
        }

        /// <summary>
        /// SingleOrDefault returns null when SP_MW_GetUserUserPermissionByID yields no row and
        /// throws InvalidOperationException when it yields more than one.
        /// </summary>
        public UserUserPermission GetUserUserpermissionById(int userId)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var model = garratix.SP_MW_GetUserUserPermissionByID(userId);

                return model.SingleOrDefault<UserUserPermission>();
            }
        }

        /// <summary>
        /// Same as GetUserUserpermissionById for the logged-in user taken from GarratixContext,
        /// with the same single-row rule.
        /// </summary>
        public UserUserPermission GetCurrentUserpermission()
        {
            var UserID = GarratixContext.Current.User.UserID;
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var model = garratix.SP_MW_GetUserUserPermissionByID(UserID);

                return model.SingleOrDefault<UserUserPermission>();
            }
        }




        /// <summary>
        /// Save User Image
        /// </summary>
        /// <param name="imageStr"></param>
        /// <returns>UserUserPermission</returns>
        public UserUserPermission UploadSaveUserImage(string imageStr, string deviceToken)
        {
            return null;
        }

        /// <summary>
        /// Gets User Permission
        /// </summary>
        /// <param name="deviceToken"></param>
        /// <returns>UserUserPermission</returns>
        public List<UserPermission> GetUserPermissionById(string deviceToken)
        {
            // Resolves the user from the device token through GarratixContext and returns all of
            // that user's UserPermission rows; the parameter is a token, not an ID.
            var userId = GarratixContext.Current.GetUser(deviceToken).UserID;

            using (var db = new GarratixObjectContext(ConnectionString))
            {
                IQueryable<UserPermission> users = from u in db.UserPermissions
                                                   where
                                                   u.UserID == userId
                                                   select u;
                List<UserPermission> models = users.ToList();
                return models;
            }
        }

        /// <summary>
        /// Gets user permission
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public UserPermission GetUserPermissionByUserId(int userID)
        {
            // A userID of 0 stands for the logged-in user, so callers can pass 0 instead of
            // looking the ID up first.
            if (userID == 0)
            {
                userID = GarratixContext.Current.User.UserID;
            }

            using (var db = new GarratixObjectContext(ConnectionString))
            {
                IQueryable<UserPermission> myUserRoles = from u in db.UserPermissions
                                                         where
                                                         u.UserID == userID
                                                         select u;
                // Only the first permission row is returned, with no ordering to decide between
                // several rows for the same user.
                UserPermission userPermission = myUserRoles.FirstOrDefault();
                return userPermission;
            }

        }

        /// <summary>
        /// Updates a user password
        /// </summary>
        /// <param name="newPassword"></param>
        /// <param name="userid"></param>
        public void UpdateUserPassword(string newPassword, int userid)
        {
            // Updates the password through SP_MW_UserPassword_Up, then removes both cached forms
            // of the user, the plain ID key and its "-all" variant, so the next GetUserById or
            // GetUserByIdAll reloads from the database. These removals run whatever CacheEnabled
            // says.
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                garratix.SP_MW_UserPassword_Up(newPassword, userid);
                var key = string.Format(USERS_BY_ID_KEY, userid);
                _cacheManager.Remove(key);
                _cacheManager.Remove(key + "-all");
            }
        }
        /// <summary>
        /// Updates must change password flag
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="shouldSetPassword"></param>
        public void UpdateMustChangePass(int userId, bool shouldSetPassword )
        {
            // First throws InvalidOperationException when the user does not exist. The loaded
            // entity is tracked by this context, so changing MustChangePass and calling
            // SaveChanges sends an UPDATE for that change.
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var existedUserBResult = garratix.Users.Where(u => u.UserID == userId).First();
                existedUserBResult.MustChangePass = shouldSetPassword;
                garratix.SaveChanges();
            }
        }

        /// <summary>
        /// Gets all users by name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public List<User> GetAllUsersByName(string name)
        {
            // Substring match on DisplayName, translated to LIKE, limited to active users in the
            // caller's resource array and sorted by display name.
            int[] arr = _resourceManager.GetResManager<UserResource>().UserWhereArr;
            using (GarratixObjectContext garratix = new GarratixObjectContext(ConnectionString))
            {
                var users = (from u in garratix.Users
                             where u.DisplayName.Contains(name) && u.IsActive == true &&
                             arr.Contains(u.UserID)
                             orderby u.DisplayName
                             select u);
                var models = users.ToList();
                return models;
            }
        }


        /// <summary>
        /// Gets all users by name for sms
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public List<User> GetAllUsersByName_SMS(string name)
        {
            // GetAllUsersByName plus a phone filter: Telephone must be neither null nor empty,
            // with both filters composed into one query.
            int[] arr = _resourceManager.GetResManager<UserResource>().UserWhereArr;
            using (GarratixObjectContext garratix = new GarratixObjectContext(ConnectionString))
            {
                var accounts2 = (from accs in garratix.Users
                                 where accs.Telephone != null
                                 select accs);

                var users = (from u in accounts2
                             where u.DisplayName.Contains(name) && u.IsActive == true &&
                             arr.Contains(u.UserID) && u.Telephone != null && u.Telephone != ""
                             orderby u.DisplayName
                             select u);
                var models = users.ToList();
                return models;
            }
        }

        /// <summary>
        /// Gets all users by ids
        /// </summary>
        /// <param name="userIds"></param>
        /// <returns></returns>
        public List<User> GetAllUsersByIds(string userIds)
        {
            // Expects a plain comma-separated list such as "3,5,8". Each piece goes through
            // Int32.Parse, which accepts surrounding spaces but throws FormatException on an empty
            // piece, so "3,5," fails; a null argument throws NullReferenceException at Split.
            string[] ids = userIds.Split(',');
            int[] arrRes = _resourceManager.GetResManager<UserResource>().UserWhereArr;
            int[] arri = new int[ids.Count()];
            for (int i = 0; i < ids.Count(); i++)
            {
                arri[i] = Int32.Parse(ids[i]);
            }

            using (GarratixObjectContext garratix = new GarratixObjectContext(ConnectionString))
            {
                // A requested ID comes back only if it is also in the caller's resource array and
                // the user is active, so the result can be shorter than the input without any
                // error.
                var users = (from u in garratix.Users
                             where arri.Contains(u.UserID) &&
                             arrRes.Contains(u.UserID) &&
                             u.IsActive == true
                             orderby u.DisplayName
                             select u);
                var models = users.ToList();
                return models;
            }
        }

        /// <summary>
        /// Gets all users by name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public List<AutoComplete> GetAllUsersByName_rpt(string name)
        {
            // Builds one autocomplete list from three sources, each limited by its own resource
            // array and matched by substring: active departments, active users, and active
            // PakhshMarkaz rows whose active Pakhsh has IsAnbar set.
            int[] Darr = _resourceManager.GetResManager<DepartmentResource>().DepartmentWhereArr;
            int[] Uarr = _resourceManager.GetResManager<UserResource>().UserWhereArr;
            int[] PMarr = _resourceManager.GetResManager<PakhshMarkazResource>().PakhshMarkazWhereArr;
            int[] Parr = _resourceManager.GetResManager<PakhshResource>().PakhshWhereArr;

            using (GarratixObjectContext garratix = new GarratixObjectContext(ConnectionString))
            {
                // Type tells the caller which table ID belongs to: "d" for departments, "u" for
                // users and "pm" for PakhshMarkaz, since IDs from different tables can hold the
                // same number.
                var departments = (
                            from c in garratix.Departments
                            where c.IsActive == true && c.Name.Contains(name) && Darr.Contains((int)c.DepartmentID)

                            select new AutoComplete()
                            {
                                ID = c.DepartmentID,
                                Value = c.Name,
                                Type = "d"
                            });

                var users = (
                            from u in garratix.Users
                            where u.IsActive == true && u.DisplayName.Contains(name) && Uarr.Contains(u.UserID)
                            select new AutoComplete()
                            {
                                ID = u.UserID,
                                Value = u.DisplayName,
                                Type = "u"
                            });

                // A PakhshMarkaz matches when either its Pakhsh's Name or its own MarkazName
                // contains the text; the shown value joins both with a hyphen, so Name "North" and
                // MarkazName "Centre" give "North-Centre".
                IQueryable<AutoComplete> pakhshes = (
                        from pm in garratix.PakhshMarkazs
                        join p in garratix.Pakhshes on pm.PakhshID equals p.PakhshID
                        where pm.IsActive == true && p.IsAnbar == true && p.IsActive == true &&
                        PMarr.Contains(pm.PakhshMarkazID) && Parr.Contains(p.PakhshID) &&
                        (p.Name.Contains(name) || pm.MarkazName.Contains(name))
                        select new AutoComplete()
                        {
                            ID = pm.PakhshMarkazID,
                            Value = p.Name + "-" + pm.MarkazName,
                            Type = "pm"
                        });

                // Union is translated to SQL UNION, which also drops duplicate rows; the combined
                // query has no ORDER BY, so suggestions come back in whatever order the database
                // returns.
                IQueryable<AutoComplete> q = departments.Union(users).Union(pakhshes);
                var models = new List<AutoComplete>(q.ToList());

                return models;
            }
        }

        /// <summary>
        /// Gets all users for user search
        /// </summary>
        /// <returns></returns>
        public PagedList<UserSearch> UserSearch(string displayName, string departmentIds, int userTypeId, int isAppUser, int isActive, int isActionPlan,
            int startIndex, int pageSize, int hasActionPlanRange, string ActionPlanRangeIDs)
        {
            // TotalCount is an output parameter of SP_MW_UserSearch. Its Value is filled only
            // after the result rows have been read, which is why models.ToList() runs before
            // totalCount.Value is cast below.
            var totalCount = new ObjectParameter("TotalCount", typeof(int));
            var isUserActive = isActive == 1;
            var isActiveUser = (isAppUser == 1) ? new Nullable<bool>(true) : new Nullable<bool>();
            var isActiveActionPlan = (isActionPlan == 1) ? new Nullable<bool>(true) : new Nullable<bool>();

            using (GarratixObjectContext garratix = new GarratixObjectContext(ConnectionString))
            {
                // isActive and isAppUser are passed in the procedure's order, swapped relative to
                // this method's signature; the logged-in user's ID, the department IDs string and
                // the paging values follow.
                var models = garratix.SP_MW_UserSearch(displayName,
                userTypeId,
                isActive,
                isAppUser,
                isActionPlan, GarratixContext.Current.User.UserID,
                departmentIds,
                startIndex,
                pageSize, hasActionPlanRange, ActionPlanRangeIDs, totalCount);

                // startIndex is a row offset converted to a page number by integer division:
                // startIndex 40 with pageSize 20 gives page 2, and 45 also gives 2. A pageSize of
                // 0 throws DivideByZeroException here.
                var pagedList = new PagedList<UserSearch>(models.ToList(), startIndex / pageSize, pageSize, (int)totalCount.Value);
                return pagedList;
            }
        }

        /// <summary>
        /// Gets a userRes by userId
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public UserRes GetAllUserResByUserId(int userId)
        {
            // Cached in the same way as GetUserById; UpdateUser removes this key after it rewrites
            // the user's resources and commits.
            var key = string.Format(USERRESES_BY_USERID_KEY, userId); //userId  
            var fromCache = _cacheManager.Get(key);
            if (CacheEnabled && fromCache != null)
            {
                return (UserRes)fromCache;
            }
            else
            {
                using (var garratix = new GarratixObjectContext(ConnectionString))
                {
                    var query = (from u in garratix.UserRes
                                 where u.UserID == userId
                                 select u);
                    var model = query.FirstOrDefault();

                    if (CacheEnabled)
                        _cacheManager.Add(key, model);

                    return model;
                }
            }
        }

        /// <summary>
        /// Updates a user
        /// </summary>
        /// <param name="modelUser"></param>
        public void UpdateUser(User modelUser,
            UserWorkDay modelUserWorkDay,
            List<UserResourceTree> userResourceTrees,
            List<UserObjectTree> userObjectTrees,
            List<UserObjectTree> userReportTrees,
            string userDoubleVisit,
            string userSMSUser
            )
        {
            //update user and userWorkday
            var LoginUserID = GarratixContext.Current.User.UserID;
            // Rewrites a user's profile, work-day quotas, double-visit and SMS links, resource
            // permissions and object and report trustees in one new transaction scope. Order: two
            // procedures for double visits and SMS, edits of the tracked User and UserWorkDay,
            // eight table-valued inserts on a separate SqlConnection, SP_Res_SetAllRes,
            // SaveChanges, Complete, then cache removal.
            var currDateID = IoC.Resolve<IDoctorService>().GetCurrShamsiDateID();

            using (GarratixObjectContext garratix = new GarratixObjectContext(ConnectionString))
            {

                // RequiresNew starts a transaction independent of any surrounding one, and
                // ReadUncommitted sets its isolation level. Connections opened inside the scope,
                // including the SqlConnection below, enlist in it, so nothing is kept unless
                // ts.Complete() is reached; on any exception the finally block disposes the scope
                // and all of it rolls back.
                var ts = new TransactionScope(TransactionScopeOption.RequiresNew, new TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted });
                try
                {
                    // Double-visit links and SMS recipients are written by stored procedures
                    // first; both run inside the scope, so they roll back with everything else if
                    // a later step throws.
                    var resInsertDoubleVisits = garratix.SP_MW_UserDoubleVisit_InsUpDel(userDoubleVisit, modelUser.UserID, LoginUserID);
                    // TrimEnd(',') strips trailing commas before the list is sent, so "4,9,"
                    // becomes "4,9"; a null userSMSUser throws NullReferenceException at this
                    // point.
                    var resInsertSMSUser = garratix.SP_MW_UserSMS_Ins(modelUser.UserID, userSMSUser.TrimEnd(','), LoginUserID);
                    //user
                    var query = (from u in garratix.Users
                                 where u.UserID == modelUser.UserID
                                 select u);
                    // FirstOrDefault returns null for an unknown UserID, and the first property
                    // assignment then throws, which rolls the scope back.
                    var modelUsers = query.FirstOrDefault();
                    // Fields are copied one by one from the incoming model onto the tracked
                    // entity, so properties not listed here, such as Pass and ClearUserName, keep
                    // their stored values.
                    modelUsers.DisplayName = modelUser.DisplayName;
                    modelUsers.UserName = modelUser.UserName;
                    modelUsers.PersonelCode = modelUser.PersonelCode;
                    modelUsers.Gender = modelUser.Gender;
                    modelUsers.BirthDateP = modelUser.BirthDateP;
                    modelUsers.Email = modelUser.Email;
                    modelUsers.Address = modelUser.Address;
                    modelUsers.Telephone = modelUser.Telephone;
                    modelUsers.DepartmentID = modelUser.DepartmentID;
                    modelUsers.UserTypeID = modelUser.UserTypeID;
                    modelUsers.IsActive = modelUser.IsActive;
                    modelUsers.IsAppUser = modelUser.IsAppUser;
                    modelUsers.IsActionPlan = modelUser.IsActionPlan;

                    modelUsers.EditDateID = IoC.Resolve<IDoctorService>().GetCurrShamsiDateID();
                    modelUsers.EditUserID = GarratixContext.Current.User.UserID;
                    // ChartCode is rebuilt from the department just assigned and the user ID, so
                    // department 12 and user 345 give "12.345", and moving a user to another
                    // department changes the code.
                    modelUsers.ChartCode = modelUsers.DepartmentID.ToString() + "." +
                                                                            modelUsers.UserID.ToString();
                    modelUsers.MustChangePass = modelUser.MustChangePass;
                    modelUsers.EmploymentEndDate = modelUser.EmploymentEndDate;
                    // The entity was loaded by this context's own query and is tracked, so the
                    // property changes above are what SaveChanges writes near the end of the
                    // method.
                    garratix.Users.Attach(modelUsers);

                    //UserWorkDay

                    var queryUWD = (from u in garratix.UserWorkDays
                                    where u.UserID == modelUser.UserID
                                    select u);

                    // A user without a UserWorkDay row leaves modelUserWorkday null, and the next
                    // assignment throws, rolling back the scope.
                    var modelUserWorkday = queryUWD.FirstOrDefault();

                    modelUserWorkday.DaroElmiVisitNum = modelUserWorkDay.DaroElmiVisitNum;
                    modelUserWorkday.DaroPubVisitNum = modelUserWorkDay.DaroPubVisitNum;
                    modelUserWorkday.DocElmiVisitNum = modelUserWorkDay.DocElmiVisitNum;
                    modelUserWorkday.DocPubVisitNum = modelUserWorkDay.DocPubVisitNum;
                    modelUserWorkday.InsertEditDateID = currDateID;
                    modelUserWorkday.InsertEditUserID = LoginUserID;

                    garratix.UserWorkDays.Attach(modelUserWorkday);

                    //Resources

                    DataTable resUserRowTypeAnbar = new DataTable();
                    // Each DataTable holds rows for one table-valued parameter. SQL Server maps
                    // structured parameter columns by position, so column order must match the
                    // table type the procedure declares; columns are created without a type, which
                    // makes them strings. The Anbar table has three ID columns because a node can
                    // sit at any of three levels.
                    resUserRowTypeAnbar.Columns.AddRange(new DataColumn[7] { new DataColumn("UserID"),
                                                                            new DataColumn("AnbarTypeID"),
                                                                            new DataColumn("AnbarID"),
                                                                            new DataColumn("AnbarGhesmatID"),
                                                                            new DataColumn("InsertDateID"),
                                                                            new DataColumn("InserUserID"),
                                                                        new DataColumn("Selected") });
                    DataTable resUserRowTypeSkill = new DataTable();
                    resUserRowTypeSkill.Columns.AddRange(new DataColumn[5] { new DataColumn("UserID"),
                                                                            new DataColumn("SkillID"),
                                                                            new DataColumn("InsertDateID"),
                                                                            new DataColumn("InserUserID"),
                                                                            new DataColumn("Selected") });


                    DataTable resUserRowTypeLocation = new DataTable();
                    resUserRowTypeLocation.Columns.AddRange(new DataColumn[5] { new DataColumn("UserID"),
                                                                                new DataColumn("LocationID"),
                                                                                new DataColumn("InsertDateID"),
                                                                                new DataColumn("InserUserID"),
                                                                                new DataColumn("Selected") });
                    // Tables with two ID columns hold a parent level and a child level: each row
                    // fills exactly one of the two and leaves the other null, as the switch below
                    // shows for product groups and products.
                    DataTable resUserRowTypeProductGroup = new DataTable();
                    resUserRowTypeProductGroup.Columns.AddRange(new DataColumn[6] { new DataColumn("UserID"),
                                                                                    new DataColumn("ProductGroupID"),
                                                                                    new DataColumn("ProductID"),
                                                                                    new DataColumn("InsertDateID"),
                                                                                    new DataColumn("InserUserID"),
                                                                                    new DataColumn("Selected") });
                    DataTable resUserRowTypePubProduct = new DataTable();
                    resUserRowTypePubProduct.Columns.AddRange(new DataColumn[6] { new DataColumn("UserID"),
                                                                                    new DataColumn("PubProductTypeID"),
                                                                                    new DataColumn("PubProductID"),
                                                                                    new DataColumn("InsertDateID"),
                                                                                    new DataColumn("InserUserID"),
                                                                                    new DataColumn("Selected") });
                    DataTable resUserRowTypePakhsh = new DataTable();
                    resUserRowTypePakhsh.Columns.AddRange(new DataColumn[6] { new DataColumn("UserID"),
                                                                            new DataColumn("PakhshID"),
                                                                            new DataColumn("PakhshMarkazID"),
                                                                            new DataColumn("InsertDateID"),
                                                                            new DataColumn("InserUserID"),
                                                                            new DataColumn("Selected") });

                    // Sazman, SazmanMarkaz, Department and referenced User nodes share this table;
                    // each row sets exactly one of the four ID columns and nulls the other three.
                    DataTable resUserRowTypeUser = new DataTable();
                    resUserRowTypeUser.Columns.AddRange(new DataColumn[8] { new DataColumn("UserID"),
                                                                            new DataColumn("SazmanID"),
                                                                            new DataColumn("SazmanMarkazID"),
                                                                            new DataColumn("DepartmentID"),
                                                                            new DataColumn("RefUserID"),
                                                                            new DataColumn("InsertDateID"),
                                                                            new DataColumn("InserUserID"),
                                                                            new DataColumn("Selected") });

                    // Each tree node becomes one row in the table for its level, carrying the
                    // edited user, the audit date and user, and the node's Selected flag, so
                    // unselected nodes are sent too. Seven rows are created per node but only the
                    // one for its type is added; node types not in the switch add nothing.
                    foreach (UserResourceTree item in userResourceTrees)
                    {
                        //Resources
                        DataRow drResAnbarType = resUserRowTypeAnbar.NewRow();
                        DataRow drSkill = resUserRowTypeSkill.NewRow();
                        DataRow drLocation = resUserRowTypeLocation.NewRow();
                        DataRow drProdGroup = resUserRowTypeProductGroup.NewRow();
                        DataRow drPubProduct = resUserRowTypePubProduct.NewRow();
                        DataRow drPakhsh = resUserRowTypePakhsh.NewRow();
                        DataRow drUser = resUserRowTypeUser.NewRow();

                        switch (item.Type)
                        {
                            // For the three Anbar levels only the column of the node's own level
                            // is set here; the parent levels are filled in after the loop.
                            case (ResourceType.AnbarType):
                                drResAnbarType["UserID"] = modelUsers.UserID;
                                drResAnbarType["AnbarTypeID"] = item.RealID;
                                // Assigning null to a DataRow column stores DBNull.Value, which is
                                // what the correction loop after the switch tests for.
                                drResAnbarType["AnbarID"] = null;
                                drResAnbarType["AnbarGhesmatID"] = null;
                                drResAnbarType["InsertDateID"] = currDateID;
                                drResAnbarType["InserUserID"] = LoginUserID;
                                drResAnbarType["Selected"] = item.Selected;
                                resUserRowTypeAnbar.Rows.Add(drResAnbarType);
                                break;
                            case (ResourceType.Anbar):
                                drResAnbarType["UserID"] = modelUsers.UserID;
                                drResAnbarType["AnbarTypeID"] = null;
                                drResAnbarType["AnbarID"] = item.RealID;
                                drResAnbarType["AnbarGhesmatID"] = null;
                                drResAnbarType["InsertDateID"] = currDateID;
                                drResAnbarType["InserUserID"] = LoginUserID;
                                drResAnbarType["Selected"] = item.Selected;
                                resUserRowTypeAnbar.Rows.Add(drResAnbarType);
                                break;
                            case (ResourceType.AnbarGhesmat):
                                drResAnbarType["UserID"] = modelUsers.UserID;
                                drResAnbarType["AnbarTypeID"] = null;
                                drResAnbarType["AnbarID"] = null;
                                drResAnbarType["AnbarGhesmatID"] = item.RealID;
                                drResAnbarType["InsertDateID"] = currDateID;
                                drResAnbarType["InserUserID"] = LoginUserID;
                                drResAnbarType["Selected"] = item.Selected;
                                resUserRowTypeAnbar.Rows.Add(drResAnbarType);
                                break;
                            case (ResourceType.Skill):
                                drSkill["UserID"] = modelUsers.UserID;
                                drSkill["SkillID"] = item.RealID;
                                drSkill["InsertDateID"] = currDateID;
                                drSkill["InserUserID"] = LoginUserID;
                                drSkill["Selected"] = item.Selected;
                                resUserRowTypeSkill.Rows.Add(drSkill);
                                break;
                            case (ResourceType.Location):
                                drLocation["UserID"] = modelUsers.UserID;
                                drLocation["LocationID"] = item.RealID;
                                drLocation["InsertDateID"] = currDateID;
                                drLocation["InserUserID"] = LoginUserID;
                                drLocation["Selected"] = item.Selected;
                                resUserRowTypeLocation.Rows.Add(drLocation);
                                break;
                            case (ResourceType.ProductGroup):
                                drProdGroup["UserID"] = modelUsers.UserID;
                                drProdGroup["ProductGroupID"] = item.RealID;
                                drProdGroup["ProductID"] = null;
                                drProdGroup["InsertDateID"] = currDateID;
                                drProdGroup["InserUserID"] = LoginUserID;
                                drProdGroup["Selected"] = item.Selected;
                                resUserRowTypeProductGroup.Rows.Add(drProdGroup);
                                break;
                            case (ResourceType.Product):
                                drProdGroup["UserID"] = modelUsers.UserID;
                                drProdGroup["ProductGroupID"] = null;
                                drProdGroup["ProductID"] = item.RealID;
                                drProdGroup["InsertDateID"] = currDateID;
                                drProdGroup["InserUserID"] = LoginUserID;
                                drProdGroup["Selected"] = item.Selected;
                                resUserRowTypeProductGroup.Rows.Add(drProdGroup);
                                break;
                            case (ResourceType.PubProductType):
                                drPubProduct["UserID"] = modelUsers.UserID;
                                drPubProduct["PubProductTypeID"] = item.RealID;
                                drPubProduct["PubProductID"] = null;
                                drPubProduct["InsertDateID"] = currDateID;
                                drPubProduct["InserUserID"] = LoginUserID;
                                drPubProduct["Selected"] = item.Selected;
                                resUserRowTypePubProduct.Rows.Add(drPubProduct);
                                break;
                            case (ResourceType.PubProduct):
                                drPubProduct["UserID"] = modelUsers.UserID;
                                drPubProduct["PubProductTypeID"] = null;
                                drPubProduct["PubProductID"] = item.RealID;
                                drPubProduct["InsertDateID"] = currDateID;
                                drPubProduct["InserUserID"] = LoginUserID;
                                drPubProduct["Selected"] = item.Selected;
                                resUserRowTypePubProduct.Rows.Add(drPubProduct);
                                break;
                            case (ResourceType.Pakhsh):
                                drPakhsh["UserID"] = modelUsers.UserID;
                                drPakhsh["PakhshID"] = item.RealID;
                                drPakhsh["PakhshMarkazID"] = null;
                                drPakhsh["InsertDateID"] = currDateID;
                                drPakhsh["InserUserID"] = LoginUserID;
                                drPakhsh["Selected"] = item.Selected;
                                resUserRowTypePakhsh.Rows.Add(drPakhsh);
                                break;
                            case (ResourceType.PakhshMarkaz):
                                drPakhsh["UserID"] = modelUsers.UserID;
                                drPakhsh["PakhshID"] = null;
                                drPakhsh["PakhshMarkazID"] = item.RealID;
                                drPakhsh["InsertDateID"] = currDateID;
                                drPakhsh["InserUserID"] = LoginUserID;
                                drPakhsh["Selected"] = item.Selected;
                                resUserRowTypePakhsh.Rows.Add(drPakhsh);
                                break;
                            case (ResourceType.Sazman):
                                drUser["UserID"] = modelUsers.UserID;
                                drUser["SazmanID"] = item.RealID;
                                drUser["SazmanMarkazID"] = null;
                                drUser["DepartmentID"] = null;
                                drUser["RefUserID"] = null;
                                drUser["InsertDateID"] = currDateID;
                                drUser["InserUserID"] = LoginUserID;
                                drUser["Selected"] = item.Selected;
                                resUserRowTypeUser.Rows.Add(drUser);
                                break;
                            case (ResourceType.SazmanMarkaz):
                                drUser["UserID"] = modelUsers.UserID;
                                drUser["SazmanID"] = null;
                                drUser["SazmanMarkazID"] = item.RealID;
                                drUser["DepartmentID"] = null;
                                drUser["RefUserID"] = null;
                                drUser["InsertDateID"] = currDateID;
                                drUser["InserUserID"] = LoginUserID;
                                drUser["Selected"] = item.Selected;
                                resUserRowTypeUser.Rows.Add(drUser);
                                break;
                            case (ResourceType.Department):
                                drUser["UserID"] = modelUsers.UserID;
                                drUser["SazmanID"] = null;
                                drUser["SazmanMarkazID"] = null;
                                drUser["DepartmentID"] = item.RealID;
                                drUser["RefUserID"] = null;
                                drUser["InsertDateID"] = currDateID;
                                drUser["InserUserID"] = LoginUserID;
                                drUser["Selected"] = item.Selected;
                                resUserRowTypeUser.Rows.Add(drUser);
                                break;
                            case (ResourceType.User):
                                drUser["UserID"] = modelUsers.UserID;
                                drUser["SazmanID"] = null;
                                drUser["SazmanMarkazID"] = null;
                                drUser["DepartmentID"] = null;
                                drUser["RefUserID"] = item.RealID;
                                drUser["InsertDateID"] = currDateID;
                                drUser["InserUserID"] = LoginUserID;
                                drUser["Selected"] = item.Selected;
                                resUserRowTypeUser.Rows.Add(drUser);
                                break;
                        }

                    }

                    //ForeignKey Correction...

                    var count = resUserRowTypeAnbar.Rows.Count;
                    // Fills missing parent IDs from the row above, which relies on the tree
                    // listing each Anbar type before its Anbars and each Anbar before its
                    // sections. Rows (type 4), (anbar 9), (section 21) become (4,-,-), (4,9,-),
                    // (4,9,21). The first row has no predecessor, so the loop starts at index 1.
                    for (int indx = 1; indx < count; indx++)
                    {
                        var currentRow = resUserRowTypeAnbar.Rows[indx];
                        if (currentRow["AnbarTypeID"] == DBNull.Value)
                        {
                            currentRow["AnbarTypeID"] = resUserRowTypeAnbar.Rows[indx - 1]["AnbarTypeID"];
                        }
                        if (currentRow["AnbarID"] == DBNull.Value)
                        {
                            currentRow["AnbarID"] = resUserRowTypeAnbar.Rows[indx - 1]["AnbarID"];
                        }

                    }

                    // Keeps only rows that name an AnbarGhesmatID, so the upper-level rows go and
                    // each remaining row carries the full type, Anbar and section path. j indexes
                    // the shrinking table: after RemoveAt, j-- and j++ cancel so the row shifted
                    // into slot j is checked next, while i counts the original rows. In the
                    // example only (4,9,21) is sent.
                    for (int i = 0, j = 0; i < count; i++)
                    {
                        if (resUserRowTypeAnbar.Rows[j]["AnbarGhesmatID"] == DBNull.Value)
                        {
                            resUserRowTypeAnbar.Rows.RemoveAt(j--);
                        }
                        j++;
                    }

                    //UserTrustees
                    DataTable userTrustee = new DataTable();
                    // Objects and reports share one table-valued parameter: ObjectOrReportTypeID
                    // is 1 for rows from userObjectTrees and 2 for rows from userReportTrees, and
                    // only report rows carry EnablePrint and EnableExport values; object rows send
                    // null for both.
                    userTrustee.Columns.AddRange(new DataColumn[10] { new DataColumn("UserID"),
                                                                    new DataColumn("ObjectOrReportID"),
                                                                    new DataColumn("EnablePrint"),
                                                                    new DataColumn("EnableExport"),
                                                                    new DataColumn("InsertDateID"),
                                                                    new DataColumn("InserUserID"),
                                                                    new DataColumn("EditDateID"),
                                                                    new DataColumn("EditUserID"),
                                                                 new DataColumn("ObjectOrReportTypeID"),
                                                                        new DataColumn("Selected") });


                    foreach (UserObjectTree item in userObjectTrees)
                    {
                        DataRow drUserTrustee = userTrustee.NewRow();
                        drUserTrustee["UserID"] = modelUsers.UserID;
                        drUserTrustee["ObjectOrReportID"] = item.RealID;
                        drUserTrustee["EnablePrint"] = null;
                        drUserTrustee["EnableExport"] = null;
                        drUserTrustee["InsertDateID"] = currDateID;
                        drUserTrustee["InserUserID"] = LoginUserID;
                        drUserTrustee["EditDateID"] = currDateID;
                        drUserTrustee["EditUserID"] = LoginUserID;
                        drUserTrustee["ObjectOrReportTypeID"] = 1;
                        drUserTrustee["Selected"] = item.Selected;
                        userTrustee.Rows.Add(drUserTrustee);

                    }

                    foreach (UserObjectTree item in userReportTrees)
                    {
                        DataRow drUserTrustee = userTrustee.NewRow();
                        drUserTrustee["UserID"] = modelUsers.UserID;
                        drUserTrustee["ObjectOrReportID"] = item.RealID;
                        drUserTrustee["EnablePrint"] = item.EnablePrint;
                        drUserTrustee["EnableExport"] = item.EnableExport;
                        drUserTrustee["InsertDateID"] = currDateID;
                        drUserTrustee["InserUserID"] = LoginUserID;
                        drUserTrustee["EditDateID"] = currDateID;
                        drUserTrustee["EditUserID"] = LoginUserID;
                        drUserTrustee["ObjectOrReportTypeID"] = 2;
                        drUserTrustee["Selected"] = item.Selected;
                        userTrustee.Rows.Add(drUserTrustee);
                    }

                    // The table-valued inserts use a plain SqlConnection on the
                    // TELLEVELConnectionString entry rather than the context's connection; opened
                    // inside the scope, it enlists in the same transaction.
                    string connStr = ConfigurationManager.ConnectionStrings["TELLEVELConnectionString"].ToString();

                    using (SqlConnection connection = new SqlConnection(connStr))
                    {
                        connection.Open();

                        // Eight commands share one open connection; each names a procedure that
                        // takes one structured parameter plus @UserID and @LoginUserID.
                        using (SqlCommand command1 = new SqlCommand("dbo.SP_MW_UserTrustee_Ins", connection),
                                        command2 = new SqlCommand("dbo.SP_MW_UserResAnbar_Ins", connection),
                                        command3 = new SqlCommand("dbo.SP_MW_UserResSkill_Ins", connection),
                                        command4 = new SqlCommand("dbo.SP_MW_UserResLocation_Ins", connection),
                                        command5 = new SqlCommand("dbo.SP_MW_UserResProductGroup_Ins", connection),
                                        command6 = new SqlCommand("dbo.SP_MW_UserResPubProduct_Ins", connection),
                                        command7 = new SqlCommand("dbo.SP_MW_UserResPakhsh_Ins", connection),
                                        command8 = new SqlCommand("dbo.SP_MW_UserResUser_Ins", connection))
                        {
                            // Each command gets a 120-second timeout instead of the SqlCommand
                            // default of 30 seconds.
                            command1.CommandTimeout = 120;
                            command2.CommandTimeout = 120;
                            command3.CommandTimeout = 120;
                            command4.CommandTimeout = 120;
                            command5.CommandTimeout = 120;
                            command6.CommandTimeout = 120;
                            command7.CommandTimeout = 120;
                            command8.CommandTimeout = 120;

                            command1.CommandType = CommandType.StoredProcedure;
                            command2.CommandType = CommandType.StoredProcedure;
                            command3.CommandType = CommandType.StoredProcedure;
                            command4.CommandType = CommandType.StoredProcedure;
                            command5.CommandType = CommandType.StoredProcedure;
                            command6.CommandType = CommandType.StoredProcedure;
                            command7.CommandType = CommandType.StoredProcedure;
                            command8.CommandType = CommandType.StoredProcedure;

                            // Parameter names must match the procedures' declarations. The order
                            // parameters are added in differs between command1 and the rest, which
                            // does not matter because stored procedure parameters are bound by
                            // name.
                            string sUserID = "@UserID";
                            SqlParameter parameter1 = command1.Parameters.AddWithValue("@UserTrustee", userTrustee);
                            command1.Parameters.AddWithValue("@LoginUserID", LoginUserID);
                            command1.Parameters.Add(sUserID, SqlDbType.Int).Value = modelUsers.UserID;

                            SqlParameter parameter2 = command2.Parameters.AddWithValue("@UserResAnbarType", resUserRowTypeAnbar);
                            command2.Parameters.Add(sUserID, SqlDbType.Int).Value = modelUsers.UserID;
                            command2.Parameters.AddWithValue("@LoginUserID", LoginUserID);

                            SqlParameter parameter3 = command3.Parameters.AddWithValue("@UserResSkillType", resUserRowTypeSkill);
                            command3.Parameters.Add(sUserID, SqlDbType.Int).Value = modelUsers.UserID;
                            command3.Parameters.AddWithValue("@LoginUserID", LoginUserID);

                            SqlParameter parameter4 = command4.Parameters.AddWithValue("@UserResLocationType", resUserRowTypeLocation);
                            command4.Parameters.Add(sUserID, SqlDbType.Int).Value = modelUsers.UserID;
                            command4.Parameters.AddWithValue("@LoginUserID", LoginUserID);

                            SqlParameter parameter5 = command5.Parameters.AddWithValue("@UserResProductGroupType", resUserRowTypeProductGroup);
                            command5.Parameters.Add(sUserID, SqlDbType.Int).Value = modelUsers.UserID;
                            command5.Parameters.AddWithValue("@LoginUserID", LoginUserID);

                            SqlParameter parameter6 = command6.Parameters.AddWithValue("@UserResPubProductType", resUserRowTypePubProduct);
                            command6.Parameters.Add(sUserID, SqlDbType.Int).Value = modelUsers.UserID;
                            command6.Parameters.AddWithValue("@LoginUserID", LoginUserID);

                            SqlParameter parameter7 = command7.Parameters.AddWithValue("@UserResPakhshType", resUserRowTypePakhsh);
                            command7.Parameters.Add(sUserID, SqlDbType.Int).Value = modelUsers.UserID;
                            command7.Parameters.AddWithValue("@LoginUserID", LoginUserID);

                            SqlParameter parameter8 = command8.Parameters.AddWithValue("@UserResUserType", resUserRowTypeUser);
                            command8.Parameters.Add(sUserID, SqlDbType.Int).Value = modelUsers.UserID;
                            command8.Parameters.AddWithValue("@LoginUserID", LoginUserID);


                            // Structured sends each DataTable as a table-valued parameter; with
                            // CommandType.StoredProcedure no TypeName is needed, since the server
                            // takes the type from the procedure's parameter declaration.
                            parameter1.SqlDbType = SqlDbType.Structured;
                            parameter2.SqlDbType = SqlDbType.Structured;
                            parameter3.SqlDbType = SqlDbType.Structured;
                            parameter4.SqlDbType = SqlDbType.Structured;
                            parameter5.SqlDbType = SqlDbType.Structured;
                            parameter6.SqlDbType = SqlDbType.Structured;
                            parameter7.SqlDbType = SqlDbType.Structured;
                            parameter8.SqlDbType = SqlDbType.Structured;

                            // Execution order is trustees, Anbar, location, skill, product group,
                            // public product, Pakhsh, then user, so command4 runs before command3.
                            // Each procedure receives its whole table, selected and unselected
                            // nodes alike, even when the table is empty.
                            command1.ExecuteNonQuery();
                            command2.ExecuteNonQuery();
                            command4.ExecuteNonQuery();
                            command3.ExecuteNonQuery();
                            command5.ExecuteNonQuery();
                            command6.ExecuteNonQuery();
                            command7.ExecuteNonQuery();
                            command8.ExecuteNonQuery();
                        }
                        connection.Close();
                    }

                    // Runs after all eight table-valued inserts and before SaveChanges, still
                    // inside the scope; its ClearUserName argument is the stored value, since that
                    // property is not copied from modelUser above.
                    garratix.SP_Res_SetAllRes(modelUsers.UserID, modelUsers.ClearUserName, LoginUserID);

                    // The User and UserWorkDay edits are written here, after all the stored
                    // procedure calls above have already run.
                    garratix.SaveChanges();

                    // Complete marks the scope for commit; the commit itself happens when the
                    // scope is disposed in the finally block.
                    ts.Complete();

                    //cacher removal
                    if (CacheEnabled)
                    {
                        // Cache entries are removed only after Complete, so a failed update leaves
                        // them untouched. The pattern call clears the user entries, and the
                        // userRes and ACL keys are removed one by one as well, so they go whatever
                        // way RemoveByPattern matches.
                        _cacheManager.RemoveByPattern(USERS_PATTERN_KEY);
                        _cacheManager.Remove(string.Format(USERRESES_BY_USERID_KEY, modelUsers.UserID));
                        _cacheManager.Remove(string.Format(ACLOBJECTS_BY_USERID_KEY, modelUsers.UserID));
                    }
                }
                finally
                {
                    // Disposing a scope that was never completed rolls back everything done inside
                    // it, including the work on the separate SqlConnection.
                    if (ts != null)
                        ts.Dispose();
                }
            }
        }

        /// <summary>
        /// Add new user
        /// </summary>
        public string CreateUser(User user)
        {

            // Inserts the user through SP_MW_User_Ins and returns the new UserID from the output
            // parameter as a string; no resource rows are created here, that is left to
            // InsertUser.
            var newIdObject = new ObjectParameter("UserID", typeof(Int32));
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                garratix.SP_MW_User_Ins(user.FName, user.LName, user.DisplayName, user.Gender,
                                    user.PersonelCode, user.UserName, user.Pass, user.BirthDateP,
                                    user.UserTypeID, user.Email, user.Telephone, user.Address,
                                    user.DepartmentID, user.ChartCode, user.IsActive, user.IsAppUser, user.InsertUserID,
                                    user.IsActionPlan, newIdObject);
                return newIdObject.Value.ToString();
            }
        }

        /// <summary>
        /// Stamps the insert user, insert date and ChartCode onto the incoming object, calls
        /// CreateUser for the new ID, then adds a UserResUser row that refers to the user itself
        /// and recalculates the user's resources.
        /// </summary>
        public int InsertUser(User user)
        {
            user.InsertUserID = GarratixContext.Current.User.UserID;
            user.InsertDateID = IoC.Resolve<IDoctorService>().GetCurrShamsiDateID();
            user.ChartCode = user.DepartmentID.ToString() + "." + user.UserID.ToString();
            // CreateUser returns the ID as a string, which is converted with Convert.ToInt32 at
            // each use below.
            string id = CreateUser(user); //so userId is available now
            var currDateID = IoC.Resolve<IDoctorService>().GetCurrShamsiDateID();
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                // Null Sazman, markaz and department with RefUserID equal to the new UserID give
                // the user a reference to itself, the same self-link SetUserResForUser creates
                // with Sazman 3.
                garratix.SP_Tbl_UserResUserINSERT(Convert.ToInt32(id), null, null, null, Convert.ToInt32(id), currDateID, GarratixContext.Current.User.UserID, MergeOption.NoTracking).FirstOrDefault();//Insert for UserRes
                garratix.SaveChanges();
                // No transaction wraps CreateUser and these procedure calls, so if one of them
                // throws, the user row already inserted stays in the database.
                garratix.SP_Res_SetAllRes(Convert.ToInt32(id), user.ClearUserName, GarratixContext.Current.User.UserID);
                garratix.SaveChanges();
                return Convert.ToInt32(id);
            }
        }

        /// <summary>
        /// Deletes a user
        /// </summary>
        /// <param name="userId">User ID</param>
        public void DeleteUser(int userId)
        {
            // Removes the UserWorkDay row and the User row together in one SaveChanges inside a
            // new transaction scope; no other table is touched by this method.
            using (GarratixObjectContext garratix = new GarratixObjectContext(ConnectionString))
            {
                using (TransactionScope ts = new TransactionScope(TransactionScopeOption.RequiresNew))
                {
                    try
                    {
                        //userWorkDay
                        var queryWorkDay = (from u in garratix.UserWorkDays
                                            where u.UserID == userId
                                            select u);
                        // A user without a work-day row gives null here, and DeleteObject then
                        // throws before anything is saved, so this method cannot delete such a
                        // user.
                        var modelWorkDay = queryWorkDay.FirstOrDefault();
                        garratix.UserWorkDays.DeleteObject(modelWorkDay);


                        //user
                        var query = (from u in garratix.Users
                                     where u.UserID == userId
                                     select u);
                        var model = query.FirstOrDefault();
                        garratix.Users.DeleteObject(model);

                        garratix.SaveChanges();

                        // Complete comes before the cache removal; only the user pattern is
                        // cleared, so userRes and ACL entries for the deleted ID stay cached.
                        ts.Complete();
                        //cacher removal
                        if (CacheEnabled)
                            _cacheManager.RemoveByPattern(USERS_PATTERN_KEY);
                    }
                    catch (Exception ex)
                    {
                        // Disposing the scope without Complete rolls back the deletes before the
                        // exception propagates to the caller.
                        ts.Dispose();
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// Recalculate userResources for all active users
        /// </summary>
        public void CalcAllUserResource()
        {
            // Calls SP_Res_SetAllRes for every active user inside a single RequiresNew scope, so
            // either all recalculations commit or none do; the transaction stays open for the
            // whole loop, however many users there are.
            using (GarratixObjectContext garratix = new GarratixObjectContext(ConnectionString))
            {
                using (TransactionScope ts = new TransactionScope(TransactionScopeOption.RequiresNew))
                {
                    try
                    {
                        // ToList reads all active users first, so the procedure calls in the loop
                        // do not run while a data reader on the same connection is still open.
                        var users = garratix.Users.Where(u => u.IsActive == true).ToList();
                        foreach (var user in users)
                            garratix.SP_Res_SetAllRes(user.UserID, user.ClearUserName, (int)GarratixContext.Current.User.UserID);

                        garratix.SaveChanges();
                        ts.Complete();
                    }
                    catch (Exception ex)
                    {
                        ts.Dispose();
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// Gets all user SMS by userId
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public List<UserSMSView> GetAllUserSMS(int userId)
        {
            // Lists the recipients the given user sends SMS to: each UserSMS row with the user as
            // sender is joined to the receiving User, combining the receiver's name, email, phone
            // and type with the link's own IDs and audit fields.
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var accounts = (from accs in garratix.UserSMS
                                join acc in garratix.Users
                                on accs.UserID_ReceiveSMS equals acc.UserID
                                where accs.UserID_SendSms == userId
                                select new UserSMSView
                                {
                                    DisplayName = acc.DisplayName,
                                    Email = acc.Email,
                                    Telephone = acc.Telephone,
                                    UserID_ReceiveSMS = accs.UserID_ReceiveSMS,
                                    UserID_SendSms = accs.UserID_SendSms,
                                    UserSmsID = accs.UserSmsID,
                                    UserTypeID = acc.UserTypeID,
                                    EditUserID = accs.EditUserID,
                                    EditDateID = accs.EditDateID,
                                    InsertDateID = accs.InsertDateID,
                                    InsertUserID = accs.InsertUserID,
                                });


                return accounts.ToList();
            }
        }

        /// <summary>
        /// Determines whether a user name exists
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>

        public bool UserNameExists(string username)
        {
            // Same in-memory comparison as GetUserByUserName but returns at the first match; only
            // active users are searched, so the name of an inactive user reports false.
            List<User> users = IoC.Resolve<IUserService>().GetAllUsersForLogin();
            var checkLogin = new CheckLogin();
            bool result = false;
            if (users != null && users.Any())
            {
                foreach (var user in users)
                {
                    var nUsername = checkLogin.ProductChangeInfo(user.UserName.Trim());
                    if (nUsername == username.Trim())
                    {
                        result = true;
                        return result;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Counts active users other than userId, then subtracts one for each of the two fixed user
        /// names below that UserNameExists finds among active users. With 10 active users, userId
        /// an active user and both names present, the result is 10 - 1 - 2 = 7.
        /// </summary>
        public int HasEnaughAppUser(int userId)
        {
            var result = 0;
            int count = 0;
            if (UserNameExists("Admin"))
                result += 1;

            if (UserNameExists("zennoria"))
                result += 1;

            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                // userId == -1 switches the exclusion off so every active user is counted; an ID
                // that is not an active user excludes nobody.
                var accounts = (from u in garratix.Users
                                where u.IsActive == true && (u.UserID != userId || userId == -1)
                                select u);
                count = accounts.Count();

                count = count - result;

                return count;
            }
        }

        /// <summary>
        /// Returns the DeviceUser link of the device only when its user is active; SingleOrDefault
        /// returns null when there is none and throws if the device is linked to more than one
        /// active user.
        /// </summary>
        public DeviceUser GetUserForDeviceUser(int deviceId)
        {
            using (GarratixObjectContext garratix = new GarratixObjectContext(ConnectionString))
            {
                IQueryable<DeviceUser> user = from du in garratix.DeviceUsers join u in garratix.Users
                                              on du.UserID equals u.UserID
                                              where du.DeviceID == deviceId && u.IsActive == true
                                              select du;
                return user.SingleOrDefault<DeviceUser>();

            }

        }

        /// <summary>
        /// Counts the user's links to devices whose IsActive equals 1, an integer column unlike the
        /// boolean on users; the result is a count, not a 0 or 1 flag.
        /// </summary>
        public int IsDeviceUser(int userID)
        {
            int UserCount = 0;

            using (GarratixObjectContext garratix = new GarratixObjectContext(ConnectionString))
            {
                IQueryable<DeviceUser> device = from du in garratix.DeviceUsers
                                                join d in garratix.Devices on du.DeviceID equals d.DeviceID
                                                where du.UserID == userID && d.IsActive == 1
                                                select du;
                UserCount = device.Count();
                return UserCount;

            }
        }

        /// <summary>
        /// Gets all parent users for userDoubleVisit
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public List<UserDoubleVisit> GetAllParentUsers(int userId)
        {
            // Returns the user's UserDoubleVisit rows whose UserDoubleVisitID belongs to an active
            // user, ordered by that user's display name; the join only filters and sorts, and the
            // link rows themselves are returned.
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                IQueryable<UserDoubleVisit> users = (from u in garratix.UserDoubleVisits
                                                     join uDouble in garratix.Users on u.UserDoubleVisitID equals uDouble.UserID
                                                     where
                                                     u.UserID == userId &&
                                                     uDouble.IsActive == true

                                                     orderby uDouble.DisplayName
                                                     select u);
                return users.ToList();
            }
        }

        /// <summary>
        /// Gets all parent users of list for userDoubleVisit
        /// </summary>
        /// <param name="userIds"></param>
        /// <returns></returns>
        public List<User> GetListParentUsers(string userIds)
        {
            // userIds is read as items that each carry one leading character and end in a comma,
            // such as "x12,x15,": Split yields three pieces, the Length - 1 bound skips the empty
            // last one, and Substring drops the first character, giving [12, 15]. An empty string
            // uses the caller's resource array, and the loop runs zero times because "".Split(',')
            // has one element.
            int[] arruser;
            if (userIds.Length == 0)
                arruser = _resourceManager.GetResManager<UserResource>().UserWhereArr;
            else
                arruser = new int[userIds.Split(',').Length - 1];

            // Split is evaluated again on every pass; bound and pieces come from the same string,
            // so they agree.
            for (int i = 0; i < userIds.Split(',').Length - 1; i++)
            {
                var fielstr = userIds.Split(',')[i];
                arruser[i] = Convert.ToInt32(fielstr.Substring(1, fielstr.Length - 1));
            }

            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                // Distinct removes duplicates when several of the given users share the same
                // double-visit user.
                IQueryable<User> users = (from u in garratix.UserDoubleVisits
                                          join uDouble in garratix.Users on u.UserDoubleVisitID equals uDouble.UserID

                                          where
                                           arruser.Contains(u.UserID) &&
                                          uDouble.IsActive == true

                                          select uDouble).Distinct();
                return users.ToList();
            }
        }

        /// <summary>
        /// Gets all parent users of list for userDoubleVisit
        /// </summary>
        /// <param name="userIds"></param>
        /// <returns></returns>
        public List<User> GetListDoubleUsers(string name, string userIds)
        {
            // Same ID parsing and empty-string fallback as GetListParentUsers, plus a DisplayName
            // substring filter on the double-visit user.
            int[] arruser = null;
            if (userIds.Length == 0)
                arruser = _resourceManager.GetResManager<UserResource>().UserWhereArr;
            else
                arruser = new int[userIds.Split(',').Length - 1];

            for (int i = 0; i < userIds.Split(',').Length - 1; i++)
            {
                var fielstr = userIds.Split(',')[i];
                arruser[i] = Convert.ToInt32(fielstr.Substring(1, fielstr.Length - 1));
            }

            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                IQueryable<User> users = (from u in garratix.UserDoubleVisits
                                          join uDouble in garratix.Users on u.UserDoubleVisitID equals uDouble.UserID

                                          where
                                          uDouble.DisplayName.Contains(name) &&
                                          arruser.Contains(u.UserID) &&
                                          uDouble.IsActive == true

                                          select uDouble).Distinct();
                return users.ToList();
            }
        }

        /// <summary>
        /// Gets all parent users for userDoubleVisit
        /// </summary>
        /// <param name="deviceToken"></param>
        /// <returns></returns>
        public List<UserDoubleVisit> GetAllParentUsers_Tab(string deviceToken)
        {
            // Device-token variant of GetAllParentUsers: the user comes from
            // GarratixContext.GetUser(deviceToken), and the rows are returned without ordering.
            var userId = GarratixContext.Current.GetUser(deviceToken).UserID;

            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                IQueryable<UserDoubleVisit> users = (from u in garratix.UserDoubleVisits
                                                     join uDouble in garratix.Users on u.UserDoubleVisitID equals uDouble.UserID
                                                     where
                                                     u.UserID == userId &&
                                                     uDouble.IsActive == true
                                                     select u);
                return users.ToList();
            }
        }

        /// <summary>
        /// Gets all supervisors by userId
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public List<AllSupervisorByUserID> GetAllSupervisorByUserID(int userId)
        {
            // Returns the rows of SP_MW_GetAllSupervisorByUserID, read into a list while the
            // context is still open.
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var supervisors = garratix.SP_MW_GetAllSupervisorByUserID(userId);
                return supervisors.ToList();
            }
        }

        /// <summary>
        /// Gets all user SMS by user Id
        /// </summary>
        /// <param name="SenduserId"></param>
        /// <returns></returns>
        public List<UserSMS> GetAllUserSMSByUserID(int SenduserId)
        {
            // Raw UserSMS links where the user is the sender, without the receiver details that
            // GetAllUserSMS joins in.
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                IQueryable<UserSMS> userSMS = (from u in garratix.UserSMS
                                               where
                                               u.UserID_SendSms == SenduserId
                                               select u);
                return userSMS.ToList();
            }
        }



        /// <summary>
        /// Gets all supervisors by userId
        /// </summary>
        /// <param name="deviceToken"></param>
        /// <returns></returns>
        public List<AllSupervisorByUserID> GetAllSupervisorByUserID_Tab(string deviceToken)
        {
            // Device-token variant of GetAllSupervisorByUserID, resolving the user ID through
            // GarratixContext before calling the same procedure.
            var userId = GarratixContext.Current.GetUser(deviceToken).UserID;

            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var supervisors = garratix.SP_MW_GetAllSupervisorByUserID(userId);
                return supervisors.ToList();
            }
        }

        /// <summary>
        /// Determine if user is authorized or not
        /// </summary>
        /// <returns></returns>
        public bool IsWindowsAuthenticated()
        {
            // True only when the identity's AuthenticationType is exactly "NTLM"; any other scheme
            // yields false. Outside a web request HttpContext.Current is null and this line
            // throws.
            var b = HttpContext.Current.User.Identity.AuthenticationType == "NTLM";
            return b;
        }

        /// <summary>
        /// Gets all UserObjectTrustees
        /// </summary>
        /// <returns></returns>
        public List<UserObjectTrustee> GetAllUserObjectTrustees()
        {
            // Trustee rows for the logged-in user; GarratixContext.Current.User.UserID is read
            // when the query is translated, so the ID current at that moment is used.
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var UserObjectTrustees = (from uot in garratix.UserObjectTrustees
                                          where uot.UserID == GarratixContext.Current.User.UserID
                                          select uot);
                return UserObjectTrustees.ToList();
            }
        }

        /// <summary>
        /// Gets all UserObjectTrustees
        /// </summary>
        /// <returns></returns>
        public List<UserObjectTrustee> GetAllUserObjectTrustees_Tab(int userId)
        {
            // Same as GetAllUserObjectTrustees for an explicit user ID instead of the logged-in
            // user.
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var UserObjectTrustees = (from uot in garratix.UserObjectTrustees
                                          where uot.UserID == userId
                                          select uot);
                return UserObjectTrustees.ToList();
            }
        }


        /// <summary>
        ///  Gets all ACLObjects By userId
        /// </summary>
        /// <returns></returns>
        public List<ACLObject> GetAllACLObjectsByUserId(int userId)
        {
            //method calls distinctively get to here many times and redundantly,
            // so it should use cashing system

            var key = string.Format(ACLOBJECTS_BY_USERID_KEY, userId); //userId  
            // Cached per user; UpdateUser removes this key when it rewrites trustees. The inner
            // join returns one ACLObject per trustee row, so an object granted by two trustee rows
            // appears twice in the list.
            var fromCache = _cacheManager.Get(key);
            if (CacheEnabled && fromCache != null)
            {
                return (List<ACLObject>)fromCache;
            }
            else
            {
                List<ACLObject> ACLObjects;
                using (var garratix = new GarratixObjectContext(ConnectionString))
                {
                    var query = (from o in garratix.ACLObjects
                                 join uot in garratix.UserObjectTrustees on o.ObjectID equals uot.ObjectID
                                 where uot.UserID == userId
                                 select o);
                    ACLObjects = query.ToList();
                    if (CacheEnabled)
                        _cacheManager.Add(key, ACLObjects);

                    return ACLObjects;
                }
            }
        }

        /// <summary>
        /// Every ACLObject with no user filter and no caching.
        /// </summary>
        public List<ACLObject> GetAllObjects()
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var ACLObject = (from o in garratix.ACLObjects
                                 select o);
                return ACLObject.ToList();
            }
        }

        /// <summary>
        /// For users other than the one matched by the ID test, the answer comes from the logged-in
        /// user's ACLRights: true when any entry's MethodName equals methodName.
        /// </summary>
        public bool HasPermission(string methodName)
        {
            bool hasPermission = GarratixContext.Current.User.UserID == 7;
            if (!hasPermission)
            {
                hasPermission = GarratixContext.Current.User.ACLRights.Any(a => a.MethodName == methodName);
            }
            return hasPermission;
        }

        /// <summary>
        /// Gets all ObjectWebMappers
        /// </summary>
        /// <returns></returns>
        public List<ObjectWebMapper> GetAllObjectWebMappers()
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var objectWebMapper = (from o in garratix.ObjectWebMappers
                                       select o);
                return objectWebMapper.ToList();
            }
        }

        /// <summary>
        /// Gets all DeviceUser by userId
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public List<DeviceUser> GetAllDeviceUserByUserId(int userId)
        {
            // All device links of the user, including links to inactive devices, unlike
            // GetAllDeviceByUserId.
            using (GarratixObjectContext garratix = new GarratixObjectContext(ConnectionString))
            {
                IQueryable<DeviceUser> deviceUsers = garratix.DeviceUsers.Where(du => du.UserID == userId);
                return deviceUsers.ToList();
            }
        }

        /// <summary>
        /// Gets all Device by UserId
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public List<Device> GetAllDeviceByUserId(int userId)
        {
            // Only devices whose IsActive equals 1 are returned; a device linked to the user by
            // two DeviceUsers rows appears twice.
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var device = (from d in garratix.Devices
                              join du in garratix.DeviceUsers on d.DeviceID equals du.DeviceID
                              where du.UserID == userId && d.IsActive == 1
                              select d);
                return device.ToList();
            }
        }

        /// <summary>
        /// The join to DeviceUsers means a device that no user is linked to returns null even
        /// though the device row exists.
        /// </summary>
        public Device GetDeviceByDeviceId(int deviceId)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var device = (from d in garratix.Devices
                              join du in garratix.DeviceUsers on d.DeviceID equals du.DeviceID
                              where du.DeviceID == deviceId
                              select d);
                return device.FirstOrDefault();
            }
        }

        /// <summary>
        /// Gets all DashboardDoctorGradePie by UserId
        /// </summary>
        /// <param name="userIds"></param>
        /// <returns></returns>
        public List<DashboardPie> GetDashboardDoctorGradePie(string userIds, int hasRes)
        {
            // From here on, each dashboard method passes the userIds string and hasRes flag
            // straight to its SP_MW_Dash_* procedure and reads the rows into a list before the
            // context closes; this class neither parses userIds nor checks hasRes.
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var dashboardPies = garratix.SP_MW_Dash_DoctorGrade_Pie(userIds, hasRes).ToList();
                return dashboardPies;
            }
        }

        /// <summary>
        /// Gets all DashboardDoctorDepartmentGradePie by UserId
        /// </summary>
        /// <param name="userIds"></param>
        /// <returns></returns>
        public List<DashboardPie> GetDashboardDoctorDepartmentGradePie(string userIds, int hasRes)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var dashboardPies = garratix.SP_MW_Dash_DoctorDepartmentGrade_Pie(userIds, hasRes).ToList();
                return dashboardPies;
            }
        }

        /// <summary>
        /// Gets all DashboardDoctorSkillPie by UserId
        /// </summary>
        /// <param name="userIds"></param>
        /// <returns></returns>
        public List<DashboardPie> GetDashboardDoctorSkillPie(string userIds, int hasRes)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var dashboardPies = garratix.SP_MW_Dash_DoctorSkill_Pie(userIds, hasRes).ToList();
                return dashboardPies;
            }
        }

        /// <summary>
        /// Gets all DashboardDoctorLocationPie by UserId
        /// </summary>
        /// <param name="userIds"></param>
        /// <returns></returns>
        public List<DashboardPie> GetDashboardDoctorLocationPie(string userIds, int hasRes)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var dashboardPies = garratix.SP_MW_Dash_DoctorLocation_Pie(userIds, hasRes).ToList();
                return dashboardPies;
            }
        }

        /// <summary>
        /// Gets all DashboardDoctorFrequencySkillPie by UserId
        /// </summary>
        /// <param name="userIds"></param>
        /// <returns></returns>
        public List<DashboardFrequencyPie> GetDashboardDoctorFrequencySkillPie(string userIds, int hasRes)
        {
            // Frequency pies return DashboardFrequencyPie rows rather than DashboardPie, with the
            // same userIds and hasRes arguments.
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var dashboardPies = garratix.SP_MW_Dash_DoctorFrequencySkill_Pie(userIds, hasRes).ToList();
                return dashboardPies;
            }
        }

        /// <summary>
        /// Gets all DashboardDarokhaneGradePie by UserId
        /// </summary>
        /// <param name="userIds"></param>
        /// <returns></returns>
        public List<DashboardPie> GetDashboardDarokhaneGradePie(string userIds, int hasRes)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var dashboardPies = garratix.SP_MW_Dash_DarokhaneGrade_Pie(userIds, hasRes).ToList();
                return dashboardPies;
            }
        }

        /// <summary>
        /// Gets all DashboardDarokhaneDepartmentGradePie by UserId
        /// </summary>
        /// <param name="userIds"></param>
        /// <returns></returns>
        public List<DashboardPie> GetDashboardDarokhaneDepartmentGradePie(string userIds, int hasRes)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var dashboardPies = garratix.SP_MW_Dash_DarokhaneDepartmentGrade_Pie(userIds, hasRes).ToList();
                return dashboardPies;
            }
        }

        /// <summary>
        /// Gets all DashboardDarokhaneLocationPie by UserId
        /// </summary>
        /// <param name="userIds"></param>
        /// <returns></returns>
        public List<DashboardPie> GetDashboardDarokhaneLocationPie(string userIds, int hasRes)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var dashboardPies = garratix.SP_MW_Dash_DarokhaneLocation_Pie(userIds, hasRes).ToList();
                return dashboardPies;
            }
        }

        /// <summary>
        /// Gets all DashboardDarokhaneFrequencyDepartmentGradePie by UserId
        /// </summary>
        /// <param name="userIds"></param>
        /// <returns></returns>
        public List<DashboardFrequencyPie> GetDashboardDarokhaneFrequencyDepartmentGradePie(string userIds, int hasRes)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var dashboardPies = garratix.SP_MW_Dash_DarokhaneFrequencyDepartmentGrade_Pie(userIds, hasRes).ToList();
                return dashboardPies;
            }
        }

        /// <summary>
        /// Gets all DashboardDoctorFrequencyGeneralPie by UserId
        /// </summary>
        /// <param name="userIds"></param>
        /// <returns></returns>
        public List<DashboardFrequencyPie> GetDashboardDoctorFrequencyGeneralPie(string userIds, int hasRes)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var dashboardPies = garratix.SP_MW_Dash_DoctorFrequencyGeneral_Pie(userIds, hasRes).ToList();
                return dashboardPies;
            }
        }

        /// <summary>
        /// Gets all DashboardDoctorFrequencyGradePie by UserId
        /// </summary>
        /// <param name="userIds"></param>
        /// <returns></returns>
        public List<DashboardFrequencyPie> GetDashboardDoctorFrequencyGradePie(string userIds, int hasRes)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var dashboardPies = garratix.SP_MW_Dash_DoctorFrequencyGrade_Pie(userIds, hasRes).ToList();
                return dashboardPies;
            }
        }

        /// <summary>
        /// Gets all DashboardDoctorFrequencyDepartmentGradePie by UserId
        /// </summary>
        /// <param name="userIds"></param>
        /// <returns></returns>
        public List<DashboardFrequencyPie> GetDashboardDoctorFrequencyDepartmentGradePie(string userIds, int hasRes)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var dashboardPies = garratix.SP_MW_Dash_DoctorFrequencyDepartmentGrade_Pie(userIds, hasRes).ToList();
                return dashboardPies;
            }
        }

        /// <summary>
        /// Gets all DashboardDoctorFrequencyLocationPie by UserId
        /// </summary>
        /// <param name="userIds"></param>
        /// <returns></returns>
        public List<DashboardFrequencyPie> GetDashboardDoctorFrequencyLocationPie(string userIds, int hasRes)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var dashboardPies = garratix.SP_MW_Dash_DoctorFrequencyLocation_Pie(userIds, hasRes).ToList();
                return dashboardPies;
            }
        }

        /// <summary>
        /// Gets all DashboardDarokhaneFrequencyGeneralPie by UserId
        /// </summary>
        /// <param name="userIds"></param>
        /// <returns></returns>
        public List<DashboardFrequencyPie> GetDashboardDarokhaneFrequencyGeneralPie(string userIds, int hasRes)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var dashboardPies = garratix.SP_MW_Dash_DarokhaneFrequencyGeneral_Pie(userIds, hasRes).ToList();
                return dashboardPies;
            }
        }

        /// <summary>
        /// Gets all DashboardDarokhaneFrequencyGradePie by UserId
        /// </summary>
        /// <param name="userIds"></param>
        /// <returns></returns>
        public List<DashboardFrequencyPie> GetDashboardDarokhaneFrequencyGradePie(string userIds, int hasRes)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var dashboardPies = garratix.SP_MW_Dash_DarokhaneFrequencyGrade_Pie(userIds, hasRes).ToList();
                return dashboardPies;
            }
        }

        /// <summary>
        /// Gets all DashboardDarokhaneFrequencyLocationPie by UserId
        /// </summary>
        /// <param name="userIds"></param>
        /// <returns></returns>
        public List<DashboardFrequencyPie> GetDashboardDarokhaneFrequencyLocationPie(string userIds, int hasRes)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var dashboardPies = garratix.SP_MW_Dash_DarokhaneFrequencyLocation_Pie(userIds, hasRes).ToList();
                return dashboardPies;
            }
        }

        /// <summary>
        /// Gets all DashboardDoctorActionPlanVisitYear by year Id
        /// </summary>
        /// <param name="userIds"></param>
        /// <returns></returns>
        public List<DashboardActionPlanVisit> GetDashboardDoctorActionPlanVisitYear(string userIds, int hasRes, int yearId)
        {
            // Action plan visit series take a yearId as well; the month and week variants below
            // add a month ID, passed after the year in the same order.
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var dashboardActionPlanDashboards = garratix.SP_MW_Dash_DoctorActionPlanVisit_Year(userIds, hasRes, yearId).ToList();
                return dashboardActionPlanDashboards;
            }
        }

        /// <summary>
        /// Gets all DashboardDarokhaneActionPlanVisitYear by UserId
        /// </summary>
        /// <param name="userIds"></param>
        /// <returns></returns>
        public List<DashboardActionPlanVisit> GetDashboardDarokhaneActionPlanVisitYear(string userIds, int hasRes, int yearId)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var dashboardPies = garratix.SP_MW_Dash_DarokhaneActionPlanVisit_Year(userIds, hasRes, yearId).ToList();
                return dashboardPies;
            }
        }
        /// <summary>
        /// Gets all DashboardDoctorActionPlanVisitMonth by month Id
        /// </summary>
        /// <param name="userIds"></param>
        /// <returns></returns>
        public List<DashboardActionPlanVisit> GetDashboardDoctorActionPlanVisitMonth(string userIds, int hasRes, int yearId, int monhtId)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var dashboardActionPlanDashboards = garratix.SP_MW_Dash_DoctorActionPlanVisit_Month(userIds, hasRes, yearId, monhtId).ToList();
                return dashboardActionPlanDashboards;
            }
        }

        /// <summary>
        /// Gets all DashboardDarokhaneActionPlanVisitMonth by UserId
        /// </summary>
        /// <param name="userIds"></param>
        /// <returns></returns>
        public List<DashboardActionPlanVisit> GetDashboardDarokhaneActionPlanVisitMonth(string userIds, int hasRes, int yearId, int monhtId)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var dashboardPies = garratix.SP_MW_Dash_DarokhaneActionPlanVisit_Month(userIds, hasRes, yearId, monhtId).ToList();
                return dashboardPies;
            }
        }

        /// <summary>
        /// Gets all DashboardDoctorActionPlanVisitWeek by month Id
        /// </summary>
        /// <param name="userIds"></param>
        /// <returns></returns>
        public List<DashboardActionPlanVisitWeek> GetDashboardDoctorActionPlanVisitWeek(string userIds, int hasRes, int yearId, int monhtId)
        {
            // Week variants return DashboardActionPlanVisitWeek, a different row type from the
            // year and month calls.
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var dashboardActionPlanDashboards = garratix.SP_MW_Dash_DoctorActionPlanVisit_Week(userIds, hasRes, yearId, monhtId).ToList();
                return dashboardActionPlanDashboards;
            }
        }

        /// <summary>
        /// Gets all DashboardDarokhaneActionPlanVisitWeek by UserId
        /// </summary>
        /// <param name="userIds"></param>
        /// <returns></returns>
        public List<DashboardActionPlanVisitWeek> GetDashboardDarokhaneActionPlanVisitWeek(string userIds, int hasRes, int yearId, int monhtId)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var dashboardPies = garratix.SP_MW_Dash_DarokhaneActionPlanVisit_Week(userIds, hasRes, yearId, monhtId).ToList();
                return dashboardPies;
            }
        }

        /// <summary>
        /// Gets all DashboardDoctorVisitComparativeYear by year Id
        /// </summary>
        /// <param name="userIds"></param>
        /// <returns></returns>
        public List<DashboardVisitComparativeYear> GetDashboardDoctorVisitComparativeYear(string userIds, int hasRes, int yearId)
        {
            // Comparative visit series follow the same pattern, with year, month and week variants
            // each returning their own row type.
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var dashboardActionPlanDashboards = garratix.SP_MW_Dash_DoctorVisit_Comparative_Year(userIds, hasRes, yearId).ToList();
                return dashboardActionPlanDashboards;
            }
        }

        /// <summary>
        /// Gets all SP_MW_Dash_DoctorVisit_Comparative_Month
        /// </summary>
        /// <param name="userIds"></param>
        /// <returns></returns>
        public List<DashboardVisitComparativeMonth> GetDashboardDoctorVisitComparativeMonth(string userIds, int hasRes, int yearId, int monhtId)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var dashboardActionPlanDashboards = garratix.SP_MW_Dash_DoctorVisit_Comparative_Month(userIds, hasRes, yearId, monhtId).ToList();
                return dashboardActionPlanDashboards;
            }
        }

        /// <summary>
        /// Gets all DashboardDoctorVisitComparativeWeek
        /// </summary>
        /// <param name="userIds"></param>
        /// <returns></returns>
        public List<DashboardVisitComparativeWeek> GetDashboardDoctorVisitComparativeWeek(string userIds, int hasRes, int yearId, int monhtId)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var dashboardActionPlanDashboards = garratix.SP_MW_Dash_DoctorVisit_Comparative_Week(userIds, hasRes, yearId, monhtId).ToList();
                return dashboardActionPlanDashboards;
            }
        }

        /// <summary>
        /// Gets all DashboardDarokhaneVisitComparativeYear by UserId
        /// </summary>
        /// <param name="userIds"></param>
        /// <returns></returns>
        public List<DashboardVisitComparativeYear> GetDashboardDarokhaneVisitComparativeYear(string userIds, int hasRes, int yearId)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var dashboardPies = garratix.SP_MW_Dash_DarokhaneVisit_Comparative_Year(userIds, hasRes, yearId).ToList();
                return dashboardPies;
            }
        }
        /// <summary>
        /// Gets all SP_MW_Dash_DarokhaneVisit_Comparative_Month by UserId
        /// </summary>
        /// <param name="userIds"></param>
        /// <returns></returns>
        public List<DashboardVisitComparativeMonth> GetDashboardDarokhaneVisitComparativeMonth(string userIds, int hasRes, int yearId, int monhtId)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var dashboardPies = garratix.SP_MW_Dash_DarokhaneVisit_Comparative_Month(userIds, hasRes, yearId, monhtId).ToList();
                return dashboardPies;
            }
        }

        /// <summary>
        /// Gets all DashboardDarokhaneVisitComparativeWeek by UserId
        /// </summary>
        /// <param name="userIds"></param>
        /// <returns></returns>
        public List<DashboardVisitComparativeWeek> GetDashboardDarokhaneVisitComparativeWeek(string userIds, int hasRes, int yearId, int monhtId)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var dashboardPies = garratix.SP_MW_Dash_DarokhaneVisit_Comparative_Week(userIds, hasRes, yearId, monhtId).ToList();
                return dashboardPies;
            }
        }

        /// <summary>
        /// Runs SP_MW_CalcDoctorDarokhaneVisitFrequency with no arguments, no transaction scope and
        /// no result.
        /// </summary>
        public void CalcDoctorDarokhaneVisitFrequency()
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                garratix.SP_MW_CalcDoctorDarokhaneVisitFrequency();
            }
        }

        /// <summary>
        /// Inserts UserWorkDay object
        /// </summary>
        /// <returns></returns>
        public int InsertUserWorkDay(UserWorkDay userWorkDay)
        {
            // AddObject plus SaveChanges inserts the row; SaveChanges copies the
            // database-generated key back into userWorkDay.UserWorkDayID, which is then returned.
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                garratix.UserWorkDays.AddObject(userWorkDay);
                garratix.SaveChanges();
                return userWorkDay.UserWorkDayID;
            }
        }

        /// <summary>
        /// Updates UserWorkDay object
        /// </summary>
        /// <returns></returns>
        public void UpdateUserWorkDay(UserWorkDay userWorkDay)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {

                // Attach makes the detached object tracked as Unchanged; ChangeObjectState to
                // Modified then makes SaveChanges write every property, so the object must be
                // fully populated or its missing values overwrite stored ones. Attach throws if
                // the object is still attached to another context.
                garratix.UserWorkDays.Attach(userWorkDay);
                garratix.ObjectStateManager.ChangeObjectState(userWorkDay, EntityState.Modified);
                garratix.SaveChanges();

            }
        }

        /// <summary>
        /// Gets UserWorkDay according to UserID
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public UserWorkDay GetUserWorkDayByUserId(int userId)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                // Returns the first work-day row of the user, or null when there is none.
                var uwds = garratix.UserWorkDays.Where(u => u.UserID == userId);
                return uwds.FirstOrDefault();
            }
        }

        /// <summary>
        /// Gets UserPrimaryLocation list
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public List<int> GetUserPrimaryLocationIds(int userId)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                // ExecuteStoreQuery sends {0} as a parameter; IDs come back in ascending
                // LocationID order.
                return garratix.ExecuteStoreQuery<int>(@"SELECT LocationID FROM dbo.Tbl_UserPrimaryLocation WHERE UserID = {0} ORDER BY LocationID", userId).ToList();
            }
        }

        /// <summary>
        /// Saves primary locations for each user
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="locationIds"></param>
        public void SetUserPrimaryLocations(int userId, string locationIds)
        {
            // Replaces the user's primary locations: all existing rows are deleted first, then one
            // row is inserted per distinct valid ID, so null, empty or whitespace input clears the
            // list. Each statement runs on its own with no transaction, so a failure mid-way keeps
            // the delete and any earlier inserts.
            int currentPersonnelId = GarratixContext.Current.User.UserID;
            int currentDateId = IoC.Resolve<IDoctorService>().GetCurrShamsiDateID();
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                garratix.ExecuteStoreCommand(@"DELETE FROM dbo.Tbl_UserPrimaryLocation WHERE UserID = {0}", userId);

                if (string.IsNullOrWhiteSpace(locationIds)) return;

                // Input " 3, 5,x,3" splits into " 3", " 5", "x" and "3", which are trimmed; "x" is
                // dropped because TryParse fails, and Distinct leaves 3 and 5.
                var tt = locationIds.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => s.Trim())
                .Where(s =>
                {
                    int on;
                    return int.TryParse(s, out on);
                })
                .Select(int.Parse).Distinct();

                foreach (var item in tt)
                {
                    garratix.ExecuteStoreCommand(@"INSERT INTO dbo.Tbl_UserPrimaryLocation (UserID, LocationID, InsertDateID, InsertUserID) VALUES ({0}, {1}, {2}, {3})",
                        userId, item, currentDateId, currentPersonnelId);

                }

            }
        }

        /// <summary>
        /// Gets all userTypes
        /// </summary>
        /// <returns></returns>
        /// 
        public List<UserType> GetAllUserTypes()
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var query = (from u in garratix.UserTypes
                             select u);
                return query.ToList();
            }
        }
        public UserType GetUserTypeById(int userTypeId)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                // Returns the user type with that ID, or null for an unknown one.
                var query = (from u in garratix.UserTypes
                             where u.UserTypeID == userTypeId
                             select u);
                return query.FirstOrDefault();
            }
        }

        /// <summary>
        /// Gets all ResourceTree By UserId
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public List<UserResourceTree> GetAllUserResourceTrees(int userId)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                // The procedure receives the logged-in user's ID alongside userId; the list it
                // returns is the UserResourceTree type that UpdateUser accepts back.
                List<UserResourceTree> userRTs = garratix.SP_MW_RES_GetUserResourceTree(userId, GarratixContext.Current.User.UserID).ToList();
                return userRTs.ToList();
            }
        }

        /// <summary>
        /// Gets all ObjectTree By UserId
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public List<UserObjectTree> GetAllUserObjectTrees(int userId)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                // Object tree counterpart, also given the logged-in user's ID; its UserObjectTree
                // rows are the type UpdateUser takes for object and report trustees.
                List<UserObjectTree> userRTs = garratix.SP_MW_Res_GetUserObjectTree(userId, GarratixContext.Current.User.UserID).ToList();
                return userRTs.ToList();
            }
        }

        /// <summary>
        /// Checks whether the refresh token is not blacklisted
        /// </summary>
        /// <param name="refreshToken"></param>
        /// <returns></returns>
        public bool IsRefreshTokenValid(string refreshToken)
        {
            // A refresh token is rejected only while a blacklist row for it has ExpiresAT later
            // than the current UTC time; once that moment passes the row no longer counts and the
            // token passes this check again. The token's own expiry is not checked here.
            var conn = ConfigurationManager.ConnectionStrings["TELLEVELConnectionString"].ToString();

            using (var db = new SqlConnection(conn))
            {
                db.Open();
                var query = @"
                            SELECT TOP 1 * 
                            FROM Tbl_BlacklistTokens 
                            WHERE Token = @Token AND ExpiresAT > @CurrentUtcDate";

                // Dapper sends Token and CurrentUtcDate as parameters; the row is mapped to
                // BlacklistToken, but only whether one exists is used.
                var result = db.QueryFirstOrDefault<BlacklistToken>(query, new
                {
                    Token = refreshToken,
                    CurrentUtcDate = DateTime.UtcNow
                });

                if (result != null)
                {
                    // If there's a result, the token is not valid
                    return false; // Refresh token is not valid because it's blacklisted
                }

                // If result is null, the refresh token is valid and not blacklisted
                return true; // Refresh token is valid
            }
        }

        /// <summary>
        /// Insert user token to BlacklistToken
        /// </summary>
        /// <param name="refreshToken"></param>
        /// <returns></returns>
        public void AddBlacklistToken(string refreshToken, int userID, DateTime expiresAt)
        {
            // expiresAt is stored as given and later compared with DateTime.UtcNow in
            // IsRefreshTokenValid, so it needs to be a UTC time; a local time would shift the
            // blacklist window by the UTC offset. CreatedAt is always written in UTC.
            var conn = ConfigurationManager.ConnectionStrings["TELLEVELConnectionString"].ToString();

            using (var db = new SqlConnection(conn))
            {
                db.Open();
                var query = @"
                                INSERT INTO Tbl_BlacklistTokens (UserID, Token, ExpiresAT, CreatedAt)
                                VALUES (@UserID, @Token, @ExpiresAT, @CreatedAt);";

                db.Execute(query, new
                {
                    UserID = userID,
                    Token = refreshToken,
                    ExpiresAT = expiresAt,
                    CreatedAt = DateTime.UtcNow
                });
            }
        }

        /// <summary>
        /// Updates TwoFactorValidation code for every user and returns it
        /// </summary>
        /// <param name="userId"></param>
        public string GenerateNewTwoFactorValidationByUserId(int userId)
        {
            var conn = ConfigurationManager.ConnectionStrings["TELLEVELConnectionString"].ToString();

            using (var db = new SqlConnection(conn))
            {
                db.Open();

                // GenerateRandomDigitCode(5) supplies the new code; it replaces whatever code the
                // user had, so an earlier code no longer matches GetValidationTokenByUserId.
                var newTowFactorCode = CommonHelper.GenerateRandomDigitCode(5);

                var query = @"
                        UPDATE Tbl_User
                        SET TwoFactorValidation = @NewTwoFactorCode
                        WHERE UserID = @UserId";
                // The code is returned even when no row has that UserID, since the number of rows
                // Execute updated is not checked.
                db.Execute(query, new { NewTwoFactorCode = newTowFactorCode, UserId = userId });

                return newTowFactorCode;
            }
        }

        /// <summary>
        /// Gets user TwoFactorValidation by user's id
        /// </summary>
        /// <param name="userId"></param>
        public string GetValidationTokenByUserId(int userId)
        {
            var conn = ConfigurationManager.ConnectionStrings["TELLEVELConnectionString"].ToString();

            using (var db = new SqlConnection(conn))
            {
                db.Open();

                var query = @"
                SELECT TwoFactorValidation FROM Tbl_User
                WHERE UserID = @UserId";

                // Returns the stored code, or null when the user does not exist or the column is
                // NULL; QuerySingleOrDefault throws if more than one row matches.
                var twoFactorValidationToken = db.QuerySingleOrDefault<string>(query, new { UserId = userId });

                return twoFactorValidationToken;
            }
        }

        /// <summary>
        /// Status 2 changes nothing. Status 0 sets ActiveFraudDetection to true on every
        /// UserPermission row, and any other status sets it to false on every row.
        /// </summary>
        public void FraudDetectionSetting(int fraudSettingStatus, int userID)
        {
            using (var db  = new GarratixObjectContext(ConnectionString))
            {
                if(fraudSettingStatus == 2) 
                {
                    //It means user choose the "No choice" option. This situation is when select all users or users with type and its not related to a special userId
                } 
                else 
                {
                    var newFraudDetectionConfigurationActivBoolean = fraudSettingStatus == 0 ? true : false;

                    // Iterating db.UserPermissions loads the whole table into the context, and
                    // SaveChanges then sends a separate UPDATE for each changed entity.
                    foreach (var userPermission in db.UserPermissions)
                    {
                        userPermission.ActiveFraudDetection = newFraudDetectionConfigurationActivBoolean;
                    }
                    db.SaveChanges();
                }
            }
        }



        #endregion Methods
    }
}
