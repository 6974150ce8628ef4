#pragma warning disable 1591

namespace Garratix.BusinessLogic.Data
{
    using System;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using Garratix.BusinessLogic.Darokhanes;
    using Garratix.BusinessLogic.Doctors;
    using Garratix.BusinessLogic.Profile;
    
    public partial class GarratixObjectContext : ObjectContext
    {
        /// <summary>
        /// Sends a role record to SP_MW_RoleRes_Ins. The caller passes a name, an active flag,
        /// twenty WhereIn strings, the acting user and an ObjectParameter for roleResID. Each
        /// WhereIn string goes through unchanged as text, and nothing here parses or checks it. The
        /// int result is what ObjectContext.ExecuteFunction reports, not the new ID. roleResID is
        /// placed last without being wrapped, so the caller sets its name and type and reads its
        /// Value after this method returns.
        /// </summary>
        public int SP_MW_RoleRes_Ins(string name, Nullable<bool> isActive, string anbarGhesmatWhereIn, string anbarTypeWhereIn, string anbarWhereIn, string brandWhereIn, string companyWhereIn, string departmentWhereIn, string formTypeWhereIn, string formWhereIn, string locationWhereIn, string pakhshMarkazWhereIn, string pakhshWhereIn, string productGroupWhereIn, string productWhereIn, string pubProductTypeWhereIn, string pubProductWhereIn, string sazmanMarkazWhereIn, string sazmanWhereIn, string skillWhereIn, string tourWhereIn, string userWhereIn, Nullable<int> userID, ObjectParameter roleResID)
        {
            // A null name still becomes a parameter, built from its CLR type instead of a value,
            // so the procedure gets a typed NULL rather than a missing argument. For example, name
            // null gives ObjectParameter("Name", typeof(string)) with no value, and name "x" gives
            // a parameter whose Value is "x".
            var nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            // HasValue tells false apart from missing. isActive false sends false, and isActive
            // null sends a NULL typed as bool. This method and SP_MW_RoleRes_Up use bool for
            // IsActive, while the search methods below send IsActive as int.
            var isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            // From here to userWhereIn, each WhereIn argument gets the same null-or-value step
            // under its own parameter name. Parameter names are fixed string literals, so renaming
            // a C# argument does not change what the database sees. Renaming a literal does.
            var anbarGhesmatWhereInParameter = anbarGhesmatWhereIn != null ?
                new ObjectParameter("AnbarGhesmatWhereIn", anbarGhesmatWhereIn) :
                new ObjectParameter("AnbarGhesmatWhereIn", typeof(string));

            var anbarTypeWhereInParameter = anbarTypeWhereIn != null ?
                new ObjectParameter("AnbarTypeWhereIn", anbarTypeWhereIn) :
                new ObjectParameter("AnbarTypeWhereIn", typeof(string));

            var anbarWhereInParameter = anbarWhereIn != null ?
                new ObjectParameter("AnbarWhereIn", anbarWhereIn) :
                new ObjectParameter("AnbarWhereIn", typeof(string));

            var brandWhereInParameter = brandWhereIn != null ?
                new ObjectParameter("BrandWhereIn", brandWhereIn) :
                new ObjectParameter("BrandWhereIn", typeof(string));

            var companyWhereInParameter = companyWhereIn != null ?
                new ObjectParameter("CompanyWhereIn", companyWhereIn) :
                new ObjectParameter("CompanyWhereIn", typeof(string));

            var departmentWhereInParameter = departmentWhereIn != null ?
                new ObjectParameter("DepartmentWhereIn", departmentWhereIn) :
                new ObjectParameter("DepartmentWhereIn", typeof(string));

            var formTypeWhereInParameter = formTypeWhereIn != null ?
                new ObjectParameter("FormTypeWhereIn", formTypeWhereIn) :
                new ObjectParameter("FormTypeWhereIn", typeof(string));

            var formWhereInParameter = formWhereIn != null ?
                new ObjectParameter("FormWhereIn", formWhereIn) :
                new ObjectParameter("FormWhereIn", typeof(string));

            var locationWhereInParameter = locationWhereIn != null ?
                new ObjectParameter("LocationWhereIn", locationWhereIn) :
                new ObjectParameter("LocationWhereIn", typeof(string));

            var pakhshMarkazWhereInParameter = pakhshMarkazWhereIn != null ?
                new ObjectParameter("PakhshMarkazWhereIn", pakhshMarkazWhereIn) :
                new ObjectParameter("PakhshMarkazWhereIn", typeof(string));

            var pakhshWhereInParameter = pakhshWhereIn != null ?
                new ObjectParameter("PakhshWhereIn", pakhshWhereIn) :
                new ObjectParameter("PakhshWhereIn", typeof(string));

            var productGroupWhereInParameter = productGroupWhereIn != null ?
                new ObjectParameter("ProductGroupWhereIn", productGroupWhereIn) :
                new ObjectParameter("ProductGroupWhereIn", typeof(string));

            var productWhereInParameter = productWhereIn != null ?
                new ObjectParameter("ProductWhereIn", productWhereIn) :
                new ObjectParameter("ProductWhereIn", typeof(string));

            var pubProductTypeWhereInParameter = pubProductTypeWhereIn != null ?
                new ObjectParameter("PubProductTypeWhereIn", pubProductTypeWhereIn) :
                new ObjectParameter("PubProductTypeWhereIn", typeof(string));

            var pubProductWhereInParameter = pubProductWhereIn != null ?
                new ObjectParameter("PubProductWhereIn", pubProductWhereIn) :
                new ObjectParameter("PubProductWhereIn", typeof(string));

            var sazmanMarkazWhereInParameter = sazmanMarkazWhereIn != null ?
                new ObjectParameter("SazmanMarkazWhereIn", sazmanMarkazWhereIn) :
                new ObjectParameter("SazmanMarkazWhereIn", typeof(string));

            var sazmanWhereInParameter = sazmanWhereIn != null ?
                new ObjectParameter("SazmanWhereIn", sazmanWhereIn) :
                new ObjectParameter("SazmanWhereIn", typeof(string));

            var skillWhereInParameter = skillWhereIn != null ?
                new ObjectParameter("SkillWhereIn", skillWhereIn) :
                new ObjectParameter("SkillWhereIn", typeof(string));

            var tourWhereInParameter = tourWhereIn != null ?
                new ObjectParameter("TourWhereIn", tourWhereIn) :
                new ObjectParameter("TourWhereIn", typeof(string));

            // UserWhereIn is the last string filter, and its position in the ExecuteFunction list
            // below puts it right after TourWhereIn.
            var userWhereInParameter = userWhereIn != null ?
                new ObjectParameter("UserWhereIn", userWhereIn) :
                new ObjectParameter("UserWhereIn", typeof(string));

            // The int userID here is passed as a value. Its null case sends a NULL typed as int,
            // the same as the other nullable ints in this file.
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // The order here follows the method's own argument order, with roleResID added at the
            // end. Adding, removing or reordering an argument means changing both the method
            // signature and this list. Otherwise a parameter is silently left out or sent twice.
            return ExecuteFunction("SP_MW_RoleRes_Ins", nameParameter, isActiveParameter, anbarGhesmatWhereInParameter, anbarTypeWhereInParameter, anbarWhereInParameter, brandWhereInParameter, companyWhereInParameter, departmentWhereInParameter, formTypeWhereInParameter, formWhereInParameter, locationWhereInParameter, pakhshMarkazWhereInParameter, pakhshWhereInParameter, productGroupWhereInParameter, productWhereInParameter, pubProductTypeWhereInParameter, pubProductWhereInParameter, sazmanMarkazWhereInParameter, sazmanWhereInParameter, skillWhereInParameter, tourWhereInParameter, userWhereInParameter, userIDParameter, roleResID);
        }

