/*
 * Exposes stored-procedure function imports of the entity model as typed methods on the object
 * context: grade lookups, points lookups, visit points, paged searches, an action plan update and
 * a daily Forosh import. Every method follows one pattern. Each argument becomes a named
 * ObjectParameter, and a null argument becomes a parameter that carries only a type, so the
 * database receives NULL. The parameters are then handed to ObjectContext.ExecuteFunction under
 * the procedure's import name. Generic calls return an ObjectResult read from the data reader,
 * while non-generic calls return the int that ExecuteFunction reports. The methods share no state
 * beyond the context itself and its connection.
 */
namespace Garratix.BusinessLogic.Data
{
    using System;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.ComponentModel;
    using Garratix.BusinessLogic.Doctors;
    using Garratix.BusinessLogic.Darokhanes;
    using Garratix.BusinessLogic.Hospitals;
    
    public partial class GarratixObjectContext : ObjectContext
    {
        /// <summary>
        /// Each nullable argument picks one of two ObjectParameter constructors. With a value, that
        /// value sets both the parameter's value and its type. Without one, only typeof(int) is
        /// given, so the parameter keeps the type the import expects but holds no value. For
        /// example, darokhaneID = 5 sends 5, while darokhaneID = null sends NULL rather than 0. The
        /// returned ObjectResult streams rows and can be enumerated only once, so call ToList if
        /// the rows are needed twice.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Darokhanes.DarokhaneDepartmentGrade_Show> SP_MW_DarokhaneDepartmentGrade_Show(Nullable<int> darokhaneID, Nullable<int> userID)
        {
            // The quoted name is what ties this value to the import's parameter. Renaming it here,
            // or only in the model, breaks the link between the two.
            var darokhaneIDParameter = darokhaneID.HasValue ?
                new ObjectParameter("DarokhaneID", darokhaneID) :
                new ObjectParameter("DarokhaneID", typeof(int));

            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // The first argument is the function import name in the model, and the type argument
            // is the complex type each result row is materialized into.
            return this.ExecuteFunction<Garratix.BusinessLogic.Darokhanes.DarokhaneDepartmentGrade_Show>("SP_MW_DarokhaneDepartmentGrade_Show", darokhaneIDParameter, userIDParameter);
        }
    
        /// <summary>
        /// Same two-argument shape as the darokhane grade lookup, keyed by doctorID instead. What a
        /// NULL doctorID or userID selects is decided inside the procedure, not here.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Doctors.DoctorProductGrade_Show> SP_MW_DoctorProductGrade_Show(Nullable<int> doctorID, Nullable<int> userID)
        {
            var doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return this.ExecuteFunction<Garratix.BusinessLogic.Doctors.DoctorProductGrade_Show>("SP_MW_DoctorProductGrade_Show", doctorIDParameter, userIDParameter);
        }
    
        /// <summary>
        /// Identical parameter handling to SP_MW_DoctorProductGrade_Show. Only the import name and
        /// the row type differ, so a change to one usually needs the same change in the other.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Doctors.DoctorDepartmentGrade_Show> SP_MW_DoctorDepartmentGrade_Show(Nullable<int> doctorID, Nullable<int> userID)
        {
            var doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return this.ExecuteFunction<Garratix.BusinessLogic.Doctors.DoctorDepartmentGrade_Show>("SP_MW_DoctorDepartmentGrade_Show", doctorIDParameter, userIDParameter);
        }
    
        /// <summary>
        /// Five independent filters, each optional. Any of them left null is sent as NULL, so the
        /// procedure sees exactly which filters the caller supplied. visitDateID is an int key, not
        /// a DateTime.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Cmn.GetAllDoctorDarokhaneVisitPoints> SP_MW_GetAllDoctorDarokhaneVisitPoints(Nullable<int> userID, Nullable<int> visitDateID, string routeIds, Nullable<int> clockSetId, Nullable<int> actionPlanStatus)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var visitDateIDParameter = visitDateID.HasValue ?
                new ObjectParameter("VisitDateID", visitDateID) :
                new ObjectParameter("VisitDateID", typeof(int));

            // Strings are tested with != null instead of HasValue. Only null is turned into NULL;
            // an empty string is still sent as a value.
            var routeIdsParameter = routeIds != null ?
                new ObjectParameter("RouteIds", routeIds) :
                new ObjectParameter("RouteIds", typeof(string));

