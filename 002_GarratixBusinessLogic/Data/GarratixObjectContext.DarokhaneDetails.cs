/*
 * Calls database stored procedures through the shared object context, one wrapper method per
 * procedure, for pharmacy, hospital, doctor, visit and action-plan records. Each method wraps its
 * arguments into named ObjectParameter instances. A null argument becomes a typed parameter with
 * no value, and the method passes the procedure name and parameters to
 * ObjectContext.ExecuteFunction. Methods returning int get the affected-row count from the
 * non-generic overload. Methods returning ObjectResult stream rows mapped onto a complex type. The
 * methods share only the context and need no call order, but caller-supplied ObjectParameter
 * arguments receive output values that the caller reads back afterwards.
 */
namespace Garratix.BusinessLogic.Data
{
    using System;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Xml.Serialization;

    /// <summary>
    /// There are no comments for Garratix.BusinessLogic.Data.GarratixObjectContext in the schema.
    /// </summary>
    public partial class GarratixObjectContext : ObjectContext
    {
        /// <summary>
        /// There are no comments for SP_MW_DarokhaneHospital_Ins in the schema.
        /// </summary>
        public int SP_MW_DarokhaneHospital_Ins(Nullable<int> darokhaneID, Nullable<int> hospitalID, Nullable<int> userID, ObjectParameter iD)
        {
            // When the nullable has a value, the parameter carries that int. Otherwise the
            // overload taking a Type creates a valueless parameter of type int, so the procedure
            // still receives DarokhaneID, as a database null. For example, null yields DarokhaneID
            // = NULL and 12 yields DarokhaneID = 12.
            var darokhaneIDParameter = darokhaneID.HasValue ?
                new ObjectParameter("DarokhaneID", darokhaneID) :
                new ObjectParameter("DarokhaneID", typeof(int));

            // The name string is what ties this value to the procedure parameter declared for the
            // function import, so it must match that declaration exactly. Renaming it here without
            // changing the model breaks the call.
            var hospitalIDParameter = hospitalID.HasValue ?
                new ObjectParameter("HospitalID", hospitalID) :
                new ObjectParameter("HospitalID", typeof(int));

            // UserID follows the same null-to-typed-null rule and is passed by nearly every
            // procedure in this file.
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // The caller's iD parameter is passed as is rather than wrapped, so the caller must
            // create it with the name and type the function import expects. After this returns,
            // iD.Value holds whatever the procedure wrote, and the int result is the affected-row
            // count reported by ExecuteFunction.
            return ExecuteFunction("SP_MW_DarokhaneHospital_Ins", darokhaneIDParameter, hospitalIDParameter, userIDParameter, iD);
        }

        /// <summary>
        /// There are no comments for SP_MW_DarokhaneAddress_Del in the schema.
        /// </summary>
        public int SP_MW_DarokhaneAddress_Del(Nullable<int> darokhaneID, Nullable<int> darokhaneAddressID, Nullable<int> userID)
        {
            // Both the pharmacy and the address identifiers go to the procedure. A null in either
            // one reaches it as a database null rather than being rejected here.
            var darokhaneIDParameter = darokhaneID.HasValue ?
                new ObjectParameter("DarokhaneID", darokhaneID) :
                new ObjectParameter("DarokhaneID", typeof(int));

            var darokhaneAddressIDParameter = darokhaneAddressID.HasValue ?
                new ObjectParameter("DarokhaneAddressID", darokhaneAddressID) :
                new ObjectParameter("DarokhaneAddressID", typeof(int));

            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // Parameters are supplied in the order the procedure import declares them. The
            // returned count depends only on what the procedure reports.
            return ExecuteFunction("SP_MW_DarokhaneAddress_Del", darokhaneIDParameter, darokhaneAddressIDParameter, userIDParameter);
        }

