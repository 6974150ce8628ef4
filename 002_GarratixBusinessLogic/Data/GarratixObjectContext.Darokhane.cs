/*
 * Exposes a set of stored procedures as typed methods on the partial object context, so callers
 * can run them without building parameters by hand. Each method turns every argument into an
 * ObjectParameter, sending a null argument as a typed NULL, then passes them with the procedure's
 * name to ExecuteFunction and returns its int result. Two methods also take an ObjectParameter
 * built by the caller, which the procedure fills in, so its Value is read after the call returns.
 * The methods share no state beyond the context and its connection, and none needs another to be
 * called first.
 */
using System.Data.Objects;

namespace Garratix.BusinessLogic.Data
{
    /*
     * SP_MW_ActionPlan_Ins
     * SP_MW_Darokhane_Ins
     * SP_MW_Darokhane_Up
     * SP_MW_Darokhane_Del
     * SP_MW_DarokhaneHospital_Del
     * SP_MW_DarokhaneHamayesh_InsDel
     * SP_MW_DoctorProductAdoption_InsUp
     * SP_MW_FavoriteDarokhane_Ins
     * SP_MW_FavoriteDarokhane_Del
     * SP_MW_DarokhaneTradeZone_InsDel
     * SP_MW_DoctorTradeZone_InsDel
     * SP_MW_FavoriteDarokhane_InsDel
     * SP_MW_Route_Up
     *
     */

    public partial class GarratixObjectContext : ObjectContext
    {

        /// <summary>
        /// Forwards its 27 arguments unchanged to SP_MW_ActionPlan_Ins and checks none of them. Any
        /// rule about which fields must be set together, for a given opType or entityID, is left to
        /// the procedure. The returned int is what ExecuteFunction reports for a call that maps no
        /// result set: the number of rows affected, as given by the data provider.
        /// </summary>
        public int SP_MW_ActionPlan_Ins(int? userID, string iDs, int? actionPlanTypeID, byte? actionPlanClockSetID, int? callTypeID, int? startDateID, int? toDateID, string startTime, string endTime, byte? entityID, int? entityObjectID, short? pri, int? nemaiandeID, int? confirmUserID, int? recommendUserID, bool? isConfirmed, string entityMsg, bool? isActive, int? entityVisitID, int? entityVisitAddressID, int? entityVisitLocationID, int? entityVisitDateID, int? entityVisitTourID, byte? entityVisitClockSetID, string description, int? actionPlanStatusDfnID, int? opType)
        {
            // Every parameter is built with the same pattern. A present value becomes a parameter
            // that carries it. A null becomes a parameter declared only by its type, because a
            // null carries no type of its own; its Value stays null, so the database receives
            // NULL. For example, userID = 0 has a value, so 0 is sent, not NULL.
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // Only a null reference falls back to the typed NULL. An empty string "" is sent as an
            // empty string. The text is passed whole, and this method does no splitting or parsing
            // of it.
            var iDsParameter = iDs != null ?
                new ObjectParameter("IDs", iDs) :
                new ObjectParameter("IDs", typeof(string));

            var actionPlanTypeIDParameter = actionPlanTypeID.HasValue ?
                new ObjectParameter("ActionPlanTypeID", actionPlanTypeID) :
                new ObjectParameter("ActionPlanTypeID", typeof(int));

            // This parameter is declared as byte both when it has a value and when it is null, so
            // it agrees with the byte? argument. A caller that holds an int has to cast, and a
            // byte cannot carry a value above 255.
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

            // The start and end times travel as plain strings. No format check happens here, so a
            // malformed time only surfaces if the procedure rejects it.
            var startTimeParameter = startTime != null ?
                new ObjectParameter("StartTime", startTime) :
                new ObjectParameter("StartTime", typeof(string));

            var endTimeParameter = endTime != null ?
                new ObjectParameter("EndTime", endTime) :
                new ObjectParameter("EndTime", typeof(string));

            var entityIDParameter = entityID.HasValue ?
                new ObjectParameter("EntityID", entityID) :
                new ObjectParameter("EntityID", typeof(byte));

            var entityObjectIDParameter = entityObjectID.HasValue ?
                new ObjectParameter("EntityObjectID", entityObjectID) :
                new ObjectParameter("EntityObjectID", typeof(int));

            // Pri is a short, so its declared type for a null is short as well, matching the
            // nullable argument.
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

            // For bool? arguments, false and null are different. false is sent as a real false,
            // while null sends NULL. The procedure decides what a NULL flag means.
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

            var opTypeParameter = opType.HasValue ?
                new ObjectParameter("OpType", opType) :
                new ObjectParameter("OpType", typeof(int));

            // The procedure name must match a function import in the model. The names given to the
            // ObjectParameter constructors, not the C# argument names, are what identify each
            // value to the import.
            return ExecuteFunction("SP_MW_ActionPlan_Ins", userIDParameter, iDsParameter, actionPlanTypeIDParameter, actionPlanClockSetIDParameter, callTypeIDParameter, startDateIDParameter, toDateIDParameter, startTimeParameter, endTimeParameter, entityIDParameter, entityObjectIDParameter, priParameter, nemaiandeIDParameter, confirmUserIDParameter, recommendUserIDParameter, isConfirmedParameter, entityMsgParameter, isActiveParameter, entityVisitIDParameter, entityVisitAddressIDParameter, entityVisitLocationIDParameter, entityVisitDateIDParameter, entityVisitTourIDParameter, entityVisitClockSetIDParameter, descriptionParameter, actionPlanStatusDfnIDParameter, opTypeParameter);
        }

