/*
 * Exposes stored procedures as typed methods on the Entity Framework object context, one wrapper
 * per procedure, grouped here around trees, action plans, routes, invoices and deletion. Each
 * wrapper turns its arguments into named ObjectParameter instances, using a value-bearing
 * parameter when an argument is present and a typed, valueless one when it is null, then calls
 * ExecuteFunction with the procedure's name. Wrappers with a row type return an ObjectResult that
 * is read from the database as the caller enumerates it. The others return the affected-row count
 * from ExecuteFunction, or drop it when declared void. Output values come back only through
 * ObjectParameter arguments that the caller creates and reads after the call. The wrappers keep no
 * state of their own beyond the context.
 */
namespace Garratix.BusinessLogic.Data {
    using System;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using Garratix.BusinessLogic.Doctors;
    
    public partial class GarratixObjectContext : ObjectContext
    {
        /// <summary>
        /// Reads the location tree for one user. The returned ObjectResult is read lazily from an
        /// open reader and can be enumerated only once, so a caller that needs the nodes twice has
        /// to copy them first, for example with ToList.
        /// </summary>
        public ObjectResult<Cmn.ComboTreeLocationNode> SP_MW_ComboTree_Location(Nullable<int> userID)
        {
            // The typeof(int) branch is what lets a null userID still reach the procedure: with no
            // value to infer a type from, the parameter needs a declared type, and it is then sent
            // as a database NULL rather than being left out.
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            // ExecuteFunction resolves the name against the function import defined for this
            // context, so the string must match that import, and each row is materialized as
            // Cmn.ComboTreeLocationNode.
            return ExecuteFunction<Cmn.ComboTreeLocationNode>("SP_MW_ComboTree_Location", userIDParameter);
        }

        /// <summary>
        /// Same single-argument pattern as the location tree, but rows are read as the shared
        /// Cmn.ComboTreeGenericNode type, which the tree wrappers that follow also return.
        /// </summary>
        public ObjectResult<Cmn.ComboTreeGenericNode> SP_MW_ComboTree_Pakhsh(Nullable<int> userID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            // Nothing is read from the database until the caller starts enumerating the result.
            return ExecuteFunction<Cmn.ComboTreeGenericNode>("SP_MW_ComboTree_Pakhsh", userIDParameter);
        }

        /// <summary>
        /// Product tree for one user; only the procedure name differs from the neighbouring tree
        /// wrappers.
        /// </summary>
        public ObjectResult<Cmn.ComboTreeGenericNode> SP_MW_ComboTree_Product(Nullable<int> userID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            return ExecuteFunction<Cmn.ComboTreeGenericNode>("SP_MW_ComboTree_Product", userIDParameter);
        }

        /// <summary>
        /// Tree wrapper for SP_MW_ComboTree_PubProduct, kept separate from the product tree because
        /// it calls a different procedure.
        /// </summary>
        public ObjectResult<Cmn.ComboTreeGenericNode> SP_MW_ComboTree_PubProduct(Nullable<int> userID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            return ExecuteFunction<Cmn.ComboTreeGenericNode>("SP_MW_ComboTree_PubProduct", userIDParameter);
        }

        /// <summary>
        /// Route tree for one user, returning generic nodes.
        /// </summary>
        public ObjectResult<Cmn.ComboTreeGenericNode> SP_MW_ComboTree_Route(Nullable<int> userID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            return ExecuteFunction<Cmn.ComboTreeGenericNode>("SP_MW_ComboTree_Route", userIDParameter);
        }

        /// <summary>
        /// Skill tree for one user, returning generic nodes.
        /// </summary>
        public ObjectResult<Cmn.ComboTreeGenericNode> SP_MW_ComboTree_Skill(Nullable<int> userID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            return ExecuteFunction<Cmn.ComboTreeGenericNode>("SP_MW_ComboTree_Skill", userIDParameter);
        }