            var clockSetIdParameter = clockSetId.HasValue ?
                new ObjectParameter("ClockSetId", clockSetId) :
                new ObjectParameter("ClockSetId", typeof(int));

            var actionPlanStatusParameter = actionPlanStatus.HasValue ?
                new ObjectParameter("ActionPlanStatus", actionPlanStatus) :
                new ObjectParameter("ActionPlanStatus", typeof(int));

            // The parameter order follows the signature. A parameter left out of this array is
            // simply not sent to the procedure.
            return this.ExecuteFunction<Garratix.BusinessLogic.Cmn.GetAllDoctorDarokhaneVisitPoints>("SP_MW_GetAllDoctorDarokhaneVisitPoints", userIDParameter, visitDateIDParameter, routeIdsParameter, clockSetIdParameter, actionPlanStatusParameter);
        }
    
        /// <summary>
        /// Takes many darokhane IDs packed into one string instead of a single int. The string is
        /// passed through unparsed, so its format is whatever the procedure expects.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Darokhanes.DarokhaneDepartmentGrade_Tab> SP_MW_DarokhaneDepartmentGrade_Tab(string darokhaneIDs, Nullable<int> userID)
        {
            var darokhaneIDsParameter = darokhaneIDs != null ?
                new ObjectParameter("DarokhaneIDs", darokhaneIDs) :
                new ObjectParameter("DarokhaneIDs", typeof(string));

            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return this.ExecuteFunction<Garratix.BusinessLogic.Darokhanes.DarokhaneDepartmentGrade_Tab>("SP_MW_DarokhaneDepartmentGrade_Tab", darokhaneIDsParameter, userIDParameter);
        }
    
        /// <summary>
        /// Doctor counterpart of SP_MW_DarokhaneDepartmentGrade_Tab. doctorIDs is forwarded as one
        /// unparsed string.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Doctors.DoctorDepartmentGrade_Tab> SP_MW_DoctorDepartmentGrade_Tab(string doctorIDs, Nullable<int> userID)
        {
            var doctorIDsParameter = doctorIDs != null ?
                new ObjectParameter("DoctorIDs", doctorIDs) :
                new ObjectParameter("DoctorIDs", typeof(string));

            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return this.ExecuteFunction<Garratix.BusinessLogic.Doctors.DoctorDepartmentGrade_Tab>("SP_MW_DoctorDepartmentGrade_Tab", doctorIDsParameter, userIDParameter);
        }

        /// <summary>
        /// Sends 27 arguments to one procedure and returns the int from the non-generic
        /// ExecuteFunction, which is a count of affected rows, not a generated key. Any rows the
        /// procedure selects are not read back to the caller.
        /// </summary>
        public int SP_MW_ActionPlan_Up(Nullable<int> userID, Nullable<int> actionPlanID, Nullable<int> actionPlanTypeID, Nullable<byte> actionPlanClockSetID, Nullable<int> callTypeID, Nullable<int> startDateID, Nullable<int> toDateID, Nullable<System.TimeSpan> startTime, Nullable<System.TimeSpan> endTime, Nullable<byte> entityID, Nullable<int> entityObjectID, Nullable<short> pri, Nullable<int> nemaiandeID, Nullable<int> confirmUserID, Nullable<int> recommendUserID, Nullable<bool> isConfirmed, string entityMsg, Nullable<bool> isActive, Nullable<int> entityVisitID, Nullable<int> entityVisitAddressID, Nullable<int> entityVisitLocationID, Nullable<int> entityVisitDateID, Nullable<int> entityVisitTourID, Nullable<byte> entityVisitClockSetID, string description, Nullable<int> actionPlanStatusDfnID, Nullable<int> opType)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var actionPlanIDParameter = actionPlanID.HasValue ?
                new ObjectParameter("ActionPlanID", actionPlanID) :
                new ObjectParameter("ActionPlanID", typeof(int));

            var actionPlanTypeIDParameter = actionPlanTypeID.HasValue ?
                new ObjectParameter("ActionPlanTypeID", actionPlanTypeID) :
                new ObjectParameter("ActionPlanTypeID", typeof(int));