        /// <summary>
        /// Sends one doctor's product adoption data as a single string, along with a visit date
        /// that is also a string rather than a DateTime. Both strings pass through with no parsing
        /// or format check at this layer.
        /// </summary>
        public int SP_MW_DoctorProductAdoption_InsUp(int? doctorID, string doctorProductAdoptionsStr, int? nemaiandeID, string visitDate, int? userID)
        {
            // A null doctorID sends NULL, so the procedure alone decides how to handle a call with
            // no doctor.
            var doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            var doctorProductAdoptionsStrParameter = doctorProductAdoptionsStr != null ?
                new ObjectParameter("DoctorProductAdoptionsStr", doctorProductAdoptionsStr) :
                new ObjectParameter("DoctorProductAdoptionsStr", typeof(string));

            var nemaiandeIDParameter = nemaiandeID.HasValue ?
                new ObjectParameter("NemaiandeID", nemaiandeID) :
                new ObjectParameter("NemaiandeID", typeof(int));

            var visitDateParameter = visitDate != null ?
                new ObjectParameter("VisitDate", visitDate) :
                new ObjectParameter("VisitDate", typeof(string));

            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // Returns the affected-row count from ExecuteFunction. Nothing else comes back, so a
            // caller learns nothing about which adoptions were inserted and which were updated.
            return ExecuteFunction("SP_MW_DoctorProductAdoption_InsUp", doctorIDParameter, doctorProductAdoptionsStrParameter, nemaiandeIDParameter, visitDateParameter, userIDParameter);
        }

        /// <summary>
        /// Takes darokhaneID first and userID second, the reverse of the favorite methods below. A
        /// caller passing positional int values must keep this order, because swapping two ints
        /// still compiles.
        /// </summary>
        public int SP_MW_Darokhane_Del(int? darokhaneID, int? userID)
        {
            var darokhaneIDParameter = darokhaneID.HasValue ?
                new ObjectParameter("DarokhaneID", darokhaneID) :
                new ObjectParameter("DarokhaneID", typeof(int));

            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // If darokhaneID is null, the call still runs with NULL, and the returned row count is
            // the only sign of what happened.
            return ExecuteFunction("SP_MW_Darokhane_Del", darokhaneIDParameter, userIDParameter);
        }