        /// <summary>
        /// Tour tree for one user, returning generic nodes.
        /// </summary>
        public ObjectResult<Cmn.ComboTreeGenericNode> SP_MW_ComboTree_Tour(Nullable<int> userID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            return ExecuteFunction<Cmn.ComboTreeGenericNode>("SP_MW_ComboTree_Tour", userIDParameter);
        }

        /// <summary>
        /// Work-day tree for one user, returning generic nodes.
        /// </summary>
        public ObjectResult<Cmn.ComboTreeGenericNode> SP_MW_ComboTree_WorkDay(Nullable<int> userID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            return ExecuteFunction<Cmn.ComboTreeGenericNode>("SP_MW_ComboTree_WorkDay", userIDParameter);
        }
    
        /// <summary>
        /// Inserts one action plan from eleven inputs. The caller creates actionPlanID as an
        /// ObjectParameter whose name and type match the procedure's output, passes it in
        /// untouched, and reads its Value after this returns; the int result is the affected-row
        /// count, not the new identifier.
        /// </summary>
        public int SP_APP_ActionPlan_Ins(Nullable<int> nemaiandeID, Nullable<int> actionPlanTypeID, Nullable<int> startDateID, Nullable<int> clockSetID, Nullable<int> entityID, Nullable<int> entityObjectID, string description, Nullable<int> callTypeID, string startTime, string endTime, Nullable<int> actionPlanDeviceTypeID, ObjectParameter actionPlanID)
        {
            // Every nullable int below follows the same rule: a missing value is sent as a typed
            // NULL, so the procedure always receives all eleven inputs.
            var nemaiandeIDParameter = nemaiandeID.HasValue ?
                new ObjectParameter("NemaiandeID", nemaiandeID) :
                new ObjectParameter("NemaiandeID", typeof(int));
    
            var actionPlanTypeIDParameter = actionPlanTypeID.HasValue ?
                new ObjectParameter("ActionPlanTypeID", actionPlanTypeID) :
                new ObjectParameter("ActionPlanTypeID", typeof(int));
    
            // StartDateID is an int, so the start date travels as an identifier rather than a
            // DateTime.
            var startDateIDParameter = startDateID.HasValue ?
                new ObjectParameter("StartDateID", startDateID) :
                new ObjectParameter("StartDateID", typeof(int));
    
            var clockSetIDParameter = clockSetID.HasValue ?
                new ObjectParameter("ClockSetID", clockSetID) :
                new ObjectParameter("ClockSetID", typeof(int));
    
            var entityIDParameter = entityID.HasValue ?
                new ObjectParameter("EntityID", entityID) :
                new ObjectParameter("EntityID", typeof(int));
    
            var entityObjectIDParameter = entityObjectID.HasValue ?
                new ObjectParameter("EntityObjectID", entityObjectID) :
                new ObjectParameter("EntityObjectID", typeof(int));
    
            // String arguments are tested against null instead of HasValue; an empty string is
            // sent as an empty string, not turned into NULL.
            var descriptionParameter = description != null ?
                new ObjectParameter("Description", description) :
                new ObjectParameter("Description", typeof(string));
    
            var callTypeIDParameter = callTypeID.HasValue ?
                new ObjectParameter("CallTypeID", callTypeID) :
                new ObjectParameter("CallTypeID", typeof(int));
    
            // StartTime and EndTime are passed as plain strings; their format is not checked here,
            // so whatever text the caller supplies reaches the procedure unchanged.
            var startTimeParameter = startTime != null ?
                new ObjectParameter("StartTime", startTime) :
                new ObjectParameter("StartTime", typeof(string));
    
            var endTimeParameter = endTime != null ?
                new ObjectParameter("EndTime", endTime) :
                new ObjectParameter("EndTime", typeof(string));
    
            var actionPlanDeviceTypeIDParameter = actionPlanDeviceTypeID.HasValue ?
                new ObjectParameter("ActionPlanDeviceTypeID", actionPlanDeviceTypeID) :
                new ObjectParameter("ActionPlanDeviceTypeID", typeof(int));
    
            // The parameters are bound by the names given above, so renaming one without changing
            // the function import breaks the call even if the order stays the same.
            return ExecuteFunction("SP_APP_ActionPlan_Ins", nemaiandeIDParameter, actionPlanTypeIDParameter, startDateIDParameter, clockSetIDParameter, entityIDParameter, entityObjectIDParameter, descriptionParameter, callTypeIDParameter, startTimeParameter, endTimeParameter, actionPlanDeviceTypeIDParameter, actionPlanID);
        }
    