        /// <summary>
        /// There are no comments for SP_MW_DarokhaneTime_InsUpDel in the schema.
        /// </summary>
        public int SP_MW_DarokhaneTime_InsUpDel(Nullable<int> darokhaneID, Nullable<int> idForTime, string timeType, string darokhaneTimesStr, Nullable<int> userID)
        {
            // The method takes an identifier, a type string and a serialized times string, and
            // hands all three to one procedure. That procedure decides between insert, update and
            // delete; this code does none of that.
            var darokhaneIDParameter = darokhaneID.HasValue ?
                new ObjectParameter("DarokhaneID", darokhaneID) :
                new ObjectParameter("DarokhaneID", typeof(int));

            var idForTimeParameter = idForTime.HasValue ?
                new ObjectParameter("IdForTime", idForTime) :
                new ObjectParameter("IdForTime", typeof(int));

            // Only a null reference takes the typed-null branch. An empty string is not null, so
            // it is sent as a string value.
            var timeTypeParameter = timeType != null ?
                new ObjectParameter("TimeType", timeType) :
                new ObjectParameter("TimeType", typeof(string));

            // The times string passes through unchanged, and nothing here checks its format. Its
            // layout is whatever the stored procedure parses.
            var darokhaneTimesStrParameter = darokhaneTimesStr != null ?
                new ObjectParameter("DarokhaneTimesStr", darokhaneTimesStr) :
                new ObjectParameter("DarokhaneTimesStr", typeof(string));

            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // The five parameters are built independently, so any combination of nulls is accepted
            // and forwarded. The int result is the affected-row count.
            return ExecuteFunction("SP_MW_DarokhaneTime_InsUpDel", darokhaneIDParameter, idForTimeParameter, timeTypeParameter, darokhaneTimesStrParameter, userIDParameter);
        }

        /// <summary>
        /// There are no comments for SP_MW_DarokhaneContactInfo_InsUpDel in the schema.
        /// </summary>
        public int SP_MW_DarokhaneContactInfo_InsUpDel(Nullable<int> darokhaneID, Nullable<int> personelTypeID, string insertedStr, string updatedStr, string deletedStr, Nullable<int> userID)
        {
            // The pharmacy and personnel-type identifiers scope which contact rows the three
            // change strings apply to.
            var darokhaneIDParameter = darokhaneID.HasValue ?
                new ObjectParameter("DarokhaneID", darokhaneID) :
                new ObjectParameter("DarokhaneID", typeof(int));

            var personelTypeIDParameter = personelTypeID.HasValue ?
                new ObjectParameter("PersonelTypeID", personelTypeID) :
                new ObjectParameter("PersonelTypeID", typeof(int));

            // Inserted, updated and deleted rows arrive as three separate strings. Passing null
            // for one of them sends a database null for that group only, while the other two
            // groups are still sent.
            var insertedStrParameter = insertedStr != null ?
                new ObjectParameter("InsertedStr", insertedStr) :
                new ObjectParameter("InsertedStr", typeof(string));

            var updatedStrParameter = updatedStr != null ?
                new ObjectParameter("UpdatedStr", updatedStr) :
                new ObjectParameter("UpdatedStr", typeof(string));

            var deletedStrParameter = deletedStr != null ?
                new ObjectParameter("DeletedStr", deletedStr) :
                new ObjectParameter("DeletedStr", typeof(string));

            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // All six parameters are sent in one procedure call, so each requested change is
            // handed over in a single database round trip.
            return ExecuteFunction("SP_MW_DarokhaneContactInfo_InsUpDel", darokhaneIDParameter, personelTypeIDParameter, insertedStrParameter, updatedStrParameter, deletedStrParameter, userIDParameter);
        }

        /// <summary>
        /// There are no comments for SP_MW_DoctorDarokhane_InsDel in the schema.
        /// </summary>
        public int SP_MW_DoctorDarokhane_InsDel(Nullable<int> userID, Nullable<int> darokhaneID, string doctorIDs)
        {
            // UserID comes first in this method's signature and in the call, unlike most methods
            // here. The call must keep the procedure's declared order.
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var darokhaneIDParameter = darokhaneID.HasValue ?
                new ObjectParameter("DarokhaneID", darokhaneID) :
                new ObjectParameter("DarokhaneID", typeof(int));

            // DoctorIDs is one string carrying several identifiers. Splitting it and choosing
            // between insert and delete happen in the procedure, not here.
            var doctorIDsParameter = doctorIDs != null ?
                new ObjectParameter("DoctorIDs", doctorIDs) :
                new ObjectParameter("DoctorIDs", typeof(string));

            // The return value is the affected-row count from the procedure call.
            return ExecuteFunction("SP_MW_DoctorDarokhane_InsDel", userIDParameter, darokhaneIDParameter, doctorIDsParameter);
        }