        /// <summary>
        /// Takes userID first and darokhaneID second. SP_MW_FavoriteDarokhane_Ins below uses the
        /// same order, so the two calls can share argument lists.
        /// </summary>
        public int SP_MW_FavoriteDarokhane_Del(int? userID, int? darokhaneID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var darokhaneIDParameter = darokhaneID.HasValue ?
                new ObjectParameter("DarokhaneID", darokhaneID) :
                new ObjectParameter("DarokhaneID", typeof(int));

            // The result is the affected-row count, so 0 can mean there was no matching favorite
            // row to remove.
            return ExecuteFunction("SP_MW_FavoriteDarokhane_Del", userIDParameter, darokhaneIDParameter);
        }

        /// <summary>
        /// Uses the same two parameters, with the same names and order, as
        /// SP_MW_FavoriteDarokhane_Del. Only the procedure name differs.
        /// </summary>
        public int SP_MW_FavoriteDarokhane_Ins(int? userID, int? darokhaneID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var darokhaneIDParameter = darokhaneID.HasValue ?
                new ObjectParameter("DarokhaneID", darokhaneID) :
                new ObjectParameter("DarokhaneID", typeof(int));

            return ExecuteFunction("SP_MW_FavoriteDarokhane_Ins", userIDParameter, darokhaneIDParameter);
        }

        /// <summary>
        /// Takes both a single userID and a userIDs string. The string goes to the procedure as one
        /// value, with no parsing here, alongside the darokhaneID.
        /// </summary>
        public int SP_MW_FavoriteDarokhane_InsDel(int? userID, int? darokhaneID, string userIDs)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var darokhaneIDParameter = darokhaneID.HasValue ?
                new ObjectParameter("DarokhaneID", darokhaneID) :
                new ObjectParameter("DarokhaneID", typeof(int));

            // An empty userIDs string is sent as "", not NULL. Passing null instead sends a typed
            // NULL, and the procedure may treat the two differently.
            var userIDsParameter = userIDs != null ?
                new ObjectParameter("UserIDs", userIDs) :
                new ObjectParameter("UserIDs", typeof(string));

            return ExecuteFunction("SP_MW_FavoriteDarokhane_InsDel", userIDParameter, darokhaneIDParameter, userIDsParameter);
        }