        /// <summary>
        /// Sends the same twenty WhereIn filters, name, active flag and acting user as
        /// SP_MW_RoleRes_Ins, this time to SP_MW_RoleRes_Up. Here roleResID is an input value that
        /// comes first, not a caller-owned ObjectParameter. The int result is again the
        /// ExecuteFunction return value.
        /// </summary>
        public int SP_MW_RoleRes_Up(Nullable<int> roleResID, string name, Nullable<bool> isActive, string anbarGhesmatWhereIn, string anbarTypeWhereIn, string anbarWhereIn, string brandWhereIn, string companyWhereIn, string departmentWhereIn, string formTypeWhereIn, string formWhereIn, string locationWhereIn, string pakhshMarkazWhereIn, string pakhshWhereIn, string productGroupWhereIn, string productWhereIn, string pubProductTypeWhereIn, string pubProductWhereIn, string sazmanMarkazWhereIn, string sazmanWhereIn, string skillWhereIn, string tourWhereIn, string userWhereIn, Nullable<int> userID)
        {
            // A null roleResID is not rejected here. It reaches the procedure as a NULL typed as
            // int, and whatever happens next depends on the procedure.
            var roleResIDParameter = roleResID.HasValue ?
                new ObjectParameter("RoleResID", roleResID) :
                new ObjectParameter("RoleResID", typeof(int));

            var nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            // Like the insert, false and null are kept apart. isActive false sends false, while
            // null sends a NULL typed as bool.
            var isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            var anbarGhesmatWhereInParameter = anbarGhesmatWhereIn != null ?
                new ObjectParameter("AnbarGhesmatWhereIn", anbarGhesmatWhereIn) :
                new ObjectParameter("AnbarGhesmatWhereIn", typeof(string));

            var anbarTypeWhereInParameter = anbarTypeWhereIn != null ?
                new ObjectParameter("AnbarTypeWhereIn", anbarTypeWhereIn) :
                new ObjectParameter("AnbarTypeWhereIn", typeof(string));

            var anbarWhereInParameter = anbarWhereIn != null ?
                new ObjectParameter("AnbarWhereIn", anbarWhereIn) :
                new ObjectParameter("AnbarWhereIn", typeof(string));

            var brandWhereInParameter = brandWhereIn != null ?
                new ObjectParameter("BrandWhereIn", brandWhereIn) :
                new ObjectParameter("BrandWhereIn", typeof(string));

            var companyWhereInParameter = companyWhereIn != null ?
                new ObjectParameter("CompanyWhereIn", companyWhereIn) :
                new ObjectParameter("CompanyWhereIn", typeof(string));

            var departmentWhereInParameter = departmentWhereIn != null ?
                new ObjectParameter("DepartmentWhereIn", departmentWhereIn) :
                new ObjectParameter("DepartmentWhereIn", typeof(string));

            var formTypeWhereInParameter = formTypeWhereIn != null ?
                new ObjectParameter("FormTypeWhereIn", formTypeWhereIn) :
                new ObjectParameter("FormTypeWhereIn", typeof(string));

            var formWhereInParameter = formWhereIn != null ?
                new ObjectParameter("FormWhereIn", formWhereIn) :
                new ObjectParameter("FormWhereIn", typeof(string));

            var locationWhereInParameter = locationWhereIn != null ?
                new ObjectParameter("LocationWhereIn", locationWhereIn) :
                new ObjectParameter("LocationWhereIn", typeof(string));

            var pakhshMarkazWhereInParameter = pakhshMarkazWhereIn != null ?
                new ObjectParameter("PakhshMarkazWhereIn", pakhshMarkazWhereIn) :
                new ObjectParameter("PakhshMarkazWhereIn", typeof(string));

            var pakhshWhereInParameter = pakhshWhereIn != null ?
                new ObjectParameter("PakhshWhereIn", pakhshWhereIn) :
                new ObjectParameter("PakhshWhereIn", typeof(string));

            var productGroupWhereInParameter = productGroupWhereIn != null ?
                new ObjectParameter("ProductGroupWhereIn", productGroupWhereIn) :
                new ObjectParameter("ProductGroupWhereIn", typeof(string));

            var productWhereInParameter = productWhereIn != null ?
                new ObjectParameter("ProductWhereIn", productWhereIn) :
                new ObjectParameter("ProductWhereIn", typeof(string));

            var pubProductTypeWhereInParameter = pubProductTypeWhereIn != null ?
                new ObjectParameter("PubProductTypeWhereIn", pubProductTypeWhereIn) :
                new ObjectParameter("PubProductTypeWhereIn", typeof(string));

            var pubProductWhereInParameter = pubProductWhereIn != null ?
                new ObjectParameter("PubProductWhereIn", pubProductWhereIn) :
                new ObjectParameter("PubProductWhereIn", typeof(string));

            var sazmanMarkazWhereInParameter = sazmanMarkazWhereIn != null ?
                new ObjectParameter("SazmanMarkazWhereIn", sazmanMarkazWhereIn) :
                new ObjectParameter("SazmanMarkazWhereIn", typeof(string));

            var sazmanWhereInParameter = sazmanWhereIn != null ?
                new ObjectParameter("SazmanWhereIn", sazmanWhereIn) :
                new ObjectParameter("SazmanWhereIn", typeof(string));

            var skillWhereInParameter = skillWhereIn != null ?
                new ObjectParameter("SkillWhereIn", skillWhereIn) :
                new ObjectParameter("SkillWhereIn", typeof(string));

            var tourWhereInParameter = tourWhereIn != null ?
                new ObjectParameter("TourWhereIn", tourWhereIn) :
                new ObjectParameter("TourWhereIn", typeof(string));

            var userWhereInParameter = userWhereIn != null ?
                new ObjectParameter("UserWhereIn", userWhereIn) :
                new ObjectParameter("UserWhereIn", typeof(string));

            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // roleResIDParameter leads the list, matching its place in the signature. The
            // remaining twenty-three parameters follow in the same order as in the insert call, so
            // the two lists can be compared one entry at a time when either procedure changes.
            return ExecuteFunction("SP_MW_RoleRes_Up", roleResIDParameter, nameParameter, isActiveParameter, anbarGhesmatWhereInParameter, anbarTypeWhereInParameter, anbarWhereInParameter, brandWhereInParameter, companyWhereInParameter, departmentWhereInParameter, formTypeWhereInParameter, formWhereInParameter, locationWhereInParameter, pakhshMarkazWhereInParameter, pakhshWhereInParameter, productGroupWhereInParameter, productWhereInParameter, pubProductTypeWhereInParameter, pubProductWhereInParameter, sazmanMarkazWhereInParameter, sazmanWhereInParameter, skillWhereInParameter, tourWhereInParameter, userWhereInParameter, userIDParameter);
        }