        /// <summary>
        /// Sends several action plans packed into the single string ActionPlanStr in one call. The
        /// layout of that string is fixed by the procedure, and because the method is void, the
        /// affected-row count returned by ExecuteFunction is dropped.
        /// </summary>
        public void SP_MW_ActionPlan_Plural_Ins(string ActionPlanStr, Nullable<int> InsertUserID)
        {
            var ActionPlanStrParameter = ActionPlanStr != null ?
                new ObjectParameter("ActionPlanStr", ActionPlanStr) :
                new ObjectParameter("ActionPlanStr", typeof(string));
    
            var InsertUserIDParameter = InsertUserID.HasValue ?
                new ObjectParameter("InsertUserID", InsertUserID) :
                new ObjectParameter("InsertUserID", typeof(int));
    
            ExecuteFunction("SP_MW_ActionPlan_Plural_Ins", ActionPlanStrParameter, InsertUserIDParameter);
        }
    
        /// <summary>
        /// Creates a route and reports its identifier through the caller-supplied RouteID output
        /// parameter. IsActive is a nullable int rather than a bool, so the caller passes the
        /// numeric value the procedure expects.
        /// </summary>
        public int SP_MW_Route_Ins(string Name, Nullable<int> InsertUserID, Nullable<int> IsActive, ObjectParameter RouteID)
        {
            var nameParameter = Name != null ?
                new ObjectParameter("Name", Name) :
                new ObjectParameter("Name", typeof(int));
    
            var insertUserIDParameter = InsertUserID.HasValue ?
                new ObjectParameter("InsertUserID", InsertUserID) :
                new ObjectParameter("InsertUserID", typeof(int));
    
            var isActiveParameter = IsActive.HasValue ?
                new ObjectParameter("IsActive", IsActive) :
                new ObjectParameter("IsActive", typeof(int));

            // The int returned is the affected-row count; the new route's identifier has to be
            // read from RouteID.Value after the call.
            return ExecuteFunction("SP_MW_Route_Ins", nameParameter, insertUserIDParameter, isActiveParameter, RouteID);
        }
    
        /// <summary>
        /// Searches routes one page at a time: StartIndex and RecordNum are forwarded as given, and
        /// TotalCount receives the procedure's output. Output parameters of a row-returning call
        /// are filled only once its reader is closed, so TotalCount.Value is not available until
        /// the returned rows have been fully enumerated or the result disposed.
        /// </summary>
        public ObjectResult<Cmn.RouteSearch> SP_MW_Route_Search(string Name, string DoctorIDs, string DarokhaneIDs, Nullable<int> IsActive, Nullable<int> StartIndex, Nullable<int> RecordNum, ObjectParameter TotalCount)
        {
            var nameParameter = Name != null ?
                new ObjectParameter("Name", Name) :
                new ObjectParameter("Name", typeof(string));
    
            // DoctorIDs and DarokhaneIDs each carry several identifiers in one string; no
            // splitting or checking happens on this side.
            var doctorIDsParameter = DoctorIDs != null ?
                new ObjectParameter("DoctorIDs", DoctorIDs) :
                new ObjectParameter("DoctorIDs", typeof(string));
    
            var darokhaneIDsParameter = DarokhaneIDs != null ?
                new ObjectParameter("DarokhaneIDs", DarokhaneIDs) :
                new ObjectParameter("DarokhaneIDs", typeof(string));
    
            var isActiveParameter = IsActive.HasValue ?
                new ObjectParameter("IsActive", IsActive) :
                new ObjectParameter("IsActive", typeof(int));
    
            // Null StartIndex or RecordNum is sent as NULL; how the procedure pages in that case
            // is up to the procedure.
            var startIndexParameter = StartIndex.HasValue ?
                new ObjectParameter("StartIndex", StartIndex) :
                new ObjectParameter("StartIndex", typeof(int));
    
            var recordNumParameter = RecordNum.HasValue ?
                new ObjectParameter("RecordNum", RecordNum) :
                new ObjectParameter("RecordNum", typeof(int));

            return ExecuteFunction<Cmn.RouteSearch>("SP_MW_Route_Search", nameParameter, doctorIDsParameter, darokhaneIDsParameter, isActiveParameter, startIndexParameter, recordNumParameter, TotalCount);
        }
    
