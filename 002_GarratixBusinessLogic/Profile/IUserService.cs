/*
 * Declares user account, device, permission and dashboard operations. The members identify a user
 * in three ways: by int user ID, by user name, or by a token or device token string. Several
 * methods come in pairs that differ only in which of these they take. ID lists are passed as
 * single strings, such as userIds or departmentIds. The dashboard methods share a userIds string
 * and an int hasRes, and the period versions add year and month IDs. Refresh token checks,
 * blacklisting, two-factor validation strings and password changes are declared here too.
 */
using System;
using System.Collections.Generic;
using Garratix.BusinessLogic.Doctors;
using Garratix.Common;

namespace Garratix.BusinessLogic.Profile
{
    public interface IUserService
    {
        /// <summary>
        /// Overload of the parameterless GetAllUsers further down that takes a token.
        /// </summary>
        List<User> GetAllUsers(string token);
        /// <summary>
        /// GetAllUserDocElmiVisits and GetAllUserDocPubVisits take a token, while the Daro versions
        /// below take none.
        /// </summary>
        List<User> GetAllUserDocElmiVisits(string token);
        List<User> GetAllUserDocPubVisits(string token);
        List<User> GetAllUserDaroElmiVisits();
        List<User> GetAllUserDaroPubVisits();
        List<User> GetAllUsersForLogin();
        List<User> GetAllUsersForDepartment();
        List<User> GetAllUsersSMSForDepartment();
        /// <summary>
        /// Returns a string, while InsertUser below returns an int for the same User type.
        /// </summary>
        string CreateUser(User user);
        int GetLastUserID();
        List<AllSupervisorByUserID> GetAllSupervisorByUserID(int userId);
        /// <summary>
        /// Same result type as the method above, but keyed by a device token string instead of a
        /// user ID.
        /// </summary>
        List<AllSupervisorByUserID> GetAllSupervisorByUserID_Tab(string deviceToken);
        List<Department> GetAllDepartmentsByName(string name);
        /// <summary>
        /// The parameter is named userId, but the result is a Department.
        /// </summary>
        Department GetDepartmentByID(int userId);
        List<User> GetAllUsersForFavoriteDoctor(int userId);
        List<User> GetAllUsersForFavoriteDarokhane(int userId);
        /// <summary>
        /// گرفتن تمام کاربرانی که بیمارستان مورد نظر را به عنوان مورد علاقه خود انتخاب کرده اند
        /// </summary>
        List<User> GetAllUsersForFavoriteHospital(int userId);
        List<UserSMSView> GetAllUserSMS(int userId);
        List<UserDoubleVisit> GetAllParentUsers(int userId);
        /// <summary>
        /// Takes several user IDs in one string, and GetListDoubleUsers adds a name filter to such
        /// a list.
        /// </summary>
        List<User> GetListParentUsers(string userIds);
        List<User> GetListDoubleUsers(string name, string userIds);
        User GetUserByUserName(string userName);
        User GetUserById(int userId);
        /// <summary>
        /// GetUserById, GetUserByIdAll and GetUserByIdIncludingInactives each take only an int user
        /// ID and return a User.
        /// </summary>
        User GetUserByIdAll(int userId);
        
        /// <summary>
        /// Returns a list for a device token, while GetUserPermissionByUserId returns a single
        /// UserPermission for an int ID.
        /// </summary>
        List<UserPermission> GetUserPermissionById(string deviceToken);
        UserPermission GetUserPermissionByUserId(int userID);
        /// <summary>
        /// Takes only the new password and the user ID, with no current password argument.
        /// </summary>
        void UpdateUserPassword(string newPassword, int userid);
        List<User> GetAllUsersByName(string name);
        List<User> GetAllUsersByName_SMS(string name);
        List<User> GetAllUsers();
        List<User> GetAllUsersByIds(string userIds);
        List<AutoComplete> GetAllUsersByName_rpt(string name);
        /// <summary>
        /// The filter flags are plain ints here, while the range setters below take the same
        /// filters as nullable ints and have no startIndex or pageSize.
        /// </summary>
        PagedList<UserSearch> UserSearch(string displayName, string departmentIds, int userTypeId, int isAppUser, int isActive, int isActionPlan, int startIndex, int pageSize, int hasActionPlanRange, string ActionPlanRangeIDs);
        /// <summary>
        /// GetUserIDByUserName and GetUserIDByToken map a name or a token to an int ID, and
        /// GetTokenByUserID maps an ID back to a string.
        /// </summary>
        int GetUserIDByUserName(string userName);
        int GetUserIDByToken(string token);

        string GetTokenByUserID(int userid);

