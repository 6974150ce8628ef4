/*
 * Exposes a set of database stored procedures as typed methods on GarratixObjectContext, a partial
 * ObjectContext, so callers can run them without building commands themselves. Every method
 * follows the same path. Each argument becomes a named ObjectParameter, and the parameters are
 * handed to base.ExecuteFunction under the procedure's name. A missing argument (a null string, or
 * a nullable without a value) becomes a typed parameter that carries no value. Methods that return
 * rows use the generic ExecuteFunction and give back an ObjectResult of a mapped element type; the
 * rest use the non-generic overload and return its integer. The methods keep no state of their own
 * beyond the shared context, so they can be called in any order, but an ObjectResult should be
 * read while the context is still open.
 */
namespace Garratix.BusinessLogic.Data
{
    using System;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Xml.Serialization;
	using Garratix.BusinessLogic.Doctors;
	using Garratix.BusinessLogic.Darokhanes;
	using Garratix.BusinessLogic.QGs;
    using Garratix.BusinessLogic.Profile;
    using Garratix.BusinessLogic.Cmn;


    #region Contexts
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class GarratixObjectContext : ObjectContext
    {
        #region Function Imports
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// <param name="doctorID">No Metadata Documentation available.</param>
        /// <param name="visitAddress">No Metadata Documentation available.</param>
        /// <param name="hospitalID">No Metadata Documentation available.</param>
        /// <param name="doctorBuildingID">No Metadata Documentation available.</param>
        /// <param name="skillID">No Metadata Documentation available.</param>
        /// <param name="isMissedCall">No Metadata Documentation available.</param>
        /// <param name="callTypeID">No Metadata Documentation available.</param>
        /// <param name="clockSetID">No Metadata Documentation available.</param>
        /// <param name="locationID">No Metadata Documentation available.</param>
        /// <param name="nemaiandeID">No Metadata Documentation available.</param>
        /// <param name="visitDateID">No Metadata Documentation available.</param>
        /// <param name="visitTime">No Metadata Documentation available.</param>
        /// <param name="doubleNemaiandeID">No Metadata Documentation available.</param>
        /// <param name="visitImportanceDfnID">No Metadata Documentation available.</param>
        /// <param name="tourID">No Metadata Documentation available.</param>
        /// <param name="tourVisitSubTourID">No Metadata Documentation available.</param>
        /// <param name="isPubVisit">No Metadata Documentation available.</param>
        /// <param name="visitDesc">No Metadata Documentation available.</param>
        /// <param name="visitFromActionPlanID">No Metadata Documentation available.</param>
        /// <param name="userID">No Metadata Documentation available.</param>
        /// <param name="subTourTypeID">No Metadata Documentation available.</param>
        /// <param name="tourVisitPackNum">No Metadata Documentation available.</param>
        /// <param name="tourVisitProductsStr">No Metadata Documentation available.</param>
        /// <param name="tourVisitPubProductsStr">No Metadata Documentation available.</param>
        /// <param name="InvoiceStr">No Metadata Documentation available.</param>
        /// <param name="isOutOfTourPubProduct">No Metadata Documentation available.</param>
        /// <param name="tourVisitProductIDsStr">No Metadata Documentation available.</param>
        /// <param name="tourVisitPubProductIDsStr">No Metadata Documentation available.</param>
        /// <param name="dotorProductAdoptionsStr">No Metadata Documentation available.</param>
        /// <param name="doctorProductGradesStr">No Metadata Documentation available.</param>
        /// <param name="doctorDepartmentGradeStr">No Metadata Documentation available.</param>
        /// <param name="lAT">No Metadata Documentation available.</param>
        /// <param name="lANG">No Metadata Documentation available.</param>
        /// <param name="clientDateID">No Metadata Documentation available.</param>
        /// <param name="clientStartTime">No Metadata Documentation available.</param>
        /// <param name="clientEndTime">No Metadata Documentation available.</param>
        /// <param name="visitDeviceTypeID">No Metadata Documentation available.</param>
        /// <param name="routeID">No Metadata Documentation available.</param>
        /// <param name="formAnswersStr">No Metadata Documentation available.</param>
        /// <param name="addressLAT">No Metadata Documentation available.</param>
        /// <param name="addressLANG">No Metadata Documentation available.</param>
        /// <param name="tourVersionID">No Metadata Documentation available.</param>
        /// <param name="pubProductOverDraftStr">No Metadata Documentation available.</param>
        /// <param name="doctorVisitID">No Metadata Documentation available.</param>
        public int SP_MW_DoctorVisit_Ins(Nullable<int> doctorID, string visitAddress, Nullable<int> hospitalID, Nullable<int> doctorBuildingID, Nullable<int> skillID, Nullable<bool> isMissedCall, Nullable<int> callTypeID, Nullable<byte> clockSetID, Nullable<int> locationID, Nullable<int> nemaiandeID, Nullable<int> visitDateID, string visitTime, Nullable<int> doubleNemaiandeID, Nullable<int> visitImportanceDfnID, Nullable<int> tourID, Nullable<int> tourVisitSubTourID, Nullable<bool> isPubVisit, string visitDesc, Nullable<int> visitFromActionPlanID, Nullable<int> userID, Nullable<int> subTourTypeID, Nullable<int> tourVisitPackNum, string tourVisitProductsStr, string tourVisitPubProductsStr, string InvoiceStr, Nullable<int> isOutOfTourPubProduct, string tourVisitProductIDsStr, string tourVisitPubProductIDsStr, string dotorProductAdoptionsStr, string doctorProductGradesStr, string doctorDepartmentGradeStr, Nullable<double> lAT, Nullable<double> lANG, Nullable<int> clientDateID, string clientStartTime, string clientEndTime, Nullable<int> visitDeviceTypeID, Nullable<int> routeID, string formAnswersStr, Nullable<double> addressLAT, Nullable<double> addressLANG, int tourVersionID, string pubProductOverDraftStr, ObjectParameter doctorVisitID)
        {
            // Inserts one visit through SP_MW_DoctorVisit_Ins. It takes forty-three input values
            // and one caller-supplied output parameter, and checks none of them for meaning or
            // range. Every nullable goes through the same two-way choice. For example, doctorID =
            // 42 gives ObjectParameter("DoctorID", 42). A doctorID with no value gives
            // ObjectParameter("DoctorID", typeof(int)), a parameter with no value whose type is
            // still int. The type must be given in that branch because a null alone tells the
            // parameter nothing about what type it has.
            var doctorIDParameter = doctorID.HasValue ?
                    new ObjectParameter("DoctorID", doctorID) :
                    new ObjectParameter("DoctorID", typeof(int));
    
            // Strings are tested only against null. An empty string "" is a real value and reaches
            // the procedure as an empty string. Only a null reference turns into a typed string
            // parameter with no value.
            var visitAddressParameter = visitAddress != null ?
                    new ObjectParameter("VisitAddress", visitAddress) :
                    new ObjectParameter("VisitAddress", typeof(string));
    
            // No relation between HospitalID, DoctorBuildingID and LocationID is enforced in C#.
            // Any subset of them may lack a value and all three are always passed, so any rule
            // about which must be set has to live in the procedure.
            var hospitalIDParameter = hospitalID.HasValue ?
                    new ObjectParameter("HospitalID", hospitalID) :
                    new ObjectParameter("HospitalID", typeof(int));
    
            var doctorBuildingIDParameter = doctorBuildingID.HasValue ?
                    new ObjectParameter("DoctorBuildingID", doctorBuildingID) :
                    new ObjectParameter("DoctorBuildingID", typeof(int));
    
            // SkillID is an int for this procedure. SP_MW_RPT_ActionPlanSearch below takes a
            // string with the same name, so a value prepared for one call cannot be handed to the
            // other unchanged.
            var skillIDParameter = skillID.HasValue ?
                    new ObjectParameter("SkillID", skillID) :
                    new ObjectParameter("SkillID", typeof(int));
    
            // A nullable bool has three states. false is a value and is sent as false. Only a
            // Nullable with no value becomes a typed bool parameter with no value, so callers must
            // not use null to mean "not missed".
            var isMissedCallParameter = isMissedCall.HasValue ?
                    new ObjectParameter("IsMissedCall", isMissedCall) :
                    new ObjectParameter("IsMissedCall", typeof(bool));
    
            var callTypeIDParameter = callTypeID.HasValue ?
                    new ObjectParameter("CallTypeID", callTypeID) :
                    new ObjectParameter("CallTypeID", typeof(int));
    
            // ClockSetID is a byte here, so the caller must fit the value into 0 to 255 before
            // calling. The null branch uses typeof(byte) to keep the parameter the same type
            // either way. SP_MW_GetAllDoctorDarokhaneMapShowHelp takes the same name as an int.
            var clockSetIDParameter = clockSetID.HasValue ?
                    new ObjectParameter("ClockSetID", clockSetID) :
                    new ObjectParameter("ClockSetID", typeof(byte));
    
            var locationIDParameter = locationID.HasValue ?
                    new ObjectParameter("LocationID", locationID) :
                    new ObjectParameter("LocationID", typeof(int));
    
            // NemaiandeID and DoubleNemaiandeID below are forwarded independently. Nothing here
            // compares them, so equal values, or one set and the other empty, reach the procedure
            // unchanged.
            var nemaiandeIDParameter = nemaiandeID.HasValue ?
                    new ObjectParameter("NemaiandeID", nemaiandeID) :
                    new ObjectParameter("NemaiandeID", typeof(int));
    
            // The visit date travels as an integer ID, while VisitTime below is plain text. The
            // text's format is not checked before it is sent.
            var visitDateIDParameter = visitDateID.HasValue ?
                    new ObjectParameter("VisitDateID", visitDateID) :
                    new ObjectParameter("VisitDateID", typeof(int));
    
            var visitTimeParameter = visitTime != null ?
                    new ObjectParameter("VisitTime", visitTime) :
                    new ObjectParameter("VisitTime", typeof(string));
    
            var doubleNemaiandeIDParameter = doubleNemaiandeID.HasValue ?
                    new ObjectParameter("DoubleNemaiandeID", doubleNemaiandeID) :
                    new ObjectParameter("DoubleNemaiandeID", typeof(int));
    
            var visitImportanceDfnIDParameter = visitImportanceDfnID.HasValue ?
                    new ObjectParameter("VisitImportanceDfnID", visitImportanceDfnID) :
                    new ObjectParameter("VisitImportanceDfnID", typeof(int));
    
            // TourID, TourVisitSubTourID, SubTourTypeID, TourVisitPackNum and the non-nullable
            // TourVersionID are sent side by side. No consistency between them is checked in this
            // method.
            var tourIDParameter = tourID.HasValue ?
                    new ObjectParameter("TourID", tourID) :
                    new ObjectParameter("TourID", typeof(int));
    
            var tourVisitSubTourIDParameter = tourVisitSubTourID.HasValue ?
                    new ObjectParameter("TourVisitSubTourID", tourVisitSubTourID) :
                    new ObjectParameter("TourVisitSubTourID", typeof(int));
    
            // As with IsMissedCall, false is sent as a value. Only a missing value becomes a typed
            // bool parameter with no value.
            var isPubVisitParameter = isPubVisit.HasValue ?
                    new ObjectParameter("IsPubVisit", isPubVisit) :
                    new ObjectParameter("IsPubVisit", typeof(bool));
    
            var visitDescParameter = visitDesc != null ?
                    new ObjectParameter("VisitDesc", visitDesc) :
                    new ObjectParameter("VisitDesc", typeof(string));
    
            // A value of 0 counts as present, so it is sent as 0 and not as a null. Only a
            // Nullable without a value produces the typed null. This holds for every nullable int
            // in this method.
            var visitFromActionPlanIDParameter = visitFromActionPlanID.HasValue ?
                    new ObjectParameter("VisitFromActionPlanID", visitFromActionPlanID) :
                    new ObjectParameter("VisitFromActionPlanID", typeof(int));
    
            var userIDParameter = userID.HasValue ?
                    new ObjectParameter("UserID", userID) :
                    new ObjectParameter("UserID", typeof(int));
    
            var subTourTypeIDParameter = subTourTypeID.HasValue ?
                    new ObjectParameter("SubTourTypeID", subTourTypeID) :
                    new ObjectParameter("SubTourTypeID", typeof(int));
    
            var tourVisitPackNumParameter = tourVisitPackNum.HasValue ?
                    new ObjectParameter("TourVisitPackNum", tourVisitPackNum) :
                    new ObjectParameter("TourVisitPackNum", typeof(int));
    
            // The ...Str arguments each carry several items packed into one string. No parsing,
            // splitting or validation happens in C#, so the text must already be in whatever form
            // the procedure reads. A null string and an empty string reach the procedure
            // differently.
            var tourVisitProductsStrParameter = tourVisitProductsStr != null ?
                    new ObjectParameter("TourVisitProductsStr", tourVisitProductsStr) :
                    new ObjectParameter("TourVisitProductsStr", typeof(string));
    
            var tourVisitPubProductsStrParameter = tourVisitPubProductsStr != null ?
                    new ObjectParameter("TourVisitPubProductsStr", tourVisitPubProductsStr) :
                    new ObjectParameter("TourVisitPubProductsStr", typeof(string));
    
            // The method's argument is spelled InvoiceStr while the local is invoiceStrParameter.
            // What binds the value to the function import is the name string "InvoiceStr" inside
            // ObjectParameter, not either C# identifier.
            var invoiceStrParameter = InvoiceStr != null ?
                    new ObjectParameter("InvoiceStr", InvoiceStr) :
                    new ObjectParameter("InvoiceStr", typeof(string));
    
            // IsOutOfTourPubProduct is typed as a nullable int rather than a bool. Any integer the
            // caller passes, for example 2, is forwarded as is. A missing value becomes a typed
            // int parameter with no value.
            var isOutOfTourPubProductParameter = isOutOfTourPubProduct.HasValue ?
                    new ObjectParameter("IsOutOfTourPubProduct", isOutOfTourPubProduct) :
                    new ObjectParameter("IsOutOfTourPubProduct", typeof(int));
    
            var tourVisitProductIDsStrParameter = tourVisitProductIDsStr != null ?
                    new ObjectParameter("TourVisitProductIDsStr", tourVisitProductIDsStr) :
                    new ObjectParameter("TourVisitProductIDsStr", typeof(string));
    
            var tourVisitPubProductIDsStrParameter = tourVisitPubProductIDsStr != null ?
                    new ObjectParameter("TourVisitPubProductIDsStr", tourVisitPubProductIDsStr) :
                    new ObjectParameter("TourVisitPubProductIDsStr", typeof(string));
    
            // The name string "DotorProductAdoptionsStr" must stay exactly as written. It is
            // matched to the function import's parameter name, so changing the spelling here alone
            // would stop the value from binding.
            var dotorProductAdoptionsStrParameter = dotorProductAdoptionsStr != null ?
                    new ObjectParameter("DotorProductAdoptionsStr", dotorProductAdoptionsStr) :
                    new ObjectParameter("DotorProductAdoptionsStr", typeof(string));
    
            var doctorProductGradesStrParameter = doctorProductGradesStr != null ?
                    new ObjectParameter("DoctorProductGradesStr", doctorProductGradesStr) :
                    new ObjectParameter("DoctorProductGradesStr", typeof(string));
    
            var doctorDepartmentGradeStrParameter = doctorDepartmentGradeStr != null ?
                    new ObjectParameter("DoctorDepartmentGradeStr", doctorDepartmentGradeStr) :
                    new ObjectParameter("DoctorDepartmentGradeStr", typeof(string));
    
            // LAT and LANG are doubles. A coordinate of 0.0 is a value and is sent as 0.0, so a
            // missing position has to be passed as a Nullable without a value, not as zero.
            var lATParameter = lAT.HasValue ?
                    new ObjectParameter("LAT", lAT) :
                    new ObjectParameter("LAT", typeof(double));
    
            var lANGParameter = lANG.HasValue ?
                    new ObjectParameter("LANG", lANG) :
                    new ObjectParameter("LANG", typeof(double));
    
            var clientDateIDParameter = clientDateID.HasValue ?
                    new ObjectParameter("ClientDateID", clientDateID) :
                    new ObjectParameter("ClientDateID", typeof(int));
    
            // ClientStartTime and ClientEndTime are passed as text and are not compared here. An
            // end time earlier than the start time, or either one null alone, reaches the
            // procedure as given.
            var clientStartTimeParameter = clientStartTime != null ?
                    new ObjectParameter("ClientStartTime", clientStartTime) :
                    new ObjectParameter("ClientStartTime", typeof(string));
    
            var clientEndTimeParameter = clientEndTime != null ?
                    new ObjectParameter("ClientEndTime", clientEndTime) :
                    new ObjectParameter("ClientEndTime", typeof(string));
    
            var visitDeviceTypeIDParameter = visitDeviceTypeID.HasValue ?
                    new ObjectParameter("VisitDeviceTypeID", visitDeviceTypeID) :
                    new ObjectParameter("VisitDeviceTypeID", typeof(int));
    
            // RouteID is a single nullable int here. The map method below takes route identifiers
            // as one string named RouteIds.
            var routeIDParameter = routeID.HasValue ?
                    new ObjectParameter("RouteID", routeID) :
                    new ObjectParameter("RouteID", typeof(int));
    
            var formAnswersStrParameter = formAnswersStr != null ?
                    new ObjectParameter("FormAnswersStr", formAnswersStr) :
                    new ObjectParameter("FormAnswersStr", typeof(string));
    
            // AddressLAT and AddressLANG are a second coordinate pair, separate from LAT and LANG
            // above. Both pairs go to the procedure independently, and any of the four may lack a
            // value.
            var addressLATParameter = addressLAT.HasValue ?
                    new ObjectParameter("AddressLAT", addressLAT) :
                    new ObjectParameter("AddressLAT", typeof(double));
    
            var addressLANGParameter = addressLANG.HasValue ?
                    new ObjectParameter("AddressLANG", addressLANG) :
                    new ObjectParameter("AddressLANG", typeof(double));
    
            // TourVersionID is the only non-nullable argument in this method, so it has no
            // typed-null branch. Every call sends a value, and 0 is sent as 0. Callers cannot
            // leave it out.
            var tourVersionIDParameter = new ObjectParameter("TourVersionID", tourVersionID);
    
            // Same null-versus-empty rule as the other strings: "" is sent as an empty string, and
            // only null becomes a typed string parameter with no value.
            var pubProductOverDraftStrParameter = pubProductOverDraftStr != null ?
                    new ObjectParameter("PubProductOverDraftStr", pubProductOverDraftStr) :
                    new ObjectParameter("PubProductOverDraftStr", typeof(string));
    
            // The non-generic ExecuteFunction runs the procedure at once and returns its integer,
            // not any rows. doctorVisitID is the caller's own ObjectParameter, passed through
            // without being wrapped. The caller must create it with the output parameter's name
            // and type before the call, then read its Value after this method returns.
            return base.ExecuteFunction("SP_MW_DoctorVisit_Ins", doctorIDParameter, visitAddressParameter, hospitalIDParameter, doctorBuildingIDParameter, skillIDParameter, isMissedCallParameter, callTypeIDParameter, clockSetIDParameter, locationIDParameter, nemaiandeIDParameter, visitDateIDParameter, visitTimeParameter, doubleNemaiandeIDParameter, visitImportanceDfnIDParameter, tourIDParameter, tourVisitSubTourIDParameter, isPubVisitParameter, visitDescParameter, visitFromActionPlanIDParameter, userIDParameter, subTourTypeIDParameter, tourVisitPackNumParameter, tourVisitProductsStrParameter, tourVisitPubProductsStrParameter, isOutOfTourPubProductParameter, tourVisitProductIDsStrParameter, tourVisitPubProductIDsStrParameter, dotorProductAdoptionsStrParameter, doctorProductGradesStrParameter, doctorDepartmentGradeStrParameter, lATParameter, lANGParameter, clientDateIDParameter, clientStartTimeParameter, clientEndTimeParameter, visitDeviceTypeIDParameter, routeIDParameter, formAnswersStrParameter, invoiceStrParameter, addressLATParameter, addressLANGParameter, tourVersionIDParameter, pubProductOverDraftStrParameter, doctorVisitID);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// <param name="entityObjectID">No Metadata Documentation available.</param>
        /// <returns>No Metadata Documentation available.</returns>
        public ObjectResult<FormDoctorVisitSearch> SP_MW_Form_DarokhaneVisit(Nullable<int> entityObjectID)
        {
            // Runs SP_MW_Form_DarokhaneVisit with a single optional ID. A missing ID is still
            // sent, as a typed int parameter with no value, so the procedure always receives
            // exactly one argument.
            var entityObjectIDParameter = entityObjectID.HasValue ?
                    new ObjectParameter("EntityObjectID", entityObjectID) :
                    new ObjectParameter("EntityObjectID", typeof(int));
    
            // The generic ExecuteFunction maps each returned row to a FormDoctorVisitSearch. The
            // ObjectResult it returns can be enumerated only once, so a caller that needs the rows
            // more than once should copy them first, for example with ToList.
            return base.ExecuteFunction<FormDoctorVisitSearch>("SP_MW_Form_DarokhaneVisit", entityObjectIDParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// <param name="userID">No Metadata Documentation available.</param>
        /// <param name="userName">No Metadata Documentation available.</param>
        public int SP_Res_SetUserRes(Nullable<int> userID, string userName)
        {
            // Runs SP_Res_SetUserRes with a user ID and name. Neither argument is required by the
            // C# code, and neither is checked against the other.
            var userIDParameter = userID.HasValue ?
                    new ObjectParameter("UserID", userID) :
                    new ObjectParameter("UserID", typeof(int));
    
            // An empty user name "" is sent as an empty string. Only a null reference produces the
            // typed string parameter with no value.
            var userNameParameter = userName != null ?
                    new ObjectParameter("UserName", userName) :
                    new ObjectParameter("UserName", typeof(string));
    
            // Only the integer from the non-generic ExecuteFunction comes back. Nothing else is
            // read from the procedure by this method.
            return base.ExecuteFunction("SP_Res_SetUserRes", userIDParameter, userNameParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// <param name="startDateID">No Metadata Documentation available.</param>
        /// <param name="endDateID">No Metadata Documentation available.</param>
        /// <param name="callTypeID">No Metadata Documentation available.</param>
        /// <param name="str_NemaiandeID">No Metadata Documentation available.</param>
        /// <param name="actionPlanTypeID">No Metadata Documentation available.</param>
        /// <param name="skillID">No Metadata Documentation available.</param>
        /// <param name="str_LocationID">No Metadata Documentation available.</param>
        /// <param name="customerKind">No Metadata Documentation available.</param>
        /// <param name="reportUserID">No Metadata Documentation available.</param>
        /// <param name="gradeID">No Metadata Documentation available.</param>
        /// <param name="isDo">No Metadata Documentation available.</param>
        public int SP_MW_RPT_ActionPlanSearch(Nullable<int> startDateID, Nullable<int> endDateID, Nullable<int> callTypeID, string str_NemaiandeID, Nullable<int> actionPlanTypeID, string skillID, string str_LocationID, Nullable<int> customerKind, Nullable<int> reportUserID, Nullable<int> gradeID, Nullable<int> isDo)
        {
            // Runs SP_MW_RPT_ActionPlanSearch with eleven optional filters. StartDateID and
            // EndDateID are not compared here. For example, a start of 20 with an end of 10 is
            // forwarded unchanged, and any filter with no value is sent as a typed parameter with
            // no value.
            var startDateIDParameter = startDateID.HasValue ?
                    new ObjectParameter("StartDateID", startDateID) :
                    new ObjectParameter("StartDateID", typeof(int));
    
            var endDateIDParameter = endDateID.HasValue ?
                    new ObjectParameter("EndDateID", endDateID) :
                    new ObjectParameter("EndDateID", typeof(int));
    
            var callTypeIDParameter = callTypeID.HasValue ?
                    new ObjectParameter("CallTypeID", callTypeID) :
                    new ObjectParameter("CallTypeID", typeof(int));
    
            // Str_NemaiandeID is a single string, unlike the int NemaiandeID in the insert method.
            // Whatever it packs is passed through without being split or checked.
            var str_NemaiandeIDParameter = str_NemaiandeID != null ?
                    new ObjectParameter("Str_NemaiandeID", str_NemaiandeID) :
                    new ObjectParameter("Str_NemaiandeID", typeof(string));
    
            var actionPlanTypeIDParameter = actionPlanTypeID.HasValue ?
                    new ObjectParameter("ActionPlanTypeID", actionPlanTypeID) :
                    new ObjectParameter("ActionPlanTypeID", typeof(int));
    
            // This SkillID is a string, so its null check is against a reference. An empty string
            // is sent as empty, and only null becomes a typed string parameter with no value.
            var skillIDParameter = skillID != null ?
                    new ObjectParameter("SkillID", skillID) :
                    new ObjectParameter("SkillID", typeof(string));
    
            // Str_LocationID follows the same pattern as Str_NemaiandeID above: one string,
            // forwarded unchanged.
            var str_LocationIDParameter = str_LocationID != null ?
                    new ObjectParameter("Str_LocationID", str_LocationID) :
                    new ObjectParameter("Str_LocationID", typeof(string));
    
            var customerKindParameter = customerKind.HasValue ?
                    new ObjectParameter("CustomerKind", customerKind) :
                    new ObjectParameter("CustomerKind", typeof(int));
    
            var reportUserIDParameter = reportUserID.HasValue ?
                    new ObjectParameter("ReportUserID", reportUserID) :
                    new ObjectParameter("ReportUserID", typeof(int));
    
            var gradeIDParameter = gradeID.HasValue ?
                    new ObjectParameter("GradeID", gradeID) :
                    new ObjectParameter("GradeID", typeof(int));
    
            // IsDo is a nullable int rather than a bool. Any integer is forwarded, and a missing
            // value becomes a typed int parameter with no value.
            var isDoParameter = isDo.HasValue ?
                    new ObjectParameter("IsDo", isDo) :
                    new ObjectParameter("IsDo", typeof(int));
    
            // This uses the non-generic ExecuteFunction, so the method returns only an int. It
            // exposes no result rows to the caller.
            return base.ExecuteFunction("SP_MW_RPT_ActionPlanSearch", startDateIDParameter, endDateIDParameter, callTypeIDParameter, str_NemaiandeIDParameter, actionPlanTypeIDParameter, skillIDParameter, str_LocationIDParameter, customerKindParameter, reportUserIDParameter, gradeIDParameter, isDoParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// <param name="darokhaneID">No Metadata Documentation available.</param>
        /// <param name="userID">No Metadata Documentation available.</param>
        /// <returns>No Metadata Documentation available.</returns>
        public ObjectResult<AllDarokhaneAddress> SP_MW_GetAllDarokhaneAddressesForDarokhane(Nullable<int> darokhaneID, Nullable<int> userID)
        {
            // Runs SP_MW_GetAllDarokhaneAddressesForDarokhane. The entity ID and the user ID are
            // both optional here, and each is sent as its value or as a typed int parameter with
            // no value.
            var darokhaneIDParameter = darokhaneID.HasValue ?
                    new ObjectParameter("DarokhaneID", darokhaneID) :
                    new ObjectParameter("DarokhaneID", typeof(int));
    
            // The user ID is forwarded alongside the entity ID. Any filtering by user is done by
            // the procedure, not in this method.
            var userIDParameter = userID.HasValue ?
                    new ObjectParameter("UserID", userID) :
                    new ObjectParameter("UserID", typeof(int));
    
            // Rows are mapped to AllDarokhaneAddress. Like every ObjectResult here, the result can
            // be enumerated only once.
            return base.ExecuteFunction<AllDarokhaneAddress>("SP_MW_GetAllDarokhaneAddressesForDarokhane", darokhaneIDParameter, userIDParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// <param name="doctorID">No Metadata Documentation available.</param>
        /// <param name="userID">No Metadata Documentation available.</param>
        /// <returns>No Metadata Documentation available.</returns>
        public ObjectResult<AllDoctorAdressesByID> SP_MW_GetDoctorAddress(Nullable<int> doctorID, Nullable<int> userID)
        {
            // Takes the same (doctorID, userID) pair as SP_MW_GetAllDoctorAddressesForDoctor
            // below. However, it calls a different procedure and returns AllDoctorAdressesByID, so
            // the two are not interchangeable.
            var doctorIDParameter = doctorID.HasValue ?
                    new ObjectParameter("DoctorID", doctorID) :
                    new ObjectParameter("DoctorID", typeof(int));
    
            var userIDParameter = userID.HasValue ?
                    new ObjectParameter("UserID", userID) :
                    new ObjectParameter("UserID", typeof(int));
    
            // The element type name AllDoctorAdressesByID must match the mapped result type
            // exactly, because it is the type parameter of ExecuteFunction.
            return base.ExecuteFunction<AllDoctorAdressesByID>("SP_MW_GetDoctorAddress", doctorIDParameter, userIDParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// <param name="userID">No Metadata Documentation available.</param>
        /// <returns>No Metadata Documentation available.</returns>
        public ObjectResult<GetAllSkill> SP_MW_GetAllSkill(Nullable<int> userID)
        {
            // Runs SP_MW_GetAllSkill with only a user ID. When userID has no value, the procedure
            // still receives a typed int parameter with no value.
            var userIDParameter = userID.HasValue ?
                    new ObjectParameter("UserID", userID) :
                    new ObjectParameter("UserID", typeof(int));
    
            // Each row is materialized as GetAllSkill only as the ObjectResult is enumerated.
            return base.ExecuteFunction<GetAllSkill>("SP_MW_GetAllSkill", userIDParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// <param name="userID">No Metadata Documentation available.</param>
        /// <returns>No Metadata Documentation available.</returns>
        public ObjectResult<AllSupervisorByUserID> SP_MW_GetAllSupervisorByUserID(Nullable<int> userID)
        {
            // Runs SP_MW_GetAllSupervisorByUserID with a single optional user ID, converted the
            // same way as elsewhere.
            var userIDParameter = userID.HasValue ?
                    new ObjectParameter("UserID", userID) :
                    new ObjectParameter("UserID", typeof(int));
    
            // Returns the rows as AllSupervisorByUserID in a single-pass ObjectResult.
            return base.ExecuteFunction<AllSupervisorByUserID>("SP_MW_GetAllSupervisorByUserID", userIDParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// <param name="hospitalID">No Metadata Documentation available.</param>
        /// <param name="userID">No Metadata Documentation available.</param>
        /// <returns>No Metadata Documentation available.</returns>
        public ObjectResult<AllHospitalAddress> SP_MW_GetAllHospitalAddressesForHospital(Nullable<int> hospitalID, Nullable<int> userID)
        {
            // Runs SP_MW_GetAllHospitalAddressesForHospital. It has the same shape as the doctor
            // and darokhane address methods, with a hospital ID and an optional user ID.
            var hospitalIDParameter = hospitalID.HasValue ?
                    new ObjectParameter("HospitalID", hospitalID) :
                    new ObjectParameter("HospitalID", typeof(int));
    
            var userIDParameter = userID.HasValue ?
                    new ObjectParameter("UserID", userID) :
                    new ObjectParameter("UserID", typeof(int));
    
            // Rows are mapped to AllHospitalAddress.
            return base.ExecuteFunction<AllHospitalAddress>("SP_MW_GetAllHospitalAddressesForHospital", hospitalIDParameter, userIDParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// <param name="userID">No Metadata Documentation available.</param>
        /// <param name="userName">No Metadata Documentation available.</param>
        /// <param name="currentUserID">No Metadata Documentation available.</param>
        public int SP_Res_SetAllRes(Nullable<int> userID, string userName, Nullable<int> currentUserID)
        {
            // Runs SP_Res_SetAllRes. UserID and CurrentUserID below are two separate optional
            // ints, and nothing here checks whether they are equal.
            var userIDParameter = userID.HasValue ?
                    new ObjectParameter("UserID", userID) :
                    new ObjectParameter("UserID", typeof(int));
    
            var userNameParameter = userName != null ?
                    new ObjectParameter("UserName", userName) :
                    new ObjectParameter("UserName", typeof(string));
    
            // CurrentUserID may be absent even when UserID is set. Each is converted on its own.
            var currentUserIDParameter = currentUserID.HasValue ?
                    new ObjectParameter("CurrentUserID", currentUserID) :
                    new ObjectParameter("CurrentUserID", typeof(int));
    
            // Only the integer from the non-generic ExecuteFunction is returned. Any rows the
            // procedure produces are not exposed.
            return base.ExecuteFunction("SP_Res_SetAllRes", userIDParameter, userNameParameter, currentUserIDParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// <param name="deviceID">No Metadata Documentation available.</param>
        /// <param name="visitDateID">No Metadata Documentation available.</param>
        /// <param name="routeIds">No Metadata Documentation available.</param>
        /// <param name="actionPlanStatus">No Metadata Documentation available.</param>
        /// <param name="clockSetID">No Metadata Documentation available.</param>
        /// <returns>No Metadata Documentation available.</returns>
        public ObjectResult<GetAllDoctorDarokhaneMapShowHelp> SP_MW_GetAllDoctorDarokhaneMapShowHelp(Nullable<int> deviceID, Nullable<int> visitDateID, string routeIds, Nullable<int> actionPlanStatus, Nullable<int> clockSetID)
        {
            // Runs SP_MW_GetAllDoctorDarokhaneMapShowHelp with five optional filters. Each one is
            // sent either as its value or as a typed parameter with no value.
            var deviceIDParameter = deviceID.HasValue ?
                    new ObjectParameter("DeviceID", deviceID) :
                    new ObjectParameter("DeviceID", typeof(int));
    
            var visitDateIDParameter = visitDateID.HasValue ?
                    new ObjectParameter("VisitDateID", visitDateID) :
                    new ObjectParameter("VisitDateID", typeof(int));
    
            // RouteIds is one string. A list of routes must already be packed into it by the
            // caller, since nothing here splits or validates it.
            var routeIdsParameter = routeIds != null ?
                    new ObjectParameter("RouteIds", routeIds) :
                    new ObjectParameter("RouteIds", typeof(string));

            // ClockSetID is an int for this procedure, unlike the byte used by the insert method,
            // so values above 255 are accepted here.
            var clockSetIDParameter = clockSetID.HasValue ?
                    new ObjectParameter("ClockSetID", clockSetID) :
                    new ObjectParameter("ClockSetID", typeof(int));

            // ActionPlanStatus is an int. Any integer the caller gives is forwarded as is.
            var actionPlanStatusParameter = actionPlanStatus.HasValue ?
                    new ObjectParameter("ActionPlanStatus", actionPlanStatus) :
                    new ObjectParameter("ActionPlanStatus", typeof(int));
    
            // Rows come back as GetAllDoctorDarokhaneMapShowHelp in an ObjectResult that is read
            // once, as it is enumerated.
            return base.ExecuteFunction<GetAllDoctorDarokhaneMapShowHelp>("SP_MW_GetAllDoctorDarokhaneMapShowHelp", deviceIDParameter, visitDateIDParameter, routeIdsParameter, clockSetIDParameter, actionPlanStatusParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// <param name="userID">No Metadata Documentation available.</param>
        /// <param name="type">No Metadata Documentation available.</param>
        /// <returns>No Metadata Documentation available.</returns>
        public ObjectResult<GetAllTreeCodeTypeOrder> SP_MW_GetAllTreeCodeTypeOrder(Nullable<int> userID, Nullable<int> type)
        {
            // Runs SP_MW_GetAllTreeCodeTypeOrder with an optional user ID and an optional integer
            // Type. Neither one is range-checked.
            var userIDParameter = userID.HasValue ?
                    new ObjectParameter("UserID", userID) :
                    new ObjectParameter("UserID", typeof(int));
    
            var typeParameter = type.HasValue ?
                    new ObjectParameter("Type", type) :
                    new ObjectParameter("Type", typeof(int));
    
            // Rows are mapped to GetAllTreeCodeTypeOrder.
            return base.ExecuteFunction<GetAllTreeCodeTypeOrder>("SP_MW_GetAllTreeCodeTypeOrder", userIDParameter, typeParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// <param name="doctorID">No Metadata Documentation available.</param>
        /// <param name="userID">No Metadata Documentation available.</param>
        /// <returns>No Metadata Documentation available.</returns>
        public ObjectResult<AllDoctorAddress> SP_MW_GetAllDoctorAddressesForDoctor(Nullable<int> doctorID, Nullable<int> userID)
        {
            // Runs SP_MW_GetAllDoctorAddressesForDoctor and returns rows as AllDoctorAddress.
            // These are a different type from the AllDoctorAdressesByID rows of
            // SP_MW_GetDoctorAddress above.
            var doctorIDParameter = doctorID.HasValue ?
                    new ObjectParameter("DoctorID", doctorID) :
                    new ObjectParameter("DoctorID", typeof(int));
    
            var userIDParameter = userID.HasValue ?
                    new ObjectParameter("UserID", userID) :
                    new ObjectParameter("UserID", typeof(int));
    
            return base.ExecuteFunction<AllDoctorAddress>("SP_MW_GetAllDoctorAddressesForDoctor", doctorIDParameter, userIDParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// <param name="doctorID">No Metadata Documentation available.</param>
        /// <returns>No Metadata Documentation available.</returns>
        public ObjectResult<GetDoctorByID> SP_MW_GetDoctorByID(Nullable<int> doctorID)
        {
            // Runs SP_MW_GetDoctorByID with one optional doctor ID. A missing ID is still sent, as
            // a typed int parameter with no value.
            var doctorIDParameter = doctorID.HasValue ?
                    new ObjectParameter("DoctorID", doctorID) :
                    new ObjectParameter("DoctorID", typeof(int));
    
            // The result is a sequence even though a single ID is given. A caller that wants one
            // doctor must pick from it and handle the case where no row comes back.
            return base.ExecuteFunction<GetDoctorByID>("SP_MW_GetDoctorByID", doctorIDParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// <param name="doctorID">No Metadata Documentation available.</param>
        /// <param name="userID">No Metadata Documentation available.</param>
        /// <returns>No Metadata Documentation available.</returns>
        public ObjectResult<HospitalsDoctor> SP_MW_GetHospitalsForDoctor(Nullable<int> doctorID, Nullable<int> userID)
        {
            // Runs SP_MW_GetHospitalsForDoctor with a doctor ID and a user ID, both optional and
            // converted as elsewhere.
            var doctorIDParameter = doctorID.HasValue ?
                    new ObjectParameter("DoctorID", doctorID) :
                    new ObjectParameter("DoctorID", typeof(int));
    
            var userIDParameter = userID.HasValue ?
                    new ObjectParameter("UserID", userID) :
                    new ObjectParameter("UserID", typeof(int));
    
            // Rows are mapped to HospitalsDoctor, in an ObjectResult that can be enumerated only
            // once.
            return base.ExecuteFunction<HospitalsDoctor>("SP_MW_GetHospitalsForDoctor", doctorIDParameter, userIDParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// <param name="darokhaneID">No Metadata Documentation available.</param>
        /// <param name="userID">No Metadata Documentation available.</param>
        /// <returns>No Metadata Documentation available.</returns>
        public ObjectResult<HospitalsDarokhane> SP_MW_GetHospitalsForDarokhane(Nullable<int> darokhaneID, Nullable<int> userID)
        {
            // Runs SP_MW_GetHospitalsForDarokhane. It mirrors the doctor version above, with a
            // darokhane ID in place of the doctor ID.
            var darokhaneIDParameter = darokhaneID.HasValue ?
                    new ObjectParameter("DarokhaneID", darokhaneID) :
                    new ObjectParameter("DarokhaneID", typeof(int));
    
            var userIDParameter = userID.HasValue ?
                    new ObjectParameter("UserID", userID) :
                    new ObjectParameter("UserID", typeof(int));
    
            // Rows are mapped to HospitalsDarokhane. As with every ObjectResult here, the rows
            // should be read before the context is disposed.
            return base.ExecuteFunction<HospitalsDarokhane>("SP_MW_GetHospitalsForDarokhane", darokhaneIDParameter, userIDParameter);
        }

        #endregion
    }

    #endregion
}