        /// <summary>
        /// Searches user routes with the same paging contract as SP_MW_Route_Search, so TotalCount
        /// is read only after the rows have been consumed. The multi-valued filters are strings,
        /// while AccessTypeDfnID is a single nullable int.
        /// </summary>
        public ObjectResult<Cmn.UserRouteSearch> SP_MW_UserRoute_Search(string RouteIDs, string UserIDs, Nullable<int> AccessTypeDfnID, string WeekOfMonthDfnIDs, string DayOfWeekDfnIDs, string DayOfMonths, Nullable<int> StartIndex, Nullable<int> RecordNum, ObjectParameter TotalCount)
        {
            var routeIDsParameter = RouteIDs != null ?
                new ObjectParameter("RouteIDs", RouteIDs) :
                new ObjectParameter("RouteIDs", typeof(string));
    
            var userIDsParameter = UserIDs != null ?
                new ObjectParameter("UserIDs", UserIDs) :
                new ObjectParameter("UserIDs", typeof(string));
    
            var accessTypeDfnIDParameter = AccessTypeDfnID.HasValue ?
                new ObjectParameter("AccessTypeDfnID", AccessTypeDfnID) :
                new ObjectParameter("AccessTypeDfnID", typeof(int));
    
            // A null WeekOfMonthDfnIDs, DayOfWeekDfnIDs or DayOfMonths becomes a database NULL;
            // what NULL means as a filter is decided by the procedure.
            var weekOfMonthDfnIDsParameter = WeekOfMonthDfnIDs != null ?
                new ObjectParameter("WeekOfMonthDfnIDs", WeekOfMonthDfnIDs) :
                new ObjectParameter("WeekOfMonthDfnIDs", typeof(string));
    
            var dayOfWeekDfnIDsParameter = DayOfWeekDfnIDs != null ?
                new ObjectParameter("DayOfWeekDfnIDs", DayOfWeekDfnIDs) :
                new ObjectParameter("DayOfWeekDfnIDs", typeof(string));
    
            var dayOfMonthsParameter = DayOfMonths != null ?
                new ObjectParameter("DayOfMonths", DayOfMonths) :
                new ObjectParameter("DayOfMonths", typeof(string));
    
            var startIndexParameter = StartIndex.HasValue ?
                new ObjectParameter("StartIndex", StartIndex) :
                new ObjectParameter("StartIndex", typeof(int));
    
            var recordNumParameter = RecordNum.HasValue ?
                new ObjectParameter("RecordNum", RecordNum) :
                new ObjectParameter("RecordNum", typeof(int));
    
            // The returned ObjectResult holds a database reader open until it is enumerated or
            // disposed.
            return ExecuteFunction<Cmn.UserRouteSearch>("SP_MW_UserRoute_Search", routeIDsParameter, userIDsParameter, accessTypeDfnIDParameter, weekOfMonthDfnIDsParameter, dayOfWeekDfnIDsParameter, dayOfMonthsParameter, startIndexParameter, recordNumParameter, TotalCount);
        }
    