        /// <summary>
        /// Forwards an update to SP_MW_Darokhane_Up and passes through the caller's ObjectParameter
        /// output. After ExecuteFunction returns, output.Value holds what the procedure wrote. The
        /// caller must create output with the name and type the function import declares for that
        /// parameter.
        /// </summary>
        public int SP_MW_Darokhane_Up(int? darokhaneID, string name, string moases, string masoleFani, string modireKharid, string masoleForosh, int? gradeID, bool? isActive, int? darokhaneTypeDfnID, int? actionTypeID, string darokhaneDesc, string webSite, int? userID, string economicCodeEn, string seller, string malek, string darokhaneDataDesc, int? replaceDarokhaneId, ObjectParameter output)
        {
            var darokhaneIDParameter = darokhaneID.HasValue ?
                new ObjectParameter("DarokhaneID", darokhaneID) :
                new ObjectParameter("DarokhaneID", typeof(int));

            var nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            var moasesParameter = moases != null ?
                new ObjectParameter("Moases", moases) :
                new ObjectParameter("Moases", typeof(string));

            var masoleFaniParameter = masoleFani != null ?
                new ObjectParameter("MasoleFani", masoleFani) :
                new ObjectParameter("MasoleFani", typeof(string));

            var modireKharidParameter = modireKharid != null ?
                new ObjectParameter("ModireKharid", modireKharid) :
                new ObjectParameter("ModireKharid", typeof(string));

            var masoleForoshParameter = masoleForosh != null ?
                new ObjectParameter("MasoleForosh", masoleForosh) :
                new ObjectParameter("MasoleForosh", typeof(string));

            // GradeID, DarokhaneTypeDfnID and ActionTypeID are nullable ints. Passing 0 sends 0,
            // while passing null sends NULL.
            var gradeIDParameter = gradeID.HasValue ?
                new ObjectParameter("GradeID", gradeID) :
                new ObjectParameter("GradeID", typeof(int));

            var isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            var darokhaneTypeDfnIDParameter = darokhaneTypeDfnID.HasValue ?
                new ObjectParameter("DarokhaneTypeDfnID", darokhaneTypeDfnID) :
                new ObjectParameter("DarokhaneTypeDfnID", typeof(int));

            var actionTypeIDParameter = actionTypeID.HasValue ?
                new ObjectParameter("ActionTypeID", actionTypeID) :
                new ObjectParameter("ActionTypeID", typeof(int));

            var darokhaneDescParameter = darokhaneDesc != null ?
                new ObjectParameter("DarokhaneDesc", darokhaneDesc) :
                new ObjectParameter("DarokhaneDesc", typeof(string));

            var webSiteParameter = webSite != null ?
                new ObjectParameter("WebSite", webSite) :
                new ObjectParameter("WebSite", typeof(string));

            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var economicCodeEnParameter = economicCodeEn != null ?
                new ObjectParameter("EconomicCodeEn", economicCodeEn) :
                new ObjectParameter("EconomicCodeEn", typeof(string));

            var sellerParameter = seller != null ?
                new ObjectParameter("Seller", seller) :
                new ObjectParameter("Seller", typeof(string));

            var malekParameter = malek != null ?
                new ObjectParameter("Malek", malek) :
                new ObjectParameter("Malek", typeof(string));

            // The C# argument darokhaneDataDesc is sent under the parameter name DataDesc. The
            // name in the constructor is the one that must match the function import.
            var darokhaneDataDescParameter = darokhaneDataDesc != null ?
                new ObjectParameter("DataDesc", darokhaneDataDesc) :
                new ObjectParameter("DataDesc", typeof(string));

            // The C# argument replaceDarokhaneId is sent as ReplaceDarokhaneID. Here too, only the
            // string passed to the constructor has to match the function import.
            var replaceDarokhaneIdParameter = replaceDarokhaneId.HasValue ?
                new ObjectParameter("ReplaceDarokhaneID", replaceDarokhaneId) :
                new ObjectParameter("ReplaceDarokhaneID", typeof(int));

            // The caller's parameter object is passed through as it is, with nothing changed. Its
            // Value is filled in by the call, so the caller reads it only after this method
            // returns.
            var currValParameter = output;

            return ExecuteFunction("SP_MW_Darokhane_Up", darokhaneIDParameter, nameParameter, moasesParameter, masoleFaniParameter, modireKharidParameter, masoleForoshParameter, gradeIDParameter, isActiveParameter, darokhaneTypeDfnIDParameter, actionTypeIDParameter, darokhaneDescParameter, webSiteParameter, userIDParameter, economicCodeEnParameter, sellerParameter, malekParameter, darokhaneDataDescParameter, replaceDarokhaneIdParameter, currValParameter);
        }