        /// <summary>
        /// Saves a user together with its work day, resource trees, object trees and report trees
        /// in one call, and takes the double visit and SMS user links as strings.
        /// </summary>
        void UpdateUser(User modelUSer, UserWorkDay modelUserWorkDay, List<UserResourceTree> userResourceTrees,
            List<UserObjectTree> userObjectTrees, List<UserObjectTree> userReportTrees, string userDoubleVisit, string userSMSUser); 

        int InsertUser(User user);
        void DeleteUser(int userId);
        void CalcAllUserResource();
        /// <summary>
        /// These device checks return ints, not bools.
        /// </summary>
        int HasEnaughAppUser(int userId);
        int HasEnaughDevice(int userId, int deviceId);
        int updateFlag(int userId, int deviceId);
        DeviceUser GetUserForDeviceUser(int deviceId);
        int IsDeviceUser(int userId);

        List<UserDoubleVisit> GetAllParentUsers_Tab(string deviceToken);
        /// <summary>
        /// Takes the UserSearch filters plus the value to set, while SetVisitRangeSelected below
        /// takes user IDs in a string instead.
        /// </summary>
        void SetVisitRangeAll(string displayName, string departmentIds, int? userTypeId, int? isAppUser, int? isActive, int? isActionPlan, int? hasActionPlanRange, string ActionPlanRangeIDs
           , int? SetVisitRange);
        void SetActionPlanRangeAll(string displayName, string departmentIds, int? userTypeId, int? isAppUser, int? isActive, int? isActionPlan, int? hasActionPlanRange, string ActionPlanRangeIDs
            , int? SetActionPlanRange);
        /// <summary>
        /// UserIDs carries several IDs in one string, and the value to set is a nullable int.
        /// </summary>
        void SetVisitRangeSelected( string UserIDs, int? SetVisitRange);
        void SetActionPlanRangeSelected( string UserIDs, int? SetActionPlanRange);
        /// <summary>
        /// Keyed by a device serial number rather than by a user or device ID.
        /// </summary>
        void SetFireBaseTockenNotification(string SerialNumber, string FireBaseTockenNotification);
        /// <summary>
        /// Takes no arguments, and, like HasPermission and GetCurrentUserpermission, names no user.
        /// </summary>
        bool IsWindowsAuthenticated();
        List<UserSMSUser> GetUserSMSbyUserID(int userId);
        List<UserObjectTrustee> GetAllUserObjectTrustees();
        List<UserObjectTrustee> GetAllUserObjectTrustees_Tab(int userId);
        List<ACLObject> GetAllACLObjectsByUserId(int userId);
        UserRes GetAllUserResByUserId(int userId);
        List<User> GetAllUsersDevice();
        void SetUserResForUser(User user);
        int GetPakhshMarkazBySazmanID(int sazmanID);
        bool HasPermission(string methodName);
        List<ObjectWebMapper> GetAllObjectWebMapperByWebContainer(int userId, string container);
        /// <summary>
        /// The second overload adds a token to the user ID and web service URL.
        /// </summary>
        bool UserHasWebServiceUrlPermission(int userId, string webServiceUrl);
        bool UserHasWebServiceUrlPermission(int userId, string webServiceUrl, string token);
        List<ObjectWebMapper> GetAllObjectWebMappers();
        List<DeviceUser> GetAllDeviceUserByUserId(int userId);
        /// <summary>
        /// Named GetUserID, but it returns a whole User for a device ID.
        /// </summary>
        User GetUserIDByDeviceID(int deviceID);
        List<Device> GetAllDeviceByUserId(int userId);
        Device GetDeviceByDeviceId(int deviceId);
        /// <summary>
        /// Each dashboard query takes user IDs in one string and an int hasRes, and the pie methods
        /// return DashboardPie or DashboardFrequencyPie lists.
        /// </summary>
        List<DashboardPie> GetDashboardDoctorGradePie(string userIds, int hasRes);
        List<DashboardPie> GetDashboardDoctorDepartmentGradePie(string userIds, int hasRes);
        List<DashboardPie> GetDashboardDoctorSkillPie(string userIds, int hasRes);
        List<DashboardPie> GetDashboardDoctorLocationPie(string userIds, int hasRes);
        List<DashboardPie> GetDashboardDarokhaneGradePie(string userIds, int hasRes);
        List<DashboardPie> GetDashboardDarokhaneDepartmentGradePie(string userIds, int hasRes);
        List<DashboardPie> GetDashboardDarokhaneLocationPie(string userIds, int hasRes);
        List<DashboardFrequencyPie> GetDashboardDoctorFrequencyGeneralPie(string userIds, int hasRes);
        List<DashboardFrequencyPie> GetDashboardDoctorFrequencyGradePie(string userIds, int hasRes);
        List<DashboardFrequencyPie> GetDashboardDoctorFrequencyDepartmentGradePie(string userIds, int hasRes);
        List<DashboardFrequencyPie> GetDashboardDarokhaneFrequencyGeneralPie(string userIds, int hasRes);
        List<DashboardFrequencyPie> GetDashboardDarokhaneFrequencyGradePie(string userIds, int hasRes);
        List<DashboardFrequencyPie> GetDashboardDarokhaneFrequencyDepartmentGradePie(string userIds, int hasRes);
        List<DashboardFrequencyPie> GetDashboardDoctorFrequencyLocationPie(string userIds, int hasRes);
        List<DashboardFrequencyPie> GetDashboardDarokhaneFrequencyLocationPie(string userIds, int hasRes);                                 
        List<DashboardFrequencyPie> GetDashboardDoctorFrequencySkillPie(string userIds, int hasRes);
        /// <summary>
        /// The period methods add a year ID, and the month and week forms add monhtId as well.
        /// </summary>
        List<DashboardActionPlanVisit> GetDashboardDoctorActionPlanVisitYear(string userIds, int hasRes,int yearId);
        List<DashboardActionPlanVisit> GetDashboardDarokhaneActionPlanVisitYear(string userIds, int hasRes, int yearId);
        List<DashboardActionPlanVisit> GetDashboardDoctorActionPlanVisitMonth(string userIds, int hasRes, int yearId, int monhtId);
        List<DashboardActionPlanVisit> GetDashboardDarokhaneActionPlanVisitMonth(string userIds, int hasRes, int yearId, int monhtId);
        List<DashboardActionPlanVisitWeek> GetDashboardDoctorActionPlanVisitWeek(string userIds, int hasRes, int yearId, int monhtId);
        List<DashboardActionPlanVisitWeek> GetDashboardDarokhaneActionPlanVisitWeek(string userIds, int hasRes, int yearId, int monhtId);
        List<DashboardVisitComparativeYear> GetDashboardDoctorVisitComparativeYear(string userIds, int hasRes, int yearId);
        List<DashboardVisitComparativeMonth> GetDashboardDoctorVisitComparativeMonth(string userIds, int hasRes, int yearId, int monhtId);
        List<DashboardVisitComparativeWeek> GetDashboardDoctorVisitComparativeWeek(string userIds, int hasRes, int yearId, int monhtId);
        List<DashboardVisitComparativeYear> GetDashboardDarokhaneVisitComparativeYear(string userIds, int hasRes, int yearId);
        List<DashboardVisitComparativeMonth> GetDashboardDarokhaneVisitComparativeMonth(string userIds, int hasRes, int yearId, int monhtId);
        List<DashboardVisitComparativeWeek> GetDashboardDarokhaneVisitComparativeWeek(string userIds, int hasRes, int yearId, int monhtId);
        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        void CalcDoctorDarokhaneVisitFrequency();
        int InsertUserWorkDay(UserWorkDay userWorkDay);
        void UpdateUserWorkDay(UserWorkDay userWorkDay);
        UserWorkDay GetUserWorkDayByUserId(int userId);
        /// <summary>
        /// Reads primary locations as a list of ints, while SetUserPrimaryLocations writes them as
        /// one string of IDs.
        /// </summary>
        List<int> GetUserPrimaryLocationIds(int userId);
        void SetUserPrimaryLocations(int userId, string locationIds);
        List<UserType> GetAllUserTypes();
        UserType GetUserTypeById(int userTypeId);
        List<UserResourceTree> GetAllUserResourceTrees(int userId);
        List<UserObjectTree> GetAllUserObjectTrees(int userId);
        List<ACLObject> GetAllObjects();
        UserUserPermission GetUserUserpermissionById(int userId);
        UserUserPermission GetCurrentUserpermission();
        /// <summary>
        /// Takes the image as a string together with a device token, and returns a
        /// UserUserPermission.
        /// </summary>
        UserUserPermission UploadSaveUserImage(string imageStr, string deviceToken);
        bool IsRefreshTokenValid(string refreshToken);
        /// <summary>
        /// Stores a refresh token along with its user ID and an expiry time.
        /// </summary>
        void AddBlacklistToken(string refreshToken, int userID, DateTime expiresAt);
        /// <summary>
        /// Returns a string, and GetValidationTokenByUserId below also returns a string for the
        /// same user ID.
        /// </summary>
        string GenerateNewTwoFactorValidationByUserId(int userId);
        string GetValidationTokenByUserId(int userId);
        /// <summary>
        /// The bool argument sets the must-change-password state for the user.
        /// </summary>
        void UpdateMustChangePass(int userID, bool v);
        User GetUserByIdIncludingInactives(int userId);

        /// <summary>
        /// روشن یا خاموش کردن تشخیص تقلب در کاربر
        /// </summary>
        void FraudDetectionSetting(int fraudSettingStatus, int userID);
    }
}