        /// <summary>
        /// Changes the detail rows of one invoice in a single call, with all details encoded in
        /// Str_Detail, and returns the affected-row count reported by ExecuteFunction.
        /// </summary>
        public int SP_MW_DarokhaneVisitInvoiceDetail_Ins_Del(Nullable<int> DarokhaneVisitInvoiceID, string Str_Detail, Nullable<int> InsertUserID)
        {
            var darokhaneVisitInvoiceIDParameter = DarokhaneVisitInvoiceID.HasValue ?
                new ObjectParameter("DarokhaneVisitInvoiceID", DarokhaneVisitInvoiceID) :
                new ObjectParameter("DarokhaneVisitInvoiceID", typeof(int));
    
            var str_DetailParameter = Str_Detail != null ?
                new ObjectParameter("Str_Detail", Str_Detail) :
                new ObjectParameter("Str_Detail", typeof(int));
    
            var insertUserIDParameter = InsertUserID.HasValue ?
                new ObjectParameter("InsertUserID", InsertUserID) :
                new ObjectParameter("InsertUserID", typeof(int));

            // Argument order matches the signature: invoice identifier, detail string, then the
            // acting user.
            return ExecuteFunction("SP_MW_DarokhaneVisitInvoiceDetail_Ins_Del", darokhaneVisitInvoiceIDParameter, str_DetailParameter, insertUserIDParameter);
        }

        /// <summary>
        /// Sets the status of one invoice to InvoiceStatusDfnID on behalf of InsertUserID,
        /// returning the affected-row count.
        /// </summary>
        public int SP_MW_DarokhaneVisitInvoice_Status_Up(Nullable<int> DarokhaneVisitInvoiceID, Nullable<int> InvoiceStatusDfnID, Nullable<int> InsertUserID)
        {
            var darokhaneVisitInvoiceIDParameter = DarokhaneVisitInvoiceID.HasValue ?
                new ObjectParameter("DarokhaneVisitInvoiceID", DarokhaneVisitInvoiceID) :
                new ObjectParameter("DarokhaneVisitInvoiceID", typeof(int));
    
            var invoiceStatusDfnIDParameter = InvoiceStatusDfnID.HasValue ?
                new ObjectParameter("InvoiceStatusDfnID", InvoiceStatusDfnID) :
                new ObjectParameter("InvoiceStatusDfnID", typeof(int));
    
            var insertUserIDParameter = InsertUserID.HasValue ?
                new ObjectParameter("InsertUserID", InsertUserID) :
                new ObjectParameter("InsertUserID", typeof(int));

            return ExecuteFunction("SP_MW_DarokhaneVisitInvoice_Status_Up", darokhaneVisitInvoiceIDParameter, invoiceStatusDfnIDParameter, insertUserIDParameter);
        }

        /// <summary>
        /// Deletes one route on behalf of UserID and returns the affected-row count; a null RouteID
        /// is still sent, as a typed NULL.
        /// </summary>
        public int SP_MW_Route_Del(Nullable<int> RouteID, Nullable<int> UserID)
        {
            var routeIDParameter = RouteID.HasValue ?
                new ObjectParameter("RouteID", RouteID) :
                new ObjectParameter("RouteID", typeof(int));

            var userIDParameter = UserID.HasValue ?
                new ObjectParameter("UserID", UserID) :
                new ObjectParameter("UserID", typeof(int));

            return ExecuteFunction(" SP_MW_Route_Del", routeIDParameter, userIDParameter);
        }