        /// <summary>
        /// There are no comments for SP_MW_VisitDarokhaneSearch in the schema.
        /// </summary>
        public ObjectResult<global::Garratix.BusinessLogic.Darokhanes.VisitDarokhaneSearch> SP_MW_VisitDarokhaneSearch(string name, string moases, Nullable<int> actionType, Nullable<int> userID, string locationRes, string locationIDStr, string userRes, Nullable<int> darokhaneID, Nullable<int> NemaiandeID, Nullable<int> startIndex, Nullable<int> recordNum, ObjectParameter totalCount)
        {
            // The search takes text filters and numeric filters. Each null filter is sent as a
            // typed database null, and the procedure alone decides what a null filter means.
            var nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            var moasesParameter = moases != null ?
                new ObjectParameter("Moases", moases) :
                new ObjectParameter("Moases", typeof(string));

            var actionTypeParameter = actionType.HasValue ?
                new ObjectParameter("ActionType", actionType) :
                new ObjectParameter("ActionType", typeof(int));

            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var locationResParameter = locationRes != null ?
                new ObjectParameter("LocationRes", locationRes) :
                new ObjectParameter("LocationRes", typeof(string));

            var locationIDStrParameter = locationIDStr != null ?
                new ObjectParameter("LocationIDStr", locationIDStr) :
                new ObjectParameter("LocationIDStr", typeof(string));

            var userResParameter = userRes != null ?
                new ObjectParameter("UserRes", userRes) :
                new ObjectParameter("UserRes", typeof(string));

            var darokhaneIDParameter = darokhaneID.HasValue ?
                new ObjectParameter("DarokhaneID", darokhaneID) :
                new ObjectParameter("DarokhaneID", typeof(int));

            var nemaiandeIDParameter = NemaiandeID.HasValue ?
                new ObjectParameter("NemaiandeID", NemaiandeID) :
                new ObjectParameter("NemaiandeID", typeof(int));

            // StartIndex and RecordNum are passed straight through for paging, with no range
            // check. A caller that wants every row must know how the procedure handles null or
            // zero values here.
            var startIndexParameter = startIndex.HasValue ?
                new ObjectParameter("StartIndex", startIndex) :
                new ObjectParameter("StartIndex", typeof(int));

            var recordNumParameter = recordNum.HasValue ?
                new ObjectParameter("RecordNum", recordNum) :
                new ObjectParameter("RecordNum", typeof(int));

            // The generic overload returns an ObjectResult over the procedure's rows, mapped onto
            // VisitDarokhaneSearch. That result can be enumerated only once. The caller's
            // totalCount output parameter is filled only after those rows have been fully read, so
            // reading totalCount.Value before enumerating the result gives no count.
            return base.ExecuteFunction<global::Garratix.BusinessLogic.Darokhanes.VisitDarokhaneSearch>("SP_MW_VisitDarokhaneSearch", nameParameter, moasesParameter, actionTypeParameter, userIDParameter, locationResParameter, locationIDStrParameter, userResParameter, darokhaneIDParameter, nemaiandeIDParameter, startIndexParameter, recordNumParameter, totalCount);
        }

        /// <summary>
        /// There are no comments for SP_MW_DarokhaneProductAdoption_InsUp in the schema.
        /// </summary>
        public int SP_MW_DarokhaneProductAdoption_InsUp(Nullable<int> darokhaneID, string darokhaneProductAdoptionsStr, Nullable<int> nemaiandeID, string visitDate, Nullable<int> userID)
        {
            // The adoption list, the representative identifier and the visit date are all handed
            // to one insert-or-update procedure.
            var darokhaneIDParameter = darokhaneID.HasValue ?
                new ObjectParameter("DarokhaneID", darokhaneID) :
                new ObjectParameter("DarokhaneID", typeof(int));

            var darokhaneProductAdoptionsStrParameter = darokhaneProductAdoptionsStr != null ?
                new ObjectParameter("DarokhaneProductAdoptionsStr", darokhaneProductAdoptionsStr) :
                new ObjectParameter("DarokhaneProductAdoptionsStr", typeof(string));

            var nemaiandeIDParameter = nemaiandeID.HasValue ?
                new ObjectParameter("NemaiandeID", nemaiandeID) :
                new ObjectParameter("NemaiandeID", typeof(int));

            // VisitDate is sent as a plain string, not a DateTime, so the date format is set by
            // what the procedure accepts. Nothing here parses or validates it.
            var visitDateParameter = visitDate != null ?
                new ObjectParameter("VisitDate", visitDate) :
                new ObjectParameter("VisitDate", typeof(string));

            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // The int result is the affected-row count. Parse errors in the adoption string or the
            // date surface only as database exceptions raised from this call.
            return ExecuteFunction("SP_MW_DarokhaneProductAdoption_InsUp", darokhaneIDParameter, darokhaneProductAdoptionsStrParameter, nemaiandeIDParameter, visitDateParameter, userIDParameter);
        }