        /// <summary>
        /// Passes a user, a role object and the acting user to SP_MW_SetUserRoleObject and returns
        /// the int from ExecuteFunction. All three IDs are nullable, and each missing one is sent
        /// as a NULL typed as int.
        /// </summary>
        public int SP_MW_SetUserRoleObject(Nullable<int> userID, Nullable<int> roleObjectID, Nullable<int> currentUserID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var roleObjectIDParameter = roleObjectID.HasValue ?
                new ObjectParameter("RoleObjectID", roleObjectID) :
                new ObjectParameter("RoleObjectID", typeof(int));

            // currentUserID is a separate parameter from userID. The first names the acting user,
            // the second the user being assigned, and swapping them at a call site would not be
            // caught here, since both are int.
            var currentUserIDParameter = currentUserID.HasValue ?
                new ObjectParameter("CurrentUserID", currentUserID) :
                new ObjectParameter("CurrentUserID", typeof(int));

            // The parameter order is userID, roleObjectID, currentUserID, which is also the
            // signature order.
            return ExecuteFunction("SP_MW_SetUserRoleObject", userIDParameter, roleObjectIDParameter, currentUserIDParameter);
        }

        /// <summary>
        /// Passes a user by ID and name, a role record, the acting user and a change type to
        /// SP_MW_SetUserRoleRes. Each of the five arguments may be null on its own. This method
        /// does not require userID or userName to be set, or check that they agree.
        /// </summary>
        public int SP_MW_SetUserRoleRes(Nullable<int> userID, string userName, Nullable<int> roleResID, Nullable<int> currentUserID, Nullable<int> changeType)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // userName is the only string in this method. When it is null, a NULL typed as string
            // is sent, just as with the WhereIn filters above.
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));

            var roleResIDParameter = roleResID.HasValue ?
                new ObjectParameter("RoleResID", roleResID) :
                new ObjectParameter("RoleResID", typeof(int));

            var currentUserIDParameter = currentUserID.HasValue ?
                new ObjectParameter("CurrentUserID", currentUserID) :
                new ObjectParameter("CurrentUserID", typeof(int));

            // The database parameter name is the literal "changeType" with a lowercase first
            // letter, unlike the other names in this file. The literal is sent exactly as written.
            // changeType is passed as a raw int, and nothing here limits its range.
            var changeTypeParameter = changeType.HasValue ?
                new ObjectParameter("changeType", changeType) :
                new ObjectParameter("changeType", typeof(int));

            // Returns the ExecuteFunction int. No output parameter is passed, so the caller gets
            // nothing back beyond that number.
            return ExecuteFunction("SP_MW_SetUserRoleRes", userIDParameter, userNameParameter, roleResIDParameter, currentUserIDParameter, changeTypeParameter);
        }

        /// <summary>
        /// Runs SP_MW_RoleObjectRes_Search and returns its rows as RoleObjectRes_Search objects.
        /// Filters are a name, an int active flag, a role type and the acting user. Paging uses
        /// startIndex and recordNum. totalCount is a caller-owned ObjectParameter. The ObjectResult
        /// can be enumerated only once, and Entity Framework sets an output parameter's Value only
        /// after the result has been read to the end.
        /// </summary>
        public ObjectResult<RoleObjectRes_Search> SP_MW_RoleObjectRes_Search(string name, Nullable<int> isActive, Nullable<int> roleType, Nullable<int> userID, Nullable<int> startIndex, Nullable<int> recordNum, ObjectParameter totalCount)
        {
            var nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            // Here IsActive is typed int, not bool. A null becomes a NULL typed as int, so three
            // states can be sent: a value, another value, or none.
            var isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(int));

            var roleTypeParameter = roleType.HasValue ?
                new ObjectParameter("RoleType", roleType) :
                new ObjectParameter("RoleType", typeof(int));

            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // startIndex and recordNum are passed on unchanged. No range check is made, so zero,
            // negative or very large values reach the procedure as given.
            var startIndexParameter = startIndex.HasValue ?
                new ObjectParameter("StartIndex", startIndex) :
                new ObjectParameter("StartIndex", typeof(int));

            var recordNumParameter = recordNum.HasValue ?
                new ObjectParameter("RecordNum", recordNum) :
                new ObjectParameter("RecordNum", typeof(int));

            // totalCount goes last, as the caller built it. Read its Value only after the returned
            // rows have been fully enumerated, for example with ToList. Reading it earlier gives
            // no value from the procedure.
            return ExecuteFunction<RoleObjectRes_Search>("SP_MW_RoleObjectRes_Search", nameParameter, isActiveParameter, roleTypeParameter, userIDParameter, startIndexParameter, recordNumParameter, totalCount);
        }

        /// <summary>
        /// Runs SP_MW_UserSearch and returns UserSearch rows. The caller passes a display name,
        /// type and flag filters, the acting user, two ID list strings, paging values, and a
        /// totalCount ObjectParameter that works the same way as in the role search. The flags
        /// isActive, isAppUser, isActionPlan and hasActionPlanRange are int, not bool, so each can
        /// be null or any int value.
        /// </summary>
        public ObjectResult<UserSearch> SP_MW_UserSearch(string displayName, Nullable<int> userTypeId, Nullable<int> isActive, Nullable<int> isAppUser, Nullable<int> isActionPlan, Nullable<int> userID, string departmentIDs, Nullable<int> startIndex, Nullable<int> recordNum, Nullable<int> hasActionPlanRange, string actionPlanRangeIDs, ObjectParameter totalCount)
        {
            var displayNameParameter = displayName != null ?
                new ObjectParameter("DisplayName", displayName) :
                new ObjectParameter("DisplayName", typeof(string));

            var userTypeIdParameter = userTypeId.HasValue ?
                new ObjectParameter("UserTypeId", userTypeId) :
                new ObjectParameter("UserTypeId", typeof(int));

            var isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(int));

            var isAppUserParameter = isAppUser.HasValue ?
                new ObjectParameter("IsAppUser", isAppUser) :
                new ObjectParameter("IsAppUser", typeof(int));

            var isActionPlanParameter = isActionPlan.HasValue ?
                new ObjectParameter("IsActionPlan", isActionPlan) :
                new ObjectParameter("IsActionPlan", typeof(int));

            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // departmentIDs goes through as one string. Splitting or checking the IDs is left to
            // the procedure. A null list sends a NULL typed as string, not an empty filter.
            var departmentIDsParameter = departmentIDs != null ?
                new ObjectParameter("DepartmentIDs", departmentIDs) :
                new ObjectParameter("DepartmentIDs", typeof(string));

            var startIndexParameter = startIndex.HasValue ?
                new ObjectParameter("StartIndex", startIndex) :
                new ObjectParameter("StartIndex", typeof(int));

            var recordNumParameter = recordNum.HasValue ?
                new ObjectParameter("RecordNum", recordNum) :
                new ObjectParameter("RecordNum", typeof(int));

            var hasActionPlanRangeParameter = hasActionPlanRange.HasValue ?
                new ObjectParameter("HasActionPlanRange", hasActionPlanRange) :
                new ObjectParameter("HasActionPlanRange", typeof(int));

            // actionPlanRangeIDs is sent separately from hasActionPlanRange. This method does not
            // require the two to be consistent, so a caller can set one without the other.
            var actionPlanRangeIDsParameter = actionPlanRangeIDs != null ?
                new ObjectParameter("ActionPlanRangeIDs", actionPlanRangeIDs) :
                new ObjectParameter("ActionPlanRangeIDs", typeof(string));

            // Twelve parameters are sent, with totalCount last, in signature order. The same rule
            // applies: enumerate the ObjectResult fully before reading totalCount.Value.
            return ExecuteFunction<UserSearch>("SP_MW_UserSearch", displayNameParameter, userTypeIdParameter, isActiveParameter, isAppUserParameter, isActionPlanParameter, userIDParameter, departmentIDsParameter, startIndexParameter, recordNumParameter, hasActionPlanRangeParameter, actionPlanRangeIDsParameter, totalCount);
        }

        /// <summary>
        /// Returns DarokhaneVisitByUserTourDarokhane rows from
        /// SP_MW_GetAllDarokhaneVisitByUserTourDarokhane for a user, a tour ID list and a darokhane
        /// ID list. There is no paging and no count parameter, so every row the procedure returns
        /// comes back in one ObjectResult.
        /// </summary>
        public ObjectResult<DarokhaneVisitByUserTourDarokhane> SP_MW_GetAllDarokhaneVisitByUserTourDarokhane(Nullable<int> userID, string tourIDs, string darokhaneIDs)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // tourIDs and darokhaneIDs are passed as single strings. Their format is up to the
            // procedure and is not checked here.
            var tourIDsParameter = tourIDs != null ?
                new ObjectParameter("TourIDs", tourIDs) :
                new ObjectParameter("TourIDs", typeof(string));

            var darokhaneIDsParameter = darokhaneIDs != null ?
                new ObjectParameter("DarokhaneIDs", darokhaneIDs) :
                new ObjectParameter("DarokhaneIDs", typeof(string));

            // The generic ExecuteFunction maps each row to the named type, so the columns the
            // procedure returns must match that type's properties.
            return ExecuteFunction<DarokhaneVisitByUserTourDarokhane>("SP_MW_GetAllDarokhaneVisitByUserTourDarokhane", userIDParameter, tourIDsParameter, darokhaneIDsParameter);
        }

        /// <summary>
        /// Same inputs as the darokhane visit lookup, but it calls
        /// SP_MW_GetAllDarokhaneVisitProductByUserTourDarokhane and returns
        /// DarokhaneVisitProductByUserTourDarokhane rows. Callers wanting both visits and their
        /// products call the two methods separately with the same arguments.
        /// </summary>
        public ObjectResult<DarokhaneVisitProductByUserTourDarokhane> SP_MW_GetAllDarokhaneVisitProductByUserTourDarokhane(Nullable<int> userID, string tourIDs, string darokhaneIDs)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var tourIDsParameter = tourIDs != null ?
                new ObjectParameter("TourIDs", tourIDs) :
                new ObjectParameter("TourIDs", typeof(string));

            var darokhaneIDsParameter = darokhaneIDs != null ?
                new ObjectParameter("DarokhaneIDs", darokhaneIDs) :
                new ObjectParameter("DarokhaneIDs", typeof(string));

            // Like every ObjectResult here, the result is read by enumerating it once. Enumerating
            // it a second time throws, so callers that need the rows twice should copy them into a
            // list first.
            return ExecuteFunction<DarokhaneVisitProductByUserTourDarokhane>("SP_MW_GetAllDarokhaneVisitProductByUserTourDarokhane", userIDParameter, tourIDsParameter, darokhaneIDsParameter);
        }

        /// <summary>
        /// Same structure as the darokhane visit lookup, with a doctor ID list in place of the
        /// darokhane list. It calls SP_MW_GetAllDoctorVisitByUserTourDoctor and returns
        /// DoctorVisitByUserTourDoctor rows.
        /// </summary>
        public ObjectResult<DoctorVisitByUserTourDoctor> SP_MW_GetAllDoctorVisitByUserTourDoctor(Nullable<int> userID, string tourIDs, string doctorIDs)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var tourIDsParameter = tourIDs != null ?
                new ObjectParameter("TourIDs", tourIDs) :
                new ObjectParameter("TourIDs", typeof(string));

            var doctorIDsParameter = doctorIDs != null ?
                new ObjectParameter("DoctorIDs", doctorIDs) :
                new ObjectParameter("DoctorIDs", typeof(string));

            // The order is userID, tourIDs, doctorIDs. The parameter names, not only their
            // positions, must match the function import.
            return ExecuteFunction<DoctorVisitByUserTourDoctor>("SP_MW_GetAllDoctorVisitByUserTourDoctor", userIDParameter, tourIDsParameter, doctorIDsParameter);
        }

        /// <summary>
        /// The product counterpart of the doctor visit lookup. It sends the same three arguments to
        /// SP_MW_GetAllDoctorVisitProductByUserTourDoctor and returns
        /// DoctorVisitProductByUserTourDoctor rows.
        /// </summary>
        public ObjectResult<DoctorVisitProductByUserTourDoctor> SP_MW_GetAllDoctorVisitProductByUserTourDoctor(Nullable<int> userID, string tourIDs, string doctorIDs)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var tourIDsParameter = tourIDs != null ?
                new ObjectParameter("TourIDs", tourIDs) :
                new ObjectParameter("TourIDs", typeof(string));

            var doctorIDsParameter = doctorIDs != null ?
                new ObjectParameter("DoctorIDs", doctorIDs) :
                new ObjectParameter("DoctorIDs", typeof(string));

            // A null tourIDs or doctorIDs is sent as a NULL typed as string. How the procedure
            // treats NULL compared with a list is not decided here.
            return ExecuteFunction<DoctorVisitProductByUserTourDoctor>("SP_MW_GetAllDoctorVisitProductByUserTourDoctor", userIDParameter, tourIDsParameter, doctorIDsParameter);
        }

        /// <summary>
        /// Passes a cost-user record ID and the acting user to SP_MW_CostUser_Del and returns the
        /// int from ExecuteFunction. A null costUserID is not blocked here and reaches the
        /// procedure as a NULL typed as int.
        /// </summary>
        public int SP_MW_CostUser_Del(Nullable<int> costUserID, Nullable<int> userID)
        {
            var costUserIDParameter = costUserID.HasValue ?
                new ObjectParameter("CostUserID", costUserID) :
                new ObjectParameter("CostUserID", typeof(int));

            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // There is no output parameter, so the returned int is the only thing a caller can
            // check after the call.
            return ExecuteFunction("SP_MW_CostUser_Del", costUserIDParameter, userIDParameter);
        }
    }
}