        /// <summary>
        /// Takes the same descriptive fields as SP_MW_Darokhane_Up, minus the leading DarokhaneID
        /// value. Instead, it takes a caller-built ObjectParameter named darokhaneID in last place.
        /// Keeping the two parameter lists aligned matters when a field is added to one procedure.
        /// </summary>
        public int SP_MW_Darokhane_Ins(string name, string moases, string masoleFani, string modireKharid, string masoleForosh, int? gradeID, bool? isActive, int? darokhaneTypeDfnID, int? actionTypeID, string darokhaneDesc, string webSite, int? userID, string economicCodeEn, string seller, string malek, string darokhaneDataDesc, int? replaceDarokhaneId, ObjectParameter darokhaneID)
        {
            var nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            var moasesParameter = moases != null ?
                new ObjectParameter("Moases", moases) :
                new ObjectParameter("Moases", typeof(string));

            var masoleFaniParameter = masoleFani != null ?
                new ObjectParameter("MasoleFani", masoleFani) :
                new ObjectParameter("MasoleFani", typeof(string));

            var modireKharidParameter = modireKharid != null ?
                new ObjectParameter("ModireKharid", modireKharid) :
                new ObjectParameter("ModireKharid", typeof(string));

            var masoleForoshParameter = masoleForosh != null ?
                new ObjectParameter("MasoleForosh", masoleForosh) :
                new ObjectParameter("MasoleForosh", typeof(string));

            var gradeIDParameter = gradeID.HasValue ?
                new ObjectParameter("GradeID", gradeID) :
                new ObjectParameter("GradeID", typeof(int));

            var isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            var darokhaneTypeDfnIDParameter = darokhaneTypeDfnID.HasValue ?
                new ObjectParameter("DarokhaneTypeDfnID", darokhaneTypeDfnID) :
                new ObjectParameter("DarokhaneTypeDfnID", typeof(int));

            var actionTypeIDParameter = actionTypeID.HasValue ?
                new ObjectParameter("ActionTypeID", actionTypeID) :
                new ObjectParameter("ActionTypeID", typeof(int));

            var darokhaneDescParameter = darokhaneDesc != null ?
                new ObjectParameter("DarokhaneDesc", darokhaneDesc) :
                new ObjectParameter("DarokhaneDesc", typeof(string));

            var webSiteParameter = webSite != null ?
                new ObjectParameter("WebSite", webSite) :
                new ObjectParameter("WebSite", typeof(string));

            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var economicCodeEnParameter = economicCodeEn != null ?
                new ObjectParameter("EconomicCodeEn", economicCodeEn) :
                new ObjectParameter("EconomicCodeEn", typeof(string));

            var sellerParameter = seller != null ?
                new ObjectParameter("Seller", seller) :
                new ObjectParameter("Seller", typeof(string));

            var malekParameter = malek != null ?
                new ObjectParameter("Malek", malek) :
                new ObjectParameter("Malek", typeof(string));

            // The DataDesc and ReplaceDarokhaneID names are repeated exactly as in
            // SP_MW_Darokhane_Up. A rename in the model has to be made in both methods.
            var darokhaneDataDescParameter = darokhaneDataDesc != null ?
                new ObjectParameter("DataDesc", darokhaneDataDesc) :
                new ObjectParameter("DataDesc", typeof(string));

            var replaceDarokhaneIdParameter = replaceDarokhaneId.HasValue ?
                new ObjectParameter("ReplaceDarokhaneID", replaceDarokhaneId) :
                new ObjectParameter("ReplaceDarokhaneID", typeof(int));

            // darokhaneID is the caller's own ObjectParameter, passed through unchanged. After the
            // call, the caller reads its Value to get what the procedure returned in it.
            return ExecuteFunction("SP_MW_Darokhane_Ins", nameParameter, moasesParameter, masoleFaniParameter, modireKharidParameter, masoleForoshParameter, gradeIDParameter, isActiveParameter, darokhaneTypeDfnIDParameter, actionTypeIDParameter, darokhaneDescParameter, webSiteParameter, userIDParameter, economicCodeEnParameter, sellerParameter, malekParameter, darokhaneDataDescParameter, replaceDarokhaneIdParameter, darokhaneID);
        }

        /// <summary>
        /// Uses PascalCase argument names, unlike the other methods. It takes IsActive as a
        /// nullable int rather than a bool, so the caller passes a number, such as 1 or 0, instead
        /// of true or false.
        /// </summary>
        public int SP_MW_Route_Up(int? RouteID,string Name,int? EditUserID,int? IsActive)
        {
            var routeIDParameter = RouteID.HasValue ?
                new ObjectParameter("RouteID", RouteID) :
                new ObjectParameter("RouteID", typeof(int));


            // A null Name sends NULL, while an empty string sends "". The procedure sees these as
            // different inputs.
            var nameParameter = Name != null ?
              new ObjectParameter("Name", Name) :
              new ObjectParameter("Name", typeof(string));


            var editUserIDParameter = EditUserID.HasValue ?
                new ObjectParameter("EditUserID", EditUserID) :
                new ObjectParameter("EditUserID", typeof(int));

            // This IsActive is declared as int, not bool as in SP_MW_ActionPlan_Ins and the
            // Darokhane methods. The typed NULL therefore matches an int procedure parameter.
            var isActiveParameter = IsActive.HasValue ?
                new ObjectParameter("IsActive", IsActive) :
                new ObjectParameter("IsActive", typeof(int));

            // Returns the row count from ExecuteFunction. A count of 0 can mean no route matched
            // RouteID.
            return ExecuteFunction("SP_MW_Route_Up", routeIDParameter, nameParameter, editUserIDParameter, isActiveParameter);
        }