        /// <summary>
        /// There are no comments for SP_MW_DarokhaneVisit_Del in the schema.
        /// </summary>
        public int SP_MW_DarokhaneVisit_Del(Nullable<int> userID, Nullable<int> entityVisitID)
        {
            // A null entity visit identifier is still sent, as a typed database null, instead of
            // the call being skipped.
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var entityVisitIDParameter = entityVisitID.HasValue ?
                new ObjectParameter("EntityVisitID", entityVisitID) :
                new ObjectParameter("EntityVisitID", typeof(int));

            // This method and the doctor-visit delete below build the same two parameters, UserID
            // and EntityVisitID. Only the procedure name differs, so which one is called decides
            // which kind of visit is removed.
            return ExecuteFunction("SP_MW_DarokhaneVisit_Del", userIDParameter, entityVisitIDParameter);
        }

        /// <summary>
        /// There are no comments for SP_MW_DoctorVisit_Del in the schema.
        /// </summary>
        public int SP_MW_DoctorVisit_Del(Nullable<int> userID, Nullable<int> entityVisitID)
        {
            // UserID is sent alongside the visit identifier with the same null handling.
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var entityVisitIDParameter = entityVisitID.HasValue ?
                new ObjectParameter("EntityVisitID", entityVisitID) :
                new ObjectParameter("EntityVisitID", typeof(int));

            // The return value is the affected-row count from the doctor-visit delete procedure.
            return ExecuteFunction("SP_MW_DoctorVisit_Del", userIDParameter, entityVisitIDParameter);
        }

        /// <summary>
        /// There are no comments for SP_MW_ActionPlan_Ins_Single in the schema.
        /// </summary>
        public int SP_MW_ActionPlan_Ins_Single(Nullable<int> userID, Nullable<int> actionPlanTypeID, Nullable<byte> actionPlanClockSetID, Nullable<int> callTypeID, Nullable<int> startDateID, Nullable<int> toDateID, Nullable<global::System.TimeSpan> startTime, Nullable<global::System.TimeSpan> endTime, Nullable<byte> entityID, Nullable<int> entityObjectID, Nullable<short> pri, Nullable<int> nemaiandeID, Nullable<int> confirmUserID, Nullable<int> recommendUserID, Nullable<bool> isConfirmed, string entityMsg, Nullable<bool> isActive, Nullable<int> entityVisitID, Nullable<int> entityVisitAddressID, Nullable<int> entityVisitLocationID, Nullable<int> entityVisitDateID, Nullable<int> entityVisitTourID, Nullable<byte> entityVisitClockSetID, string description, Nullable<int> actionPlanStatusDfnID, Nullable<int> actionPlanDeviceTypeID, ObjectParameter actionPlanID)
        {
            // This method forwards twenty-six values plus a caller-owned output parameter. Each
            // value follows the same rule as the rest of the file: a value if present, otherwise a
            // typed database null.
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var actionPlanTypeIDParameter = actionPlanTypeID.HasValue ?
                new ObjectParameter("ActionPlanTypeID", actionPlanTypeID) :
                new ObjectParameter("ActionPlanTypeID", typeof(int));

            // Several identifiers here are byte-typed, so they hold 0 to 255. A caller holding an
            // int must narrow it before the call. The null branch declares the parameter as byte
            // so the database type still matches.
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

            // Start and end times travel as TimeSpan values. A null one is declared with the
            // TimeSpan type so the procedure receives a typed null time.
            var startTimeParameter = startTime.HasValue ?
                new ObjectParameter("StartTime", startTime) :
                new ObjectParameter("StartTime", typeof(global::System.TimeSpan));

            var endTimeParameter = endTime.HasValue ?
                new ObjectParameter("EndTime", endTime) :
                new ObjectParameter("EndTime", typeof(global::System.TimeSpan));

            var entityIDParameter = entityID.HasValue ?
                new ObjectParameter("EntityID", entityID) :
                new ObjectParameter("EntityID", typeof(byte));

            var entityObjectIDParameter = entityObjectID.HasValue ?
                new ObjectParameter("EntityObjectID", entityObjectID) :
                new ObjectParameter("EntityObjectID", typeof(int));

            // Pri is a short, and the priority value passes through with no range check.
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

            var isConfirmedParameter = isConfirmed.HasValue ?
                new ObjectParameter("IsConfirmed", isConfirmed) :
                new ObjectParameter("IsConfirmed", typeof(bool));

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

            var actionPlanDeviceTypeIDParameter = actionPlanDeviceTypeID.HasValue ?
                new ObjectParameter("ActionPlanDeviceTypeID", actionPlanDeviceTypeID) :
                new ObjectParameter("ActionPlanDeviceTypeID", typeof(int));

            // The argument list must stay in the procedure's declared order, with the caller's
            // actionPlanID output last. After this returns, actionPlanID.Value holds what the
            // procedure assigned, and the int result is the affected-row count.
            return ExecuteFunction("SP_MW_ActionPlan_Ins_Single", userIDParameter, actionPlanTypeIDParameter, actionPlanClockSetIDParameter, callTypeIDParameter, startDateIDParameter, toDateIDParameter, startTimeParameter, endTimeParameter, entityIDParameter, entityObjectIDParameter, priParameter, nemaiandeIDParameter, confirmUserIDParameter, recommendUserIDParameter, isConfirmedParameter, entityMsgParameter, isActiveParameter, entityVisitIDParameter, entityVisitAddressIDParameter, entityVisitLocationIDParameter, entityVisitDateIDParameter, entityVisitTourIDParameter, entityVisitClockSetIDParameter, descriptionParameter, actionPlanStatusDfnIDParameter, actionPlanDeviceTypeIDParameter, actionPlanID);
        }