        /// <summary>
        /// Deletes one user-route link on behalf of UserID and returns the affected-row count.
        /// </summary>
        public int SP_MW_UserRoute_Del(Nullable<int> UserRouteID, Nullable<int> UserID)
        {
            var userRouteIDParameter = UserRouteID.HasValue ?
                new ObjectParameter("UserRouteID", UserRouteID) :
                new ObjectParameter("UserRouteID", typeof(int));

            var userIDParameter = UserID.HasValue ?
                new ObjectParameter("UserID", UserID) :
                new ObjectParameter("UserID", typeof(int));

            return ExecuteFunction(" SP_MW_UserRoute_Del", userRouteIDParameter, userIDParameter);
        }
    
        /// <summary>
        /// Passes UserRouteStr together with the optional input UserRouteID. The resulting
        /// identifier comes back only through the caller-created UserRouteID_Result output
        /// parameter, since the method is void and drops the affected-row count.
        /// </summary>
        public void SP_MW_UserRoute_InsUp(string UserRouteStr, Nullable<int> CurrentUserID, Nullable<int> UserRouteID, ObjectParameter UserRouteID_Result)
        {
            var userRouteStrParameter = UserRouteStr != null ?
                new ObjectParameter("UserRouteStr", UserRouteStr) :
                new ObjectParameter("UserRouteStr", typeof(string));
    
            var currentUserIDParameter = CurrentUserID.HasValue ?
                new ObjectParameter("CurrentUserID", CurrentUserID) :
                new ObjectParameter("CurrentUserID", typeof(int));
    
            // UserRouteID is input only; this method never writes to it, so the result must be
            // read from UserRouteID_Result.
            var userRouteIDParameter = UserRouteID.HasValue ?
                new ObjectParameter("UserRouteID", UserRouteID) :
                new ObjectParameter("UserRouteID", typeof(int));

            ExecuteFunction("SP_MW_UserRoute_InsUp", userRouteStrParameter, currentUserIDParameter, userRouteIDParameter, UserRouteID_Result);
        }

        /// <summary>
        /// Reads rows for one user between two date identifiers. StartDateID and EndDateID are ints
        /// rather than DateTime values, and either may be null, in which case it is sent as a typed
        /// NULL.
        /// </summary>
        public ObjectResult<Cmn.DoctorDarokhaneCalcRoute> SP_MW_Get_Doctor_Darokhane_CalcRoute(Nullable<int> UserID, Nullable<int> StartDateID, Nullable<int> EndDateID)
        {
            var userIDParameter = UserID.HasValue ?
                new ObjectParameter("UserID", UserID) :
                new ObjectParameter("UserID", typeof(int));
    
            var startDateIDParameter = StartDateID.HasValue ?
                new ObjectParameter("StartDateID", StartDateID) :
                new ObjectParameter("StartDateID", typeof(int));
    
            var endDateIDParameter = EndDateID.HasValue ?
                new ObjectParameter("EndDateID", EndDateID) :
                new ObjectParameter("EndDateID", typeof(int));
    
            return ExecuteFunction<Cmn.DoctorDarokhaneCalcRoute>("SP_MW_Get_Doctor_Darokhane_CalcRoute", userIDParameter, startDateIDParameter, endDateIDParameter);
        }
    