        /// <summary>
        /// Sends one darokhane's trade zone IDs as a single string. userID comes first and
        /// darokhaneID second, followed by the list.
        /// </summary>
        public int SP_MW_DarokhaneTradeZone_InsDel(int? userID, int? darokhaneID, string tradeZoneIDs)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var darokhaneIDParameter = darokhaneID.HasValue ?
                new ObjectParameter("DarokhaneID", darokhaneID) :
                new ObjectParameter("DarokhaneID", typeof(int));

            // The ID list is passed as one string with no parsing here. null and "" reach the
            // procedure as NULL and an empty string respectively.
            var tradeZoneIDsParameter = tradeZoneIDs != null ?
                new ObjectParameter("TradeZoneIDs", tradeZoneIDs) :
                new ObjectParameter("TradeZoneIDs", typeof(string));

            return ExecuteFunction("SP_MW_DarokhaneTradeZone_InsDel", userIDParameter, darokhaneIDParameter, tradeZoneIDsParameter);
        }

        /// <summary>
        /// Same shape as SP_MW_DarokhaneTradeZone_InsDel, but keyed by doctorID. The three
        /// parameters come in the same order, so the two calls differ only in the entity they name.
        /// </summary>
        public int SP_MW_DoctorTradeZone_InsDel(int? userID, int? doctorID, string tradeZoneIDs)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            var tradeZoneIDsParameter = tradeZoneIDs != null ?
                new ObjectParameter("TradeZoneIDs", tradeZoneIDs) :
                new ObjectParameter("TradeZoneIDs", typeof(string));

            return ExecuteFunction("SP_MW_DoctorTradeZone_InsDel", userIDParameter, doctorIDParameter, tradeZoneIDsParameter);
        }

        /// <summary>
        /// Same shape as the trade zone methods, with the string carrying hamayesh IDs for one
        /// darokhane. The list is forwarded whole to the procedure.
        /// </summary>
        public int SP_MW_DarokhaneHamayesh_InsDel(int? userID, int? darokhaneID, string hamayeshIDs)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var darokhaneIDParameter = darokhaneID.HasValue ?
                new ObjectParameter("DarokhaneID", darokhaneID) :
                new ObjectParameter("DarokhaneID", typeof(int));

            var hamayeshIDsParameter = hamayeshIDs != null ?
                new ObjectParameter("HamayeshIDs", hamayeshIDs) :
                new ObjectParameter("HamayeshIDs", typeof(string));

            return ExecuteFunction("SP_MW_DarokhaneHamayesh_InsDel", userIDParameter, darokhaneIDParameter, hamayeshIDsParameter);
        }

        /// <summary>
        /// Takes darokhaneID, hospitalID and then userID, putting the acting user last, unlike the
        /// InsDel methods that put userID first. All three are ints, so a misordered positional
        /// call still compiles.
        /// </summary>
        public int SP_MW_DarokhaneHospital_Del(int? darokhaneID, int? hospitalID, int? userID)
        {
            var darokhaneIDParameter = darokhaneID.HasValue ?
                new ObjectParameter("DarokhaneID", darokhaneID) :
                new ObjectParameter("DarokhaneID", typeof(int));

            var hospitalIDParameter = hospitalID.HasValue ?
                new ObjectParameter("HospitalID", hospitalID) :
                new ObjectParameter("HospitalID", typeof(int));

            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // The affected-row count is the only result. 0 can mean there was no matching
            // darokhane and hospital pair.
            return ExecuteFunction("SP_MW_DarokhaneHospital_Del", darokhaneIDParameter, hospitalIDParameter, userIDParameter);
        }
    }
}