            // The byte type limits this value to 0 through 255. The typeof(byte) on the null
            // branch must change together with the argument type, or the NULL parameter and the
            // non-null one would carry different types.
            var actionPlanClockSetIDParameter = actionPlanClockSetID.HasValue ?
                new ObjectParameter("ActionPlanClockSetID", actionPlanClockSetID) :
                new ObjectParameter("ActionPlanClockSetID", typeof(byte));

            var callTypeIDParameter = callTypeID.HasValue ?
                new ObjectParameter("CallTypeID", callTypeID) :
                new ObjectParameter("CallTypeID", typeof(int));

            var startDateIDParameter = startDateID.HasValue ?
                new ObjectParameter("StartDateID", startDateID) :
                new ObjectParameter("StartDateID", typeof(int));

            var toDateIDParameter = toDateID.HasValue ?
                new ObjectParameter("ToDateID", toDateID) :
                new ObjectParameter("ToDateID", typeof(int));

            // TimeSpan is used for the time values. The null branch keeps typeof(System.TimeSpan)
            // so a NULL start time is still sent as a time-typed parameter.
            var startTimeParameter = startTime.HasValue ?
                new ObjectParameter("StartTime", startTime) :
                new ObjectParameter("StartTime", typeof(System.TimeSpan));

            var endTimeParameter = endTime.HasValue ?
                new ObjectParameter("EndTime", endTime) :
                new ObjectParameter("EndTime", typeof(System.TimeSpan));

            // Another byte-typed value, so callers must narrow larger integers before calling. The
            // same 0 through 255 range applies.
            var entityIDParameter = entityID.HasValue ?
                new ObjectParameter("EntityID", entityID) :
                new ObjectParameter("EntityID", typeof(byte));

            var entityObjectIDParameter = entityObjectID.HasValue ?
                new ObjectParameter("EntityObjectID", entityObjectID) :
                new ObjectParameter("EntityObjectID", typeof(int));

            // pri is a short, so it is limited to -32768 through 32767.
            var priParameter = pri.HasValue ?
                new ObjectParameter("Pri", pri) :
                new ObjectParameter("Pri", typeof(short));

            var nemaiandeIDParameter = nemaiandeID.HasValue ?
                new ObjectParameter("NemaiandeID", nemaiandeID) :
                new ObjectParameter("NemaiandeID", typeof(int));

            var confirmUserIDParameter = confirmUserID.HasValue ?
                new ObjectParameter("ConfirmUserID", confirmUserID) :
                new ObjectParameter("ConfirmUserID", typeof(int));

            var recommendUserIDParameter = recommendUserID.HasValue ?
                new ObjectParameter("RecommendUserID", recommendUserID) :
                new ObjectParameter("RecommendUserID", typeof(int));

            // isConfirmed has three states: true, false and null. Null is sent as NULL and stays
            // distinct from false.
            var isConfirmedParameter = isConfirmed.HasValue ?
                new ObjectParameter("IsConfirmed", isConfirmed) :
                new ObjectParameter("IsConfirmed", typeof(bool));

            // entityMsg is a string, so only null becomes NULL; an empty message is sent as an
            // empty string.
            var entityMsgParameter = entityMsg != null ?
                new ObjectParameter("EntityMsg", entityMsg) :
                new ObjectParameter("EntityMsg", typeof(string));

            var isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            var entityVisitIDParameter = entityVisitID.HasValue ?
                new ObjectParameter("EntityVisitID", entityVisitID) :
                new ObjectParameter("EntityVisitID", typeof(int));

            var entityVisitAddressIDParameter = entityVisitAddressID.HasValue ?
                new ObjectParameter("EntityVisitAddressID", entityVisitAddressID) :
                new ObjectParameter("EntityVisitAddressID", typeof(int));

            var entityVisitLocationIDParameter = entityVisitLocationID.HasValue ?
                new ObjectParameter("EntityVisitLocationID", entityVisitLocationID) :
                new ObjectParameter("EntityVisitLocationID", typeof(int));

            var entityVisitDateIDParameter = entityVisitDateID.HasValue ?
                new ObjectParameter("EntityVisitDateID", entityVisitDateID) :
                new ObjectParameter("EntityVisitDateID", typeof(int));

            var entityVisitTourIDParameter = entityVisitTourID.HasValue ?
                new ObjectParameter("EntityVisitTourID", entityVisitTourID) :
                new ObjectParameter("EntityVisitTourID", typeof(int));