        /// <summary>
        /// Lists sale rows matching the filters, one page at a time, with TotalCount filled once
        /// the rows have been read. ForoshDelete_Preview is named without the Cmn prefix that the
        /// other result types carry, so it resolves through this namespace or the using directives.
        /// </summary>
        public ObjectResult<ForoshDelete_Preview> SP_MW_ForoshDelete_Preview(Nullable<int> UserID, Nullable<int> SalesType, string Str_PakhshMarkazID, string Str_ProductGroupProductID, Nullable<int> ForoshDateID_From, Nullable<int> ForoshDateID_To, Nullable<int> StartIndex, Nullable<int> RecordNum, ObjectParameter TotalCount)
        {
            var userIDParameter = UserID.HasValue ?
                new ObjectParameter("UserID", UserID) :
                new ObjectParameter("UserID", typeof(int));
    
            var salesTypeParameter = SalesType.HasValue ?
                new ObjectParameter("SalesType", SalesType) :
                new ObjectParameter("SalesType", typeof(int));
    
            // Str_PakhshMarkazID and Str_ProductGroupProductID each carry a set of identifiers in
            // one string, passed through unchanged.
            var str_PakhshMarkazIDParameter = Str_PakhshMarkazID != null ?
                new ObjectParameter("Str_PakhshMarkazID", Str_PakhshMarkazID) :
                new ObjectParameter("Str_PakhshMarkazID", typeof(string));
    
            var str_ProductGroupProductIDParameter = Str_ProductGroupProductID != null ?
                new ObjectParameter("Str_ProductGroupProductID", Str_ProductGroupProductID) :
                new ObjectParameter("Str_ProductGroupProductID", typeof(string));
    
            // The date range is given as two int identifiers, From and To, each of which may be
            // null.
            var foroshDateID_FromParameter = ForoshDateID_From.HasValue ?
                new ObjectParameter("ForoshDateID_From", ForoshDateID_From) :
                new ObjectParameter("ForoshDateID_From", typeof(int));
    
            var foroshDateID_ToParameter = ForoshDateID_To.HasValue ?
                new ObjectParameter("ForoshDateID_To", ForoshDateID_To) :
                new ObjectParameter("ForoshDateID_To", typeof(int));
    
            var startIndexParameter = StartIndex.HasValue ?
                new ObjectParameter("StartIndex", StartIndex) :
                new ObjectParameter("StartIndex", typeof(int));
    
            var recordNumParameter = RecordNum.HasValue ?
                new ObjectParameter("RecordNum", RecordNum) :
                new ObjectParameter("RecordNum", typeof(int));
    
            return ExecuteFunction<ForoshDelete_Preview>("SP_MW_ForoshDelete_Preview", userIDParameter, salesTypeParameter, str_PakhshMarkazIDParameter, str_ProductGroupProductIDParameter, foroshDateID_FromParameter, foroshDateID_ToParameter, startIndexParameter, recordNumParameter, TotalCount);
        }
    
        /// <summary>
        /// Runs the deletion with the same five filter arguments, in the same order, as the preview
        /// method, but without the user or paging values, and returns the affected-row count.
        /// </summary>
        public int SP_MW_ForoshDelete(Nullable<int> SalesType, string Str_PakhshMarkazID, string Str_ProductGroupProductID, Nullable<int> ForoshDateID_From, Nullable<int> ForoshDateID_To)
        {
            var salesTypeParameter = SalesType.HasValue ?
                new ObjectParameter("SalesType", SalesType) :
                new ObjectParameter("SalesType", typeof(int));
    
            // String filters keep their exact text; only a null reference becomes a database NULL.
            var str_PakhshMarkazIDParameter = Str_PakhshMarkazID != null ?
                new ObjectParameter("Str_PakhshMarkazID", Str_PakhshMarkazID) :
                new ObjectParameter("Str_PakhshMarkazID", typeof(string));
    
            var str_ProductGroupProductIDParameter = Str_ProductGroupProductID != null ?
                new ObjectParameter("Str_ProductGroupProductID", Str_ProductGroupProductID) :
                new ObjectParameter("Str_ProductGroupProductID", typeof(string));
    
            var foroshDateID_FromParameter = ForoshDateID_From.HasValue ?
                new ObjectParameter("ForoshDateID_From", ForoshDateID_From) :
                new ObjectParameter("ForoshDateID_From", typeof(int));
    
            var foroshDateID_ToParameter = ForoshDateID_To.HasValue ?
                new ObjectParameter("ForoshDateID_To", ForoshDateID_To) :
                new ObjectParameter("ForoshDateID_To", typeof(int));
    
            return ExecuteFunction(" SP_MW_ForoshDelete", salesTypeParameter, str_PakhshMarkazIDParameter, str_ProductGroupProductIDParameter, foroshDateID_FromParameter, foroshDateID_ToParameter);
        }
    }
}