        /// <summary>
        /// There are no comments for SP_MW_GetWeekDates in the schema.
        /// </summary>
        public ObjectResult<global::Garratix.BusinessLogic.Doctors.WeekDate> SP_MW_GetWeekDates(Nullable<int> weekType)
        {
            // This parameter name is lowercase "weekType", unlike the capitalised names elsewhere.
            // It must stay exactly as the function import declares it.
            var weekTypeParameter = weekType.HasValue ?
                new ObjectParameter("weekType", weekType) :
                new ObjectParameter("weekType", typeof(int));

            // The method returns rows mapped onto WeekDate through a single-use ObjectResult, so
            // the caller should copy the rows if it needs them more than once.
            return base.ExecuteFunction<global::Garratix.BusinessLogic.Doctors.WeekDate>("SP_MW_GetWeekDates", weekTypeParameter);
        }

        /// <summary>
        /// There are no comments for SP_MW_FavoriteHospital_Del in the schema.
        /// </summary>
        public int SP_MW_FavoriteHospital_Del(Nullable<int> userID, Nullable<int> hospitalID)
        {
            // The delete and insert favourite-hospital methods take the same user and hospital
            // pair and differ only in the procedure called.
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var hospitalIDParameter = hospitalID.HasValue ?
                new ObjectParameter("HospitalID", hospitalID) :
                new ObjectParameter("HospitalID", typeof(int));

            // The return value is the affected-row count, which is how a caller can tell whether
            // the delete matched a favourite.
            return ExecuteFunction("SP_MW_FavoriteHospital_Del", userIDParameter, hospitalIDParameter);
        }

        /// <summary>
        /// There are no comments for SP_MW_FavoriteHospital_Ins in the schema.
        /// </summary>
        public int SP_MW_FavoriteHospital_Ins(Nullable<int> userID, Nullable<int> hospitalID)
        {
            // The user and hospital pair is built as in the delete above, so the same two values
            // can be passed to either method.
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var hospitalIDParameter = hospitalID.HasValue ?
                new ObjectParameter("HospitalID", hospitalID) :
                new ObjectParameter("HospitalID", typeof(int));

            // The return value is the affected-row count from the insert procedure.
            return ExecuteFunction("SP_MW_FavoriteHospital_Ins", userIDParameter, hospitalIDParameter);
        }

        /// <summary>
        /// There are no comments for SP_MW_FavoriteHospital_InsDel in the schema.
        /// </summary>
        public int SP_MW_FavoriteHospital_InsDel(Nullable<int> userID, Nullable<int> hospitalID, string userIDs)
        {
            // This variant adds a string of user identifiers next to the single user and hospital
            // pair. Splitting the string and choosing between insert and delete are left to the
            // procedure.
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var hospitalIDParameter = hospitalID.HasValue ?
                new ObjectParameter("HospitalID", hospitalID) :
                new ObjectParameter("HospitalID", typeof(int));

            // A null UserIDs string goes as a typed database null, which the procedure receives
            // alongside the other two values.
            var userIDsParameter = userIDs != null ?
                new ObjectParameter("UserIDs", userIDs) :
                new ObjectParameter("UserIDs", typeof(string));

            // The return value is the affected-row count from the combined insert-and-delete
            // procedure.
            return ExecuteFunction("SP_MW_FavoriteHospital_InsDel", userIDParameter, hospitalIDParameter, userIDsParameter);
        }