            var entityVisitClockSetIDParameter = entityVisitClockSetID.HasValue ?
                new ObjectParameter("EntityVisitClockSetID", entityVisitClockSetID) :
                new ObjectParameter("EntityVisitClockSetID", typeof(byte));

            var descriptionParameter = description != null ?
                new ObjectParameter("Description", description) :
                new ObjectParameter("Description", typeof(string));

            var actionPlanStatusDfnIDParameter = actionPlanStatusDfnID.HasValue ?
                new ObjectParameter("ActionPlanStatusDfnID", actionPlanStatusDfnID) :
                new ObjectParameter("ActionPlanStatusDfnID", typeof(int));

            // opType is forwarded like any other int. Which operation it selects is decided by the
            // procedure, not by this method.
            var opTypeParameter = opType.HasValue ?
                new ObjectParameter("OpType", opType) :
                new ObjectParameter("OpType", typeof(int));

            // The array must list all 27 parameters built above. An omitted one would not be sent
            // even though the method accepts it.
            return base.ExecuteFunction("SP_MW_ActionPlan_Up", userIDParameter, actionPlanIDParameter, actionPlanTypeIDParameter, actionPlanClockSetIDParameter, callTypeIDParameter, startDateIDParameter, toDateIDParameter, startTimeParameter, endTimeParameter, entityIDParameter, entityObjectIDParameter, priParameter, nemaiandeIDParameter, confirmUserIDParameter, recommendUserIDParameter, isConfirmedParameter, entityMsgParameter, isActiveParameter, entityVisitIDParameter, entityVisitAddressIDParameter, entityVisitLocationIDParameter, entityVisitDateIDParameter, entityVisitTourIDParameter, entityVisitClockSetIDParameter, descriptionParameter, actionPlanStatusDfnIDParameter, opTypeParameter);
        }
    
        /// <summary>
        /// tableName_Out is not built here. The caller creates the ObjectParameter with the name
        /// and type the import declares, and this method passes it through untouched. Any value the
        /// procedure gives it can be read from its Value property after the call returns.
        /// </summary>
        public int SP_MW_ImportForoshDailyCreateTable(Nullable<int> userID, ObjectParameter tableName_Out)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // The non-generic overload runs the procedure to completion before returning, so
            // tableName_Out has its final value when this line returns.
            return base.ExecuteFunction("SP_MW_ImportForoshDailyCreateTable", userIDParameter, tableName_Out);
        }
    
        /// <summary>
        /// productPriceTypeID is a string here, whereas SP_MW_ImportForosh_Daily takes the
        /// same-named value as a nullable int. Callers must format the value to suit each method.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Cmn.ForoshImport_Errors> SP_MW_ForoshDailyImport_Errors(Nullable<int> pakhshID, Nullable<int> foroshDateID, string tableName, string productPriceTypeID)
        {
            var pakhshIDParameter = pakhshID.HasValue ?
                new ObjectParameter("PakhshID", pakhshID) :
                new ObjectParameter("PakhshID", typeof(int));

            var foroshDateIDParameter = foroshDateID.HasValue ?
                new ObjectParameter("ForoshDateID", foroshDateID) :
                new ObjectParameter("ForoshDateID", typeof(int));

            // tableName is sent as an ordinary parameter value. This method builds no SQL from it.
            var tableNameParameter = tableName != null ?
                new ObjectParameter("TableName", tableName) :
                new ObjectParameter("TableName", typeof(string));

            var productPriceTypeIDParameter = productPriceTypeID != null ?
                new ObjectParameter("ProductPriceTypeID", productPriceTypeID) :
                new ObjectParameter("ProductPriceTypeID", typeof(string));

            return this.ExecuteFunction<Garratix.BusinessLogic.Cmn.ForoshImport_Errors>("SP_MW_ForoshDailyImport_Errors", pakhshIDParameter, foroshDateIDParameter, tableNameParameter, productPriceTypeIDParameter);
        }
    
        /// <summary>
        /// Six optional ints forwarded to the import procedure. The result is the affected-row
        /// count from the non-generic ExecuteFunction, and no rows are materialized.
        /// </summary>
        public int SP_MW_ImportForosh_Daily(Nullable<int> pakhshID, Nullable<int> foroshDateID, Nullable<int> salesType, Nullable<int> userID, Nullable<int> ProductPriceTypeID, Nullable<int> ChkPriceType)
        {
            var pakhshIDParameter = pakhshID.HasValue ?
                new ObjectParameter("PakhshID", pakhshID) :
                new ObjectParameter("PakhshID", typeof(int));

            var foroshDateIDParameter = foroshDateID.HasValue ?
                new ObjectParameter("ForoshDateID", foroshDateID) :
                new ObjectParameter("ForoshDateID", typeof(int));

            var salesTypeParameter = salesType.HasValue ?
                new ObjectParameter("SalesType", salesType) :
                new ObjectParameter("SalesType", typeof(int));

            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // ProductPriceTypeID and ChkPriceType are ordinary C# parameter names despite their
            // casing. Only the quoted strings are matched against the import.
            var ProductPriceTypeIDParameter = ProductPriceTypeID.HasValue ?
                new ObjectParameter("ProductPriceTypeID", ProductPriceTypeID) :
                new ObjectParameter("ProductPriceTypeID", typeof(int));

            var chkPriceTypeParameter = ChkPriceType.HasValue ?
                new ObjectParameter("ChkPriceType", ChkPriceType) :
                new ObjectParameter("ChkPriceType", typeof(int));

            return base.ExecuteFunction("SP_MW_ImportForosh_Daily", pakhshIDParameter, foroshDateIDParameter, salesTypeParameter, userIDParameter, ProductPriceTypeIDParameter, chkPriceTypeParameter);
        }

        /// <summary>
        /// One string of darokhane IDs is passed through unparsed. A null string sends NULL.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Darokhanes.DarokhanePointsSearch> SP_MW_GetPointsDarokhane(string darokhaneIDs)
        {
            var darokhaneIDsParameter = darokhaneIDs != null ?
                new ObjectParameter("DarokhaneIDs", darokhaneIDs) :
                new ObjectParameter("DarokhaneIDs", typeof(string));

            // DarokhanePointsSearch resolves through the using directive for
            // Garratix.BusinessLogic.Darokhanes, so it is the same type as the declared return
            // type.
            return this.ExecuteFunction<DarokhanePointsSearch>("SP_MW_GetPointsDarokhane", darokhaneIDsParameter);
        }
    
        /// <summary>
        /// Doctor counterpart of SP_MW_GetPointsDarokhane, with the same string handling.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Doctors.DoctorPointsSearch> SP_MW_GetPointsDoctor(string doctorIDs)
        {
            var doctorIDsParameter = doctorIDs != null ?
                new ObjectParameter("DoctorIDs", doctorIDs) :
                new ObjectParameter("DoctorIDs", typeof(string));

            return this.ExecuteFunction<DoctorPointsSearch>("SP_MW_GetPointsDoctor", doctorIDsParameter);
        }
    
        /// <summary>
        /// Hospital counterpart of the points lookups. hospitalIDs is forwarded as one string, and
        /// null becomes NULL.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Hospitals.HospitalPointsSearch> SP_MW_GetPointsHospital(string hospitalIDs)
        {
            var hospitalIDsParameter = hospitalIDs != null ?
                new ObjectParameter("HospitalIDs", hospitalIDs) :
                new ObjectParameter("HospitalIDs", typeof(string));

            return this.ExecuteFunction<HospitalPointsSearch>("SP_MW_GetPointsHospital", hospitalIDsParameter);
        }
    
        /// <summary>
        /// Same doctorID and userID handling as the grade lookups, materialized into
        /// DoctorAddressTakmili rows.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Doctors.DoctorAddressTakmili> SP_MW_DoctorAddress_Takmili(Nullable<int> doctorID, Nullable<int> userID)
        {
            var doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return this.ExecuteFunction<DoctorAddressTakmili>("SP_MW_DoctorAddress_Takmili", doctorIDParameter, userIDParameter);
        }
    
        /// <summary>
        /// A paged search. startIndex and recordNum pass through unchanged, so whether paging
        /// starts at 0 or 1 is decided by the procedure. totalCount is a caller-built
        /// ObjectParameter, and with a generic ExecuteFunction its Value is filled only after the
        /// returned ObjectResult has been read to the end. Reading it before then gives no count.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Darokhanes.HospitalsForDarokhane> SP_MW_GetAllHospitalsForDarokhane(Nullable<int> darokhaneID, string locationTreeCode, string hospitalName, string whereStr, Nullable<bool> isFirstLoad, Nullable<int> userID, Nullable<int> startIndex, Nullable<int> recordNum, ObjectParameter totalCount)
        {
            var darokhaneIDParameter = darokhaneID.HasValue ?
                new ObjectParameter("DarokhaneID", darokhaneID) :
                new ObjectParameter("DarokhaneID", typeof(int));

            var locationTreeCodeParameter = locationTreeCode != null ?
                new ObjectParameter("LocationTreeCode", locationTreeCode) :
                new ObjectParameter("LocationTreeCode", typeof(string));

            var hospitalNameParameter = hospitalName != null ?
                new ObjectParameter("HospitalName", hospitalName) :
                new ObjectParameter("HospitalName", typeof(string));

            // whereStr is sent as a plain string parameter. How it is applied is up to the
            // procedure.
            var whereStrParameter = whereStr != null ?
                new ObjectParameter("WhereStr", whereStr) :
                new ObjectParameter("WhereStr", typeof(string));

            // isFirstLoad null is sent as NULL, which stays distinct from false.
            var isFirstLoadParameter = isFirstLoad.HasValue ?
                new ObjectParameter("IsFirstLoad", isFirstLoad) :
                new ObjectParameter("IsFirstLoad", typeof(bool));

            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var startIndexParameter = startIndex.HasValue ?
                new ObjectParameter("StartIndex", startIndex) :
                new ObjectParameter("StartIndex", typeof(int));

            var recordNumParameter = recordNum.HasValue ?
                new ObjectParameter("RecordNum", recordNum) :
                new ObjectParameter("RecordNum", typeof(int));

            // totalCount goes last in the array, and the import must declare it with the name the
            // caller gave it.
            return this.ExecuteFunction<HospitalsForDarokhane>("SP_MW_GetAllHospitalsForDarokhane", darokhaneIDParameter, locationTreeCodeParameter, hospitalNameParameter, whereStrParameter, isFirstLoadParameter, userIDParameter, startIndexParameter, recordNumParameter, totalCount);
        }
    
        /// <summary>
        /// Same paged-search shape as SP_MW_GetAllHospitalsForDarokhane, keyed by doctorID and
        /// filtered by darokhaneName. totalCount again gets its value only after the result has
        /// been read completely.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Darokhanes.DarokhaneMoshrefSearch> SP_MW_DarokhaneMoshrefSearch(Nullable<int> doctorID, string locationTreeCode, string darokhaneName, string whereStr, Nullable<bool> isFirstLoad, Nullable<int> userID, Nullable<int> startIndex, Nullable<int> recordNum, ObjectParameter totalCount)
        {
            var doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            var locationTreeCodeParameter = locationTreeCode != null ?
                new ObjectParameter("LocationTreeCode", locationTreeCode) :
                new ObjectParameter("LocationTreeCode", typeof(string));

            var darokhaneNameParameter = darokhaneName != null ?
                new ObjectParameter("DarokhaneName", darokhaneName) :
                new ObjectParameter("DarokhaneName", typeof(string));

            var whereStrParameter = whereStr != null ?
                new ObjectParameter("WhereStr", whereStr) :
                new ObjectParameter("WhereStr", typeof(string));

            var isFirstLoadParameter = isFirstLoad.HasValue ?
                new ObjectParameter("IsFirstLoad", isFirstLoad) :
                new ObjectParameter("IsFirstLoad", typeof(bool));

            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var startIndexParameter = startIndex.HasValue ?
                new ObjectParameter("StartIndex", startIndex) :
                new ObjectParameter("StartIndex", typeof(int));

            var recordNumParameter = recordNum.HasValue ?
                new ObjectParameter("RecordNum", recordNum) :
                new ObjectParameter("RecordNum", typeof(int));

            // The parameter order mirrors the signature, with the caller's totalCount last.
            return this.ExecuteFunction<DarokhaneMoshrefSearch>("SP_MW_DarokhaneMoshrefSearch", doctorIDParameter, locationTreeCodeParameter, darokhaneNameParameter, whereStrParameter, isFirstLoadParameter, userIDParameter, startIndexParameter, recordNumParameter, totalCount);
        }
    }
}
