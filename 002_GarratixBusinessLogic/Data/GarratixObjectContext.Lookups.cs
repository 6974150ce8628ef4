/*
 * Exposes database stored procedures as typed C# methods on the shared object context, for user
 * insertion, lookup trees, tours, holidays, warehouse import and visit-point search. Each method
 * turns its arguments into named ObjectParameter instances and hands them to ExecuteFunction under
 * the procedure's name, so results come back either as an affected-row count or as an ObjectResult
 * of mapped rows. Every nullable or reference argument follows the same rule: a value gives a
 * valued parameter, while null gives a parameter that carries only its CLR type, so the procedure
 * receives SQL NULL. No method keeps state between calls.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Tours;
using System.Data.Objects;
using System.Data.SqlClient;

namespace Garratix.BusinessLogic.Data
{
    public partial class GarratixObjectContext : ObjectContext
    {
        /// <summary>
        /// Inserts one user through SP_MW_User_Ins by building eighteen named parameters and
        /// passing the caller-supplied userID parameter through unchanged as the last one. Because
        /// userID arrives as an ObjectParameter rather than a value, the caller creates it with the
        /// name the procedure expects and reads its Value after the call for anything written back.
        /// The int result is the affected-row count that ExecuteFunction reports, not an
        /// identifier.
        /// </summary>
        public int SP_MW_User_Ins(string fName, string lName, string displayName, bool? gender, string personelCode, string userName, string pass, string birthDateP, byte? userTypeID, string email, string telephone, string address, short? departmentID, string chartCode, bool? isActive, bool? isAppUser, int? insertUserID, bool? isActionPlan, ObjectParameter userID)
        {
            // A null string cannot supply a type on its own, so the typeof(string) overload is
            // used to still declare a string parameter whose value is null, which reaches the
            // database as NULL instead of the parameter being dropped.
            var fNameParameter = fName != null ?
                new ObjectParameter("FName", fName) :
                new ObjectParameter("FName", typeof(string));

            var lNameParameter = lName != null ?
                new ObjectParameter("LName", lName) :
                new ObjectParameter("LName", typeof(string));

            var displayNameParameter = displayName != null ?
                new ObjectParameter("DisplayName", displayName) :
                new ObjectParameter("DisplayName", typeof(string));

            // Nullable value types are checked with HasValue; for example gender == null yields a
            // bool-typed parameter with no value, so the procedure sees Gender as NULL, while
            // gender == false sends an explicit false.
            var genderParameter = gender.HasValue ?
                new ObjectParameter("Gender", gender) :
                new ObjectParameter("Gender", typeof(bool));

            var personelCodeParameter = personelCode != null ?
                new ObjectParameter("PersonelCode", personelCode) :
                new ObjectParameter("PersonelCode", typeof(string));

            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));

            // The password string is forwarded exactly as given; nothing here hashes, trims or
            // validates it, so any such handling must happen before this call.
            var passParameter = pass != null ?
                new ObjectParameter("Pass", pass) :
                new ObjectParameter("Pass", typeof(string));

            var birthDatePParameter = birthDateP != null ?
                new ObjectParameter("BirthDateP", birthDateP) :
                new ObjectParameter("BirthDateP", typeof(string));

            // Declaring the empty case as typeof(byte) keeps the parameter's type the same whether
            // or not a value is present, so the procedure gets a consistently typed argument in
            // both cases.
            var userTypeIDParameter = userTypeID.HasValue ?
                new ObjectParameter("UserTypeID", userTypeID) :
                new ObjectParameter("UserTypeID", typeof(byte));

            var emailParameter = email != null ?
                new ObjectParameter("Email", email) :
                new ObjectParameter("Email", typeof(string));

            var telephoneParameter = telephone != null ?
                new ObjectParameter("Telephone", telephone) :
                new ObjectParameter("Telephone", typeof(string));

            var addressParameter = address != null ?
                new ObjectParameter("Address", address) :
                new ObjectParameter("Address", typeof(string));

            // DepartmentID is typed short here, so a caller holding an int department value must
            // narrow it before calling, and values outside the short range cannot be passed.
            var departmentIDParameter = departmentID.HasValue ?
                new ObjectParameter("DepartmentID", departmentID) :
                new ObjectParameter("DepartmentID", typeof(short));

            var chartCodeParameter = chartCode != null ?
                new ObjectParameter("ChartCode", chartCode) :
                new ObjectParameter("ChartCode", typeof(string));

            var isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            var isAppUserParameter = isAppUser.HasValue ?
                new ObjectParameter("IsAppUser", isAppUser) :
                new ObjectParameter("IsAppUser", typeof(bool));

            var insertUserIDParameter = insertUserID.HasValue ?
                new ObjectParameter("InsertUserID", insertUserID) :
                new ObjectParameter("InsertUserID", typeof(int));

            var isActionPlanParameter = isActionPlan.HasValue ?
                new ObjectParameter("IsActionPlan", isActionPlan) :
                new ObjectParameter("IsActionPlan", typeof(bool));

            // The non-generic ExecuteFunction runs the procedure at once and returns the
            // affected-row count; no rows are materialized.
            return ExecuteFunction("SP_MW_User_Ins", fNameParameter, lNameParameter, displayNameParameter, genderParameter, personelCodeParameter, userNameParameter, passParameter, birthDatePParameter, userTypeIDParameter, emailParameter, telephoneParameter, addressParameter, departmentIDParameter, chartCodeParameter, isActiveParameter, isAppUserParameter, insertUserIDParameter, isActionPlanParameter, userID);
        }

        /// <summary>
        /// Looks up locations matching the codes string for a given user; the codes text is passed
        /// through as one parameter and this method neither splits nor checks it.
        /// </summary>
        public ObjectResult<LocationCode> SP_MW_GetLocationByCode(string codes, int? userID)
        {
            // A null codes string becomes a typed NULL, so what an absent filter means is decided
            // by the procedure, not by this method.
            var codesParameter = codes != null ?
                new ObjectParameter("Codes", codes) :
                new ObjectParameter("Codes", typeof(string));

            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // The generic ExecuteFunction maps each returned row onto LocationCode; the
            // ObjectResult can be enumerated only once, so callers that need the rows more than
            // once should copy them, for example with ToList.
            return ExecuteFunction<LocationCode>("SP_MW_GetLocationByCode", codesParameter, userIDParameter);
        }

        /// <summary>
        /// Returns the department tree rows for the given user; a null userID is sent as a NULL
        /// int, and the shape of the tree comes entirely from the procedure's rows.
        /// </summary>
        public ObjectResult<DepartmentTree> SP_MW_GetDepartmentTree(int? userID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // Rows are mapped onto DepartmentTree; the reader behind the ObjectResult stays open
            // until it is enumerated or disposed.
            return ExecuteFunction<DepartmentTree>("SP_MW_GetDepartmentTree", userIDParameter);
        }

        /// <summary>
        /// Same single-argument pattern as the department tree, mapping the procedure's rows onto
        /// SkillTreeNode.
        /// </summary>
        public ObjectResult<SkillTreeNode> SP_MW_GetFullSkillTree(int? userID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return ExecuteFunction<SkillTreeNode>("SP_MW_GetFullSkillTree", userIDParameter);
        }

        /// <summary>
        /// Same single-argument pattern again, returning PakhshTreeNode rows for the given user.
        /// </summary>
        public ObjectResult<PakhshTreeNode> SP_MW_GetPakhshTree(int? userID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return ExecuteFunction<PakhshTreeNode>("SP_MW_GetPakhshTree", userIDParameter);
        }

        /// <summary>
        /// Returns PubProductTreeNode rows filtered by user, name, code and sample type; each of
        /// the four filters can be left null independently and is then sent as a typed NULL.
        /// </summary>
        public ObjectResult<PubProductTreeNode> SP_MW_GetPubProductTree(int? userID, string pubProductName, string pubProductCode, int? sampleType)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var pubProductNameParameter = pubProductName != null ?
                new ObjectParameter("PubProductName", pubProductName) :
                new ObjectParameter("PubProductName", typeof(string));

            var pubProductCodeParameter = pubProductCode != null ?
                new ObjectParameter("PubProductCode", pubProductCode) :
                new ObjectParameter("PubProductCode", typeof(string));

            // sampleType is an int with no range check here, so any value is forwarded and
            // interpreted only by the procedure.
            var sampleTypeParameter = sampleType.HasValue ?
                new ObjectParameter("SampleType", sampleType) :
                new ObjectParameter("SampleType", typeof(int));

            // All four parameters are always supplied, including the NULL-valued ones, so the
            // procedure receives its full parameter list on every call.
            return ExecuteFunction<PubProductTreeNode>("SP_MW_GetPubProductTree", userIDParameter, pubProductNameParameter, pubProductCodeParameter, sampleTypeParameter);
        }

        /// <summary>
        /// The only method here with no arguments: ExecuteFunction is called with the procedure
        /// name alone and every row is mapped onto TourTreeNode.
        /// </summary>
        public ObjectResult<TourTreeNode> SP_MW_GetTourTree()
        {
            return ExecuteFunction<TourTreeNode>("SP_MW_GetTourTree");
        }

        /// <summary>
        /// Returns tour and sub-tour rows for one user on one date; the date is an int rather than
        /// a DateTime, so the caller must supply it in whatever integer form the procedure expects.
        /// </summary>
        public ObjectResult<TourSubTour> SP_MW_GetTourSubTour_ByUseridDate(int? date, int? userID)
        {
            var dateParameter = date.HasValue ?
                new ObjectParameter("Date", date) :
                new ObjectParameter("Date", typeof(int));

            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // Both parameters are always sent; a null date or user becomes a typed NULL rather
            // than being omitted.
            return ExecuteFunction<TourSubTour>("SP_MW_GetTourSubTour_ByUseridDate", dateParameter, userIDParameter);
        }

        /// <summary>
        /// Runs the import procedure for one warehouse, section, tour and sub-tour type and reports
        /// only the affected-row count; it returns no rows describing failures.
        /// </summary>
        public int SP_MW_ImportHamkaran_Kardex(int? anbarID, int? anbarGhesmatID, int? tourID, int? subTourTypeID)
        {
            var anbarIDParameter = anbarID.HasValue ?
                new ObjectParameter("AnbarID", anbarID) :
                new ObjectParameter("AnbarID", typeof(int));

            var anbarGhesmatIDParameter = anbarGhesmatID.HasValue ?
                new ObjectParameter("AnbarGhesmatID", anbarGhesmatID) :
                new ObjectParameter("AnbarGhesmatID", typeof(int));

            var tourIDParameter = tourID.HasValue ?
                new ObjectParameter("TourID", tourID) :
                new ObjectParameter("TourID", typeof(int));

            var subTourTypeIDParameter = subTourTypeID.HasValue ?
                new ObjectParameter("SubTourTypeID", subTourTypeID) :
                new ObjectParameter("SubTourTypeID", typeof(int));

            // Errors from this import are not returned here; SP_MW_ImportHamkaran_Errors takes the
            // same four arguments built the same way, so the same filter values can be passed to
            // both.
            return ExecuteFunction("SP_MW_ImportHamkaran_Kardex", anbarIDParameter, anbarGhesmatIDParameter, tourIDParameter, subTourTypeIDParameter);
        }

        /// <summary>
        /// Returns the holidays for one year and month as HolidaysMonth rows; year and month are
        /// forwarded without a range check, so a month such as 13 reaches the procedure unchanged.
        /// </summary>
        public ObjectResult<HolidaysMonth> SP_MW_GetHolidaysByMonth(int? year, int? month)
        {
            var yearParameter = year.HasValue ?
                new ObjectParameter("Year", year) :
                new ObjectParameter("Year", typeof(int));

            var monthParameter = month.HasValue ?
                new ObjectParameter("Month", month) :
                new ObjectParameter("Month", typeof(int));

            // Parameter order here is year then month, matching the method's own argument order.
            return ExecuteFunction<HolidaysMonth>("SP_MW_GetHolidaysByMonth", yearParameter, monthParameter);
        }

        /// <summary>
        /// Mirrors the import method's four parameters but runs the error query and maps each
        /// returned row onto ImportHamkaran_Errors instead of returning a count.
        /// </summary>
        public ObjectResult<ImportHamkaran_Errors> SP_MW_ImportHamkaran_Errors(int? anbarID, int? anbarGhesmatID, int? tourID, int? subTourTypeID)
        {
            var anbarIDParameter = anbarID.HasValue ?
                new ObjectParameter("AnbarID", anbarID) :
                new ObjectParameter("AnbarID", typeof(int));

            var anbarGhesmatIDParameter = anbarGhesmatID.HasValue ?
                new ObjectParameter("AnbarGhesmatID", anbarGhesmatID) :
                new ObjectParameter("AnbarGhesmatID", typeof(int));

            var tourIDParameter = tourID.HasValue ?
                new ObjectParameter("TourID", tourID) :
                new ObjectParameter("TourID", typeof(int));

            var subTourTypeIDParameter = subTourTypeID.HasValue ?
                new ObjectParameter("SubTourTypeID", subTourTypeID) :
                new ObjectParameter("SubTourTypeID", typeof(int));

            // Like the other queries, the ObjectResult is read once; enumerating it a second time
            // throws.
            return ExecuteFunction<ImportHamkaran_Errors>("SP_MW_ImportHamkaran_Errors", anbarIDParameter, anbarGhesmatIDParameter, tourIDParameter, subTourTypeIDParameter);
        }

        /// <summary>
        /// Searches visit points with twenty-nine optional filters and maps rows onto
        /// DarokhaneVisitPointSearch. Each filter is sent even when null, as a typed NULL, so any
        /// filter left null is handed to the procedure as NULL rather than omitted.
        /// </summary>
        public ObjectResult<DarokhaneVisitPointSearch> SP_MW_DarokhaneVisitPointSearch(int? visitDateFrom, int? visitDateTo, string visitINsertDateFrom, string visitINsertDateTo, string visitAddress, int? visitINsertUser, string darokhaneName, int? darokhaneGrade, int? darokhaneActionType, bool? isElmiVisit, bool? isPubVisit, bool? isMoreThanOneVisitINDay, string locationIds, string nemaiandeIds, string tourIds, string productIds, string productGroupIds, string pubProductIds, string pubProductTypeIds, string userRes, int? isMissedCall, int? visitActionPlanClockSet, int? callTypeID, int? visitImportanceDfnID, string doubleNemaiandeID, string routeIds, string visitDescription, string hospitalsIds, bool? visitPointType)
        {
            // The visit date range uses int bounds while the insert-date range below uses strings;
            // callers must supply each in the type declared here.
            var visitDateFromParameter = visitDateFrom.HasValue ?
                new ObjectParameter("VisitDateFrom", visitDateFrom) :
                new ObjectParameter("VisitDateFrom", typeof(int));

            var visitDateToParameter = visitDateTo.HasValue ?
                new ObjectParameter("VisitDateTo", visitDateTo) :
                new ObjectParameter("VisitDateTo", typeof(int));

            // The insert-date bounds are strings forwarded as given, with no parsing or format
            // check in this method.
            var visitINsertDateFromParameter = visitINsertDateFrom != null ?
                new ObjectParameter("VisitINsertDateFrom", visitINsertDateFrom) :
                new ObjectParameter("VisitINsertDateFrom", typeof(string));

            var visitINsertDateToParameter = visitINsertDateTo != null ?
                new ObjectParameter("VisitINsertDateTo", visitINsertDateTo) :
                new ObjectParameter("VisitINsertDateTo", typeof(string));

            var visitAddressParameter = visitAddress != null ?
                new ObjectParameter("VisitAddress", visitAddress) :
                new ObjectParameter("VisitAddress", typeof(string));

            var visitINsertUserParameter = visitINsertUser.HasValue ?
                new ObjectParameter("VisitINsertUser", visitINsertUser) :
                new ObjectParameter("VisitINsertUser", typeof(int));

            var darokhaneNameParameter = darokhaneName != null ?
                new ObjectParameter("DarokhaneName", darokhaneName) :
                new ObjectParameter("DarokhaneName", typeof(string));

            var darokhaneGradeParameter = darokhaneGrade.HasValue ?
                new ObjectParameter("DarokhaneGrade", darokhaneGrade) :
                new ObjectParameter("DarokhaneGrade", typeof(int));

            var darokhaneActionTypeParameter = darokhaneActionType.HasValue ?
                new ObjectParameter("DarokhaneActionType", darokhaneActionType) :
                new ObjectParameter("DarokhaneActionType", typeof(int));

            var isElmiVisitParameter = isElmiVisit.HasValue ?
                new ObjectParameter("IsElmiVisit", isElmiVisit) :
                new ObjectParameter("IsElmiVisit", typeof(bool));

            var isPubVisitParameter = isPubVisit.HasValue ?
                new ObjectParameter("IsPubVisit", isPubVisit) :
                new ObjectParameter("IsPubVisit", typeof(bool));

            var isMoreThanOneVisitINDayParameter = isMoreThanOneVisitINDay.HasValue ?
                new ObjectParameter("IsMoreThanOneVisitINDay", isMoreThanOneVisitINDay) :
                new ObjectParameter("IsMoreThanOneVisitINDay", typeof(bool));

            // The id-list filters such as LocationIds are each passed as one string; this method
            // does not split, count or validate the entries.
            var locationIdsParameter = locationIds != null ?
                new ObjectParameter("LocationIds", locationIds) :
                new ObjectParameter("LocationIds", typeof(string));

            var nemaiandeIdsParameter = nemaiandeIds != null ?
                new ObjectParameter("NemaiandeIds", nemaiandeIds) :
                new ObjectParameter("NemaiandeIds", typeof(string));

            var tourIdsParameter = tourIds != null ?
                new ObjectParameter("TourIds", tourIds) :
                new ObjectParameter("TourIds", typeof(string));

            var productIdsParameter = productIds != null ?
                new ObjectParameter("ProductIds", productIds) :
                new ObjectParameter("ProductIds", typeof(string));

            var productGroupIdsParameter = productGroupIds != null ?
                new ObjectParameter("ProductGroupIds", productGroupIds) :
                new ObjectParameter("ProductGroupIds", typeof(string));

            var pubProductIdsParameter = pubProductIds != null ?
                new ObjectParameter("PubProductIds", pubProductIds) :
                new ObjectParameter("PubProductIds", typeof(string));

            var pubProductTypeIdsParameter = pubProductTypeIds != null ?
                new ObjectParameter("PubProductTypeIds", pubProductTypeIds) :
                new ObjectParameter("PubProductTypeIds", typeof(string));

            var userResParameter = userRes != null ?
                new ObjectParameter("UserRes", userRes) :
                new ObjectParameter("UserRes", typeof(string));

            // IsMissedCall is an int rather than a bool, so values other than zero and one are
            // forwarded to the procedure unchanged.
            var isMissedCallParameter = isMissedCall.HasValue ?
                new ObjectParameter("IsMissedCall", isMissedCall) :
                new ObjectParameter("IsMissedCall", typeof(int));

            var visitActionPlanClockSetParameter = visitActionPlanClockSet.HasValue ?
                new ObjectParameter("VisitActionPlanClockSet", visitActionPlanClockSet) :
                new ObjectParameter("VisitActionPlanClockSet", typeof(int));

            var callTypeIDParameter = callTypeID.HasValue ?
                new ObjectParameter("CallTypeID", callTypeID) :
                new ObjectParameter("CallTypeID", typeof(int));

            var visitImportanceDfnIDParameter = visitImportanceDfnID.HasValue ?
                new ObjectParameter("VisitImportanceDfnID", visitImportanceDfnID) :
                new ObjectParameter("VisitImportanceDfnID", typeof(int));

            var doubleNemaiandeIDParameter = doubleNemaiandeID != null ?
                new ObjectParameter("DoubleNemaiandeID", doubleNemaiandeID) :
                new ObjectParameter("DoubleNemaiandeID", typeof(string));

            var routeIdsParameter = routeIds != null ?
                new ObjectParameter("RouteIds", routeIds) :
                new ObjectParameter("RouteIds", typeof(string));

            var visitDescriptionParameter = visitDescription != null ?
                new ObjectParameter("visitDescription", visitDescription) :
                new ObjectParameter("visitDescription", typeof(string));

            var hospitalsIdsParameter = hospitalsIds != null ?
                new ObjectParameter("HospitalsIds", hospitalsIds) :
                new ObjectParameter("HospitalsIds", typeof(string));

            // VisitPointType is a nullable bool, so the search can be sent true, false or NULL,
            // three distinct inputs to the procedure.
            var visitPointTypeParameter = visitPointType.HasValue ?
                new ObjectParameter("VisitPointType", visitPointType) :
                new ObjectParameter("VisitPointType", typeof(bool));

            // All twenty-nine parameters are passed in one call and the procedure's rows are
            // returned as an ObjectResult that must be enumerated once.
            return ExecuteFunction<DarokhaneVisitPointSearch>("SP_MW_DarokhaneVisitPointSearch", visitDateFromParameter, visitDateToParameter, visitINsertDateFromParameter, visitINsertDateToParameter, visitAddressParameter, visitINsertUserParameter, darokhaneNameParameter, darokhaneGradeParameter, darokhaneActionTypeParameter, isElmiVisitParameter, isPubVisitParameter, isMoreThanOneVisitINDayParameter, locationIdsParameter, nemaiandeIdsParameter, tourIdsParameter, productIdsParameter, productGroupIdsParameter, pubProductIdsParameter, pubProductTypeIdsParameter, userResParameter, isMissedCallParameter, visitActionPlanClockSetParameter, callTypeIDParameter, visitImportanceDfnIDParameter, doubleNemaiandeIDParameter, routeIdsParameter, visitDescriptionParameter, hospitalsIdsParameter, visitPointTypeParameter);
        }
    }
}