        /// <summary>
        /// There are no comments for SP_MW_Hospital_Del in the schema.
        /// </summary>
        public int SP_MW_Hospital_Del(Nullable<int> hospitalID, Nullable<int> userID)
        {
            // The hospital identifier comes before UserID in this call, the reverse of the
            // favourite-hospital methods. Argument order must follow each procedure's own
            // declaration.
            var hospitalIDParameter = hospitalID.HasValue ?
                new ObjectParameter("HospitalID", hospitalID) :
                new ObjectParameter("HospitalID", typeof(int));

            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // The return value is the affected-row count from the hospital delete procedure.
            return ExecuteFunction("SP_MW_Hospital_Del", hospitalIDParameter, userIDParameter);
        }

        /// <summary>
        /// There are no comments for SP_MW_Rpt_DoctorSearch in the schema.
        /// </summary>
        public ObjectResult<global::Garratix.BusinessLogic.ComplexTypes.Rpt_DoctorSearch> SP_MW_Rpt_DoctorSearch(string displayName, string favoriteUserID, string locationIDStr, Nullable<int> reportUserID, string address)
        {
            // All filters for this report search are optional. Null ones are sent as typed
            // database nulls for the procedure to interpret.
            var displayNameParameter = displayName != null ?
                new ObjectParameter("DisplayName", displayName) :
                new ObjectParameter("DisplayName", typeof(string));

            // FavoriteUserID is a string here, although its name resembles the int identifiers
            // elsewhere. It is forwarded without conversion.
            var favoriteUserIDParameter = favoriteUserID != null ?
                new ObjectParameter("FavoriteUserID", favoriteUserID) :
                new ObjectParameter("FavoriteUserID", typeof(string));

            var locationIDStrParameter = locationIDStr != null ?
                new ObjectParameter("LocationIDStr", locationIDStr) :
                new ObjectParameter("LocationIDStr", typeof(string));

            var reportUserIDParameter = reportUserID.HasValue ?
                new ObjectParameter("ReportUserID", reportUserID) :
                new ObjectParameter("ReportUserID", typeof(int));

            var addressParameter = address != null ?
                new ObjectParameter("Address", address) :
                new ObjectParameter("Address", typeof(string));

            // The rows come back as Rpt_DoctorSearch through a forward-only, single-use
            // ObjectResult.
            return base.ExecuteFunction<global::Garratix.BusinessLogic.ComplexTypes.Rpt_DoctorSearch>("SP_MW_Rpt_DoctorSearch", displayNameParameter, favoriteUserIDParameter, locationIDStrParameter, reportUserIDParameter, addressParameter);
        }

        /// <summary>
        /// There are no comments for SP_MW_DoctorVisit_Up in the schema.
        /// </summary>
        public int SP_MW_DoctorVisit_Up(Nullable<int> userID, Nullable<byte> clockSetID, string visitTime, string visitDesc, Nullable<int> doctorVisitID)
        {
            // ClockSetID is byte-typed, as in the action-plan method, so its values are limited to
            // 0 to 255.
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var clockSetIDParameter = clockSetID.HasValue ?
                new ObjectParameter("ClockSetID", clockSetID) :
                new ObjectParameter("ClockSetID", typeof(byte));

            // Visit time and description are strings passed through unchanged, so any time format
            // is the procedure's concern.
            var visitTimeParameter = visitTime != null ?
                new ObjectParameter("VisitTime", visitTime) :
                new ObjectParameter("VisitTime", typeof(string));

            var visitDescParameter = visitDesc != null ?
                new ObjectParameter("VisitDesc", visitDesc) :
                new ObjectParameter("VisitDesc", typeof(string));

            var doctorVisitIDParameter = doctorVisitID.HasValue ?
                new ObjectParameter("DoctorVisitID", doctorVisitID) :
                new ObjectParameter("DoctorVisitID", typeof(int));

            // DoctorVisitID is sent last, matching the procedure's declared order. The int result
            // is the affected-row count, so a value of zero shows that no visit row was updated.
            return ExecuteFunction("SP_MW_DoctorVisit_Up", userIDParameter, clockSetIDParameter, visitTimeParameter, visitDescParameter, doctorVisitIDParameter);
        }
    }
}
