/*
 * Wraps four stored-procedure function imports of an Entity Framework ObjectContext as typed C#
 * methods: three searches that return DarokhaneSearch, DoctorSearch and ActionPlanSearch rows, and
 * one call that returns DoctorRelatedInfoCount rows. Each method turns every argument into a named
 * ObjectParameter, then hands them all to ExecuteFunction under the procedure's name. A parameter
 * carries the value when one is supplied; otherwise it is a typed parameter with no value. The
 * three searches also take a totalCount ObjectParameter built by the caller, which is forwarded
 * untouched and read back by the caller. The methods share no state beyond the context itself.
 */
using System;
using System.Data.Entity;
using System.Data.EntityClient;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Profile;

namespace Garratix.BusinessLogic.Data
{
    public partial class GarratixObjectContext : System.Data.Objects.ObjectContext
    {
        /// <summary>
        /// Runs SP_MW_DarokhaneSearch with 37 filter arguments plus totalCount and returns the rows
        /// as DarokhaneSearch objects. No argument is checked or rewritten here; each one goes
        /// through the same present-or-typed-null rule, so all filtering, matching and defaulting
        /// is decided by the procedure. The ObjectResult is read from an open data reader and can
        /// be enumerated only once. The Value of totalCount can be read only after all rows have
        /// been read.
        /// </summary>
        public System.Data.Objects.ObjectResult<Garratix.BusinessLogic.Darokhanes.DarokhaneSearch> SP_MW_DarokhaneSearch(Nullable<int> darokhaneID, string displayName, string moases, Nullable<int> gradeID, Nullable<int> actionTypeID, Nullable<int> userID, Nullable<int> iSMoreThanOneUserFavorite, string locationRes, string locationIDStr, string doctorIDStr, string address, string tel, string notShowDarokhanes, string tradeZoneStr, string darokhaneHospitalStr, string darokhaneHamayeshStr, string favoriteUserIDs, string userRes, Nullable<int> darokhaneProductAdoptionProductID, Nullable<int> darokhaneProductAdoptionProductAdoptionID, string darokhaneDepartmentGradeDepartmentUserID, Nullable<int> darokhaneDepartmentGradeCode, Nullable<int> darokhaneTypeDfnID, Nullable<int> startIndex, Nullable<int> recordNum, string dayOfWeeksIds, string darDescStr, string pakhshMarkazStr, Nullable<int> frequencyResult, string pakhshCode, string economicCodeEn, string malek, string postCode, Nullable<int> pakhshCodeIsActive, Nullable<int> darokhanehIsActive, string routeIds, Nullable<int> hasHospitalRoute, System.Data.Objects.ObjectParameter totalCount)
        {
            // Each argument gets one local ObjectParameter, declared here and assigned in exactly
            // one branch of the if/else that follows. That makes the local definitely assigned
            // before the final ExecuteFunction call. The same shape repeats for every argument in
            // all four methods.
            System.Data.Objects.ObjectParameter darokhaneIDParameter;
            // A Nullable<int> is tested with HasValue rather than a null check. Boxing a nullable
            // that holds, say, 42 yields a plain boxed int 42, so the parameter's type is inferred
            // as Int32, the same type the else branch declares.
            if (darokhaneID.HasValue)
            {
                darokhaneIDParameter = new System.Data.Objects.ObjectParameter("DarokhaneID", darokhaneID);
            }
            else
            {
                // With no value, the name-and-type constructor builds a parameter whose Value
                // stays null but whose type is Int32. The procedure therefore still receives a
                // typed parameter, and it arrives as a database NULL instead of being left out.
                darokhaneIDParameter = new System.Data.Objects.ObjectParameter("DarokhaneID", typeof(int));
            }
            System.Data.Objects.ObjectParameter displayNameParameter;
            // Reference-type arguments use a plain null check. An empty string is not null, so ""
            // is sent as an empty string value and null is sent as a typed NULL: the procedure
            // receives two different inputs.
            if (displayName != null)
            {
                // The literal "DisplayName" is the name this value carries into the function
                // import, so it must keep matching the model's parameter name. Renaming the C#
                // argument alone has no effect on the call.
                displayNameParameter = new System.Data.Objects.ObjectParameter("DisplayName", displayName);
            }
            else
            {
                // typeof(string) keeps the parameter typed as a string when displayName is null,
                // so the procedure gets a NULL of the kind it expects.
                displayNameParameter = new System.Data.Objects.ObjectParameter("DisplayName", typeof(string));
            }
            // moases is forwarded unchanged. No trimming, case folding or length check happens
            // here, so surrounding spaces or mixed case reach the procedure exactly as the caller
            // wrote them.
            System.Data.Objects.ObjectParameter moasesParameter;
            if (moases != null)
            {
                moasesParameter = new System.Data.Objects.ObjectParameter("Moases", moases);
            }
            else
            {
                moasesParameter = new System.Data.Objects.ObjectParameter("Moases", typeof(string));
            }
            // gradeID and the two integer arguments after it follow the integer pattern. For
            // example, gradeID = 3 yields a "GradeID" parameter holding 3, while gradeID = null
            // yields an Int32 "GradeID" parameter with no value.
            System.Data.Objects.ObjectParameter gradeIDParameter;
            if (gradeID.HasValue)
            {
                gradeIDParameter = new System.Data.Objects.ObjectParameter("GradeID", gradeID);
            }
            else
            {
                gradeIDParameter = new System.Data.Objects.ObjectParameter("GradeID", typeof(int));
            }
            // actionTypeID accepts any int, including 0 and negative numbers. No range is enforced
            // here, so an out-of-range value reaches the procedure as given.
            System.Data.Objects.ObjectParameter actionTypeIDParameter;
            if (actionTypeID.HasValue)
            {
                actionTypeIDParameter = new System.Data.Objects.ObjectParameter("ActionTypeID", actionTypeID);
            }
            else
            {
                actionTypeIDParameter = new System.Data.Objects.ObjectParameter("ActionTypeID", typeof(int));
            }
            // userID comes only from the caller's argument. This method does not look up or check
            // any current user, so whatever user scoping the result has depends entirely on the
            // value passed in.
            System.Data.Objects.ObjectParameter userIDParameter;
            if (userID.HasValue)
            {
                userIDParameter = new System.Data.Objects.ObjectParameter("UserID", userID);
            }
            else
            {
                userIDParameter = new System.Data.Objects.ObjectParameter("UserID", typeof(int));
            }
            // iSMoreThanOneUserFavorite is an int, not a bool, so every integer, not just 0 and 1,
            // is forwarded unchanged.
            System.Data.Objects.ObjectParameter iSMoreThanOneUserFavoriteParameter;
            if (iSMoreThanOneUserFavorite.HasValue)
            {
                iSMoreThanOneUserFavoriteParameter = new System.Data.Objects.ObjectParameter("ISMoreThanOneUserFavorite", iSMoreThanOneUserFavorite);
            }
            else
            {
                iSMoreThanOneUserFavoriteParameter = new System.Data.Objects.ObjectParameter("ISMoreThanOneUserFavorite", typeof(int));
            }
            // locationRes and locationIDStr are separate string arguments sent under separate
            // names. Neither is derived from the other here, so a caller may set one, both or
            // neither.
            System.Data.Objects.ObjectParameter locationResParameter;
            if (locationRes != null)
            {
                locationResParameter = new System.Data.Objects.ObjectParameter("LocationRes", locationRes);
            }
            else
            {
                locationResParameter = new System.Data.Objects.ObjectParameter("LocationRes", typeof(string));
            }
            // A null locationIDStr becomes a typed string NULL independently of locationRes, so
            // each of the two can be absent on its own.
            System.Data.Objects.ObjectParameter locationIDStrParameter;
            if (locationIDStr != null)
            {
                locationIDStrParameter = new System.Data.Objects.ObjectParameter("LocationIDStr", locationIDStr);
            }
            else
            {
                locationIDStrParameter = new System.Data.Objects.ObjectParameter("LocationIDStr", typeof(string));
            }
            // doctorIDStr is a string, not an int, so its format is whatever caller and procedure
            // agree on. This method does not parse, split or check it; a malformed value can
            // surface only as an error or an empty result coming back from the database.
            System.Data.Objects.ObjectParameter doctorIDStrParameter;
            if (doctorIDStr != null)
            {
                doctorIDStrParameter = new System.Data.Objects.ObjectParameter("DoctorIDStr", doctorIDStr);
            }
            else
            {
                doctorIDStrParameter = new System.Data.Objects.ObjectParameter("DoctorIDStr", typeof(string));
            }
            // address is sent as a parameter value, not spliced into SQL text by this method.
            // Quotes or other special characters in it are therefore carried as data.
            System.Data.Objects.ObjectParameter addressParameter;
            if (address != null)
            {
                addressParameter = new System.Data.Objects.ObjectParameter("Address", address);
            }
            else
            {
                addressParameter = new System.Data.Objects.ObjectParameter("Address", typeof(string));
            }
            // tel is text, so leading zeros, spaces or a plus sign in a phone-style value are kept
            // exactly as given; nothing here converts it to a number.
            System.Data.Objects.ObjectParameter telParameter;
            if (tel != null)
            {
                telParameter = new System.Data.Objects.ObjectParameter("Tel", tel);
            }
            else
            {
                telParameter = new System.Data.Objects.ObjectParameter("Tel", typeof(string));
            }
            // The returned rows are not filtered again on the client. The effect of
            // notShowDarokhanes, like that of every other argument here, comes only from the
            // procedure's result.
            System.Data.Objects.ObjectParameter notShowDarokhanesParameter;
            if (notShowDarokhanes != null)
            {
                notShowDarokhanesParameter = new System.Data.Objects.ObjectParameter("NotShowDarokhanes", notShowDarokhanes);
            }
            else
            {
                notShowDarokhanesParameter = new System.Data.Objects.ObjectParameter("NotShowDarokhanes", typeof(string));
            }
            // tradeZoneStr is one string. If the caller has several values, it must combine them
            // into that single string itself, because no joining or formatting happens here.
            System.Data.Objects.ObjectParameter tradeZoneStrParameter;
            if (tradeZoneStr != null)
            {
                tradeZoneStrParameter = new System.Data.Objects.ObjectParameter("TradeZoneStr", tradeZoneStr);
            }
            else
            {
                tradeZoneStrParameter = new System.Data.Objects.ObjectParameter("TradeZoneStr", typeof(string));
            }
            // darokhaneHospitalStr and darokhaneHamayeshStr are independent of tradeZoneStr. A
            // null in any of the three produces its own typed NULL without affecting the others.
            System.Data.Objects.ObjectParameter darokhaneHospitalStrParameter;
            if (darokhaneHospitalStr != null)
            {
                darokhaneHospitalStrParameter = new System.Data.Objects.ObjectParameter("DarokhaneHospitalStr", darokhaneHospitalStr);
            }
            else
            {
                darokhaneHospitalStrParameter = new System.Data.Objects.ObjectParameter("DarokhaneHospitalStr", typeof(string));
            }
            System.Data.Objects.ObjectParameter darokhaneHamayeshStrParameter;
            if (darokhaneHamayeshStr != null)
            {
                darokhaneHamayeshStrParameter = new System.Data.Objects.ObjectParameter("DarokhaneHamayeshStr", darokhaneHamayeshStr);
            }
            else
            {
                darokhaneHamayeshStrParameter = new System.Data.Objects.ObjectParameter("DarokhaneHamayeshStr", typeof(string));
            }
            // This block is built between the hamayesh and favorite-user blocks, although
            // darokhaneTypeDfnID comes later in both the signature and the ExecuteFunction list.
            // The build order has no effect, because each block only fills its own local and the
            // final call passes the locals in its own order.
            System.Data.Objects.ObjectParameter darokhaneTypeDfnIDParameter;
            if (darokhaneTypeDfnID.HasValue)
            {
                darokhaneTypeDfnIDParameter = new System.Data.Objects.ObjectParameter("DarokhaneTypeDfnID", darokhaneTypeDfnID);
            }
            else
            {
                darokhaneTypeDfnIDParameter = new System.Data.Objects.ObjectParameter("DarokhaneTypeDfnID", typeof(int));
            }
            // favoriteUserIDs is a string while userID above is an int. The two are sent under
            // different names and nothing here relates them, so a caller can supply both, one or
            // neither.
            System.Data.Objects.ObjectParameter favoriteUserIDsParameter;
            if (favoriteUserIDs != null)
            {
                favoriteUserIDsParameter = new System.Data.Objects.ObjectParameter("FavoriteUserIDs", favoriteUserIDs);
            }
            else
            {
                favoriteUserIDsParameter = new System.Data.Objects.ObjectParameter("FavoriteUserIDs", typeof(string));
            }
            // userRes is forwarded unchanged as one more string filter; a null value goes as a
            // typed string NULL.
            System.Data.Objects.ObjectParameter userResParameter;
            if (userRes != null)
            {
                userResParameter = new System.Data.Objects.ObjectParameter("UserRes", userRes);
            }
            else
            {
                userResParameter = new System.Data.Objects.ObjectParameter("UserRes", typeof(string));
            }
            // The two product-adoption IDs are independent nullable ints. Supplying one without
            // the other is allowed here, and the missing one goes as a typed NULL.
            System.Data.Objects.ObjectParameter darokhaneProductAdoptionProductIDParameter;
            if (darokhaneProductAdoptionProductID.HasValue)
            {
                darokhaneProductAdoptionProductIDParameter = new System.Data.Objects.ObjectParameter("DarokhaneProductAdoptionProductID", darokhaneProductAdoptionProductID);
            }
            else
            {
                darokhaneProductAdoptionProductIDParameter = new System.Data.Objects.ObjectParameter("DarokhaneProductAdoptionProductID", typeof(int));
            }
            // The second product-adoption ID uses its own parameter name, so swapping the two
            // arguments at a call site would not be caught: both are Nullable<int>.
            System.Data.Objects.ObjectParameter darokhaneProductAdoptionProductAdoptionIDParameter;
            if (darokhaneProductAdoptionProductAdoptionID.HasValue)
            {
                darokhaneProductAdoptionProductAdoptionIDParameter = new System.Data.Objects.ObjectParameter("DarokhaneProductAdoptionProductAdoptionID", darokhaneProductAdoptionProductAdoptionID);
            }
            else
            {
                darokhaneProductAdoptionProductAdoptionIDParameter = new System.Data.Objects.ObjectParameter("DarokhaneProductAdoptionProductAdoptionID", typeof(int));
            }
            // Despite its ID suffix, darokhaneDepartmentGradeDepartmentUserID is a string. It is
            // tested with != null and typed as string when absent. If its type ever changes, the
            // typeof in the else branch must change with it so both branches agree.
            System.Data.Objects.ObjectParameter darokhaneDepartmentGradeDepartmentUserIDParameter;
            if (darokhaneDepartmentGradeDepartmentUserID != null)
            {
                darokhaneDepartmentGradeDepartmentUserIDParameter = new System.Data.Objects.ObjectParameter("DarokhaneDepartmentGradeDepartmentUserID", darokhaneDepartmentGradeDepartmentUserID);
            }
            else
            {
                darokhaneDepartmentGradeDepartmentUserIDParameter = new System.Data.Objects.ObjectParameter("DarokhaneDepartmentGradeDepartmentUserID", typeof(string));
            }
            // darokhaneDepartmentGradeCode is the integer half of that pair and is typed Int32
            // with or without a value.
            System.Data.Objects.ObjectParameter darokhaneDepartmentGradeCodeParameter;
            if (darokhaneDepartmentGradeCode.HasValue)
            {
                darokhaneDepartmentGradeCodeParameter = new System.Data.Objects.ObjectParameter("DarokhaneDepartmentGradeCode", darokhaneDepartmentGradeCode);
            }
            else
            {
                darokhaneDepartmentGradeCodeParameter = new System.Data.Objects.ObjectParameter("DarokhaneDepartmentGradeCode", typeof(int));
            }
            // startIndex is passed through without a range check. Zero, a negative number or a
            // value beyond the last row reaches the procedure unchanged, and null is sent as a
            // typed NULL.
            System.Data.Objects.ObjectParameter startIndexParameter;
            if (startIndex.HasValue)
            {
                startIndexParameter = new System.Data.Objects.ObjectParameter("StartIndex", startIndex);
            }
            else
            {
                startIndexParameter = new System.Data.Objects.ObjectParameter("StartIndex", typeof(int));
            }
            // recordNum is also unchecked here. Zero or a negative count is forwarded as given,
            // and the procedure alone decides how many rows come back.
            System.Data.Objects.ObjectParameter recordNumParameter;
            if (recordNum.HasValue)
            {
                recordNumParameter = new System.Data.Objects.ObjectParameter("RecordNum", recordNum);
            }
            else
            {
                recordNumParameter = new System.Data.Objects.ObjectParameter("RecordNum", typeof(int));
            }
            // dayOfWeeksIds is text, not a collection. The caller must already have rendered any
            // set of days into the single string the procedure reads.
            System.Data.Objects.ObjectParameter dayOfWeeksIdsParameter;
            if (dayOfWeeksIds != null)
            {
                dayOfWeeksIdsParameter = new System.Data.Objects.ObjectParameter("DayOfWeeksIds", dayOfWeeksIds);
            }
            else
            {
                dayOfWeeksIdsParameter = new System.Data.Objects.ObjectParameter("DayOfWeeksIds", typeof(string));
            }
            // darDescStr and the free-text arguments that follow carry no length check in this
            // method; any limit comes from the parameter binding or the procedure.
            System.Data.Objects.ObjectParameter darDescStrParameter;
            if (darDescStr != null)
            {
                darDescStrParameter = new System.Data.Objects.ObjectParameter("DarDescStr", darDescStr);
            }
            else
            {
                darDescStrParameter = new System.Data.Objects.ObjectParameter("DarDescStr", typeof(string));
            }
            // pakhshMarkazStr follows the string rule: null becomes a typed NULL, and any other
            // value, including "", is sent as written.
            System.Data.Objects.ObjectParameter pakhshMarkazStrParameter;
            if (pakhshMarkazStr != null)
            {
                pakhshMarkazStrParameter = new System.Data.Objects.ObjectParameter("PakhshMarkazStr", pakhshMarkazStr);
            }
            else
            {
                pakhshMarkazStrParameter = new System.Data.Objects.ObjectParameter("PakhshMarkazStr", typeof(string));
            }
            // frequencyResult is sent as an input like the other integer filters. This method does
            // not read its value back after the call.
            System.Data.Objects.ObjectParameter frequencyResultParameter;
            if (frequencyResult.HasValue)
            {
                frequencyResultParameter = new System.Data.Objects.ObjectParameter("FrequencyResult", frequencyResult);
            }
            else
            {
                frequencyResultParameter = new System.Data.Objects.ObjectParameter("FrequencyResult", typeof(int));
            }
            // pakhshCode is a string, so a code with leading zeros keeps them; nothing here
            // converts it to a number.
            System.Data.Objects.ObjectParameter pakhshCodeParameter;
            if (pakhshCode != null)
            {
                pakhshCodeParameter = new System.Data.Objects.ObjectParameter("PakhshCode", pakhshCode);
            }
            else
            {
                pakhshCodeParameter = new System.Data.Objects.ObjectParameter("PakhshCode", typeof(string));
            }
            // economicCodeEn is likewise kept as text, so its exact characters and length pass
            // through untouched.
            System.Data.Objects.ObjectParameter economicCodeEnParameter;
            if (economicCodeEn != null)
            {
                economicCodeEnParameter = new System.Data.Objects.ObjectParameter("EconomicCodeEn", economicCodeEn);
            }
            else
            {
                economicCodeEnParameter = new System.Data.Objects.ObjectParameter("EconomicCodeEn", typeof(string));
            }
            // malek is an independent string argument, sent unchanged under its own name.
            System.Data.Objects.ObjectParameter malekParameter;
            if (malek != null)
            {
                malekParameter = new System.Data.Objects.ObjectParameter("Malek", malek);
            }
            else
            {
                malekParameter = new System.Data.Objects.ObjectParameter("Malek", typeof(string));
            }
            // postCode is a string, so a value such as "0012" is not shortened to 12.
            System.Data.Objects.ObjectParameter postCodeParameter;
            if (postCode != null)
            {
                postCodeParameter = new System.Data.Objects.ObjectParameter("PostCode", postCode);
            }
            else
            {
                postCodeParameter = new System.Data.Objects.ObjectParameter("PostCode", typeof(string));
            }
            // pakhshCodeIsActive and darokhanehIsActive are ints rather than bools, so each can
            // carry a concrete value such as 1 or 0, or null, which is sent as a typed NULL.
            System.Data.Objects.ObjectParameter pakhshCodeIsActiveParameter;
            if (pakhshCodeIsActive.HasValue)
            {
                pakhshCodeIsActiveParameter = new System.Data.Objects.ObjectParameter("PakhshCodeIsActive", pakhshCodeIsActive);
            }
            else
            {
                pakhshCodeIsActiveParameter = new System.Data.Objects.ObjectParameter("PakhshCodeIsActive", typeof(int));
            }
            // The name "DarokhanehIsActive" is spelled differently from the other Darokhane names
            // in this method. It must stay exactly as written to match the function import's
            // parameter.
            System.Data.Objects.ObjectParameter darokhanehIsActiveParameter;
            if (darokhanehIsActive.HasValue)
            {
                darokhanehIsActiveParameter = new System.Data.Objects.ObjectParameter("DarokhanehIsActive", darokhanehIsActive);
            }
            else
            {
                darokhanehIsActiveParameter = new System.Data.Objects.ObjectParameter("DarokhanehIsActive", typeof(int));
            }
            // routeIds is one string, forwarded as given. Any list of route identifiers must be
            // joined by the caller beforehand.
            System.Data.Objects.ObjectParameter routeIdsParameter;
            if (routeIds != null)
            {
                routeIdsParameter = new System.Data.Objects.ObjectParameter("RouteIds", routeIds);
            }
            else
            {
                routeIdsParameter = new System.Data.Objects.ObjectParameter("RouteIds", typeof(string));
            }
            // The parameter name "hasHospitalRoute" starts in lowercase, unlike the other names
            // here. It is kept exactly as written because the name string is what ties the value
            // to the function import's parameter.
            System.Data.Objects.ObjectParameter hasHospitalRouteParameter;
            if (hasHospitalRoute.HasValue)
            {
                hasHospitalRouteParameter = new System.Data.Objects.ObjectParameter("hasHospitalRoute", hasHospitalRoute);
            }
            else
            {
                hasHospitalRouteParameter = new System.Data.Objects.ObjectParameter("hasHospitalRoute", typeof(int));
            }
            // ExecuteFunction runs the SP_MW_DarokhaneSearch function import at once and
            // materializes each row as DarokhaneSearch. All 37 built locals are passed, followed
            // by the caller's totalCount. The list order differs from the build order above; for
            // example, darokhaneTypeDfnIDParameter comes after the department-grade pair.
            return base.ExecuteFunction<Darokhanes.DarokhaneSearch>("SP_MW_DarokhaneSearch", darokhaneIDParameter, displayNameParameter, moasesParameter, gradeIDParameter, actionTypeIDParameter, userIDParameter, iSMoreThanOneUserFavoriteParameter, locationResParameter, locationIDStrParameter, doctorIDStrParameter, addressParameter, telParameter, notShowDarokhanesParameter, tradeZoneStrParameter, darokhaneHospitalStrParameter, darokhaneHamayeshStrParameter, favoriteUserIDsParameter, userResParameter, darokhaneProductAdoptionProductIDParameter, darokhaneProductAdoptionProductAdoptionIDParameter, darokhaneDepartmentGradeDepartmentUserIDParameter, darokhaneDepartmentGradeCodeParameter, darokhaneTypeDfnIDParameter, startIndexParameter, recordNumParameter, dayOfWeeksIdsParameter, darDescStrParameter, pakhshMarkazStrParameter, frequencyResultParameter, pakhshCodeParameter, economicCodeEnParameter, malekParameter, postCodeParameter, pakhshCodeIsActiveParameter, darokhanehIsActiveParameter, routeIdsParameter, hasHospitalRouteParameter, totalCount);
        }
        
        /// <summary>
        /// Runs SP_MW_DoctorSearch with 37 arguments plus totalCount and returns DoctorSearch rows,
        /// using the same present-or-typed-NULL rule as SP_MW_DarokhaneSearch above. Many names
        /// overlap with that method, such as DisplayName, GradeID, UserID, TradeZoneStr and
        /// RouteIds. They are still separate parameters of a separate function import, so a change
        /// to one method does not carry over to the other.
        /// </summary>
        public System.Data.Objects.ObjectResult<DoctorSearch> SP_MW_DoctorSearch(Nullable<int> doctorID, string displayName, string nezam, Nullable<int> gradeID, Nullable<int> actionTypeID, Nullable<int> userID, string address, string postCode, string tel, string mobile, string notShowDoctors, string locationIDStr, string skillIDStr, string darokhaneDoctorStr, string tradeZoneStr, string doctorHospitalStr, string doctorBuildingStr, string doctorHamayeshStr, string favoriteUserIDs, Nullable<int> iSMoreThanOneUserFavorite, Nullable<int> doctorProductGradeProduct, Nullable<int> doctorProductGradeCode, Nullable<int> doctorProductAdoptionProductID, Nullable<int> doctorProductAdoptionProductAdoptionID, string doctorDepartmentGradeDepartmentUserID, Nullable<int> doctorDepartmentGradeCode, string dayOfWeeksIds, string routeIds, string docDescStr, Nullable<byte> docIsActive, Nullable<int> isJustRawSql, Nullable<int> frequencyResult, Nullable<int> hasDoctorAddressRoute, string doctorBirthdateFrom, string doctorBirthdateTo, Nullable<int> startIndex, Nullable<int> recordNum, System.Data.Objects.ObjectParameter totalCount)
        {
            // doctorID follows the integer pattern: doctorID = 7 sends "DoctorID" = 7, while null
            // sends an Int32 "DoctorID" with no value.
            System.Data.Objects.ObjectParameter doctorIDParameter;
            if (doctorID.HasValue)
            {
                doctorIDParameter = new System.Data.Objects.ObjectParameter("DoctorID", doctorID);
            }
            else
            {
                doctorIDParameter = new System.Data.Objects.ObjectParameter("DoctorID", typeof(int));
            }
            // displayName is null-tested only, so "" and null reach the procedure as different
            // inputs, the same as in the darokhane search.
            System.Data.Objects.ObjectParameter displayNameParameter;
            if (displayName != null)
            {
                displayNameParameter = new System.Data.Objects.ObjectParameter("DisplayName", displayName);
            }
            else
            {
                displayNameParameter = new System.Data.Objects.ObjectParameter("DisplayName", typeof(string));
            }
            // nezam is a string, so an identifier made of digits keeps any leading zeros and is
            // never parsed here.
            System.Data.Objects.ObjectParameter nezamParameter;
            if (nezam != null)
            {
                nezamParameter = new System.Data.Objects.ObjectParameter("Nezam", nezam);
            }
            else
            {
                nezamParameter = new System.Data.Objects.ObjectParameter("Nezam", typeof(string));
            }
            // gradeID, actionTypeID and userID use the same names and types as in the darokhane
            // search, but they are built afresh for this call.
            System.Data.Objects.ObjectParameter gradeIDParameter;
            if (gradeID.HasValue)
            {
                gradeIDParameter = new System.Data.Objects.ObjectParameter("GradeID", gradeID);
            }
            else
            {
                gradeIDParameter = new System.Data.Objects.ObjectParameter("GradeID", typeof(int));
            }
            System.Data.Objects.ObjectParameter actionTypeIDParameter;
            if (actionTypeID.HasValue)
            {
                actionTypeIDParameter = new System.Data.Objects.ObjectParameter("ActionTypeID", actionTypeID);
            }
            else
            {
                actionTypeIDParameter = new System.Data.Objects.ObjectParameter("ActionTypeID", typeof(int));
            }
            // userID is taken only from the argument. No user check or lookup happens in this
            // method.
            System.Data.Objects.ObjectParameter userIDParameter;
            if (userID.HasValue)
            {
                userIDParameter = new System.Data.Objects.ObjectParameter("UserID", userID);
            }
            else
            {
                userIDParameter = new System.Data.Objects.ObjectParameter("UserID", typeof(int));
            }
            // address, postCode, tel and mobile are four independent text arguments. Any subset
            // may be supplied, and each absent one becomes its own typed NULL.
            System.Data.Objects.ObjectParameter addressParameter;
            if (address != null)
            {
                addressParameter = new System.Data.Objects.ObjectParameter("Address", address);
            }
            else
            {
                addressParameter = new System.Data.Objects.ObjectParameter("Address", typeof(string));
            }
            System.Data.Objects.ObjectParameter postCodeParameter;
            if (postCode != null)
            {
                postCodeParameter = new System.Data.Objects.ObjectParameter("PostCode", postCode);
            }
            else
            {
                postCodeParameter = new System.Data.Objects.ObjectParameter("PostCode", typeof(string));
            }
            System.Data.Objects.ObjectParameter telParameter;
            if (tel != null)
            {
                telParameter = new System.Data.Objects.ObjectParameter("Tel", tel);
            }
            else
            {
                telParameter = new System.Data.Objects.ObjectParameter("Tel", typeof(string));
            }
            // mobile exists only in this search; the darokhane search has tel but no mobile
            // argument, so the two signatures are not interchangeable.
            System.Data.Objects.ObjectParameter mobileParameter;
            if (mobile != null)
            {
                mobileParameter = new System.Data.Objects.ObjectParameter("Mobile", mobile);
            }
            else
            {
                mobileParameter = new System.Data.Objects.ObjectParameter("Mobile", typeof(string));
            }
            // Every string argument from here through doctorHamayeshStr uses the same null test.
            // "" is sent as a value and null as a typed NULL.
            System.Data.Objects.ObjectParameter notShowDoctorsParameter;
            if (notShowDoctors != null)
            {
                notShowDoctorsParameter = new System.Data.Objects.ObjectParameter("NotShowDoctors", notShowDoctors);
            }
            else
            {
                notShowDoctorsParameter = new System.Data.Objects.ObjectParameter("NotShowDoctors", typeof(string));
            }
            // locationIDStr is one string; any several location IDs must be combined by the caller
            // before the call.
            System.Data.Objects.ObjectParameter locationIDStrParameter;
            if (locationIDStr != null)
            {
                locationIDStrParameter = new System.Data.Objects.ObjectParameter("LocationIDStr", locationIDStr);
            }
            else
            {
                locationIDStrParameter = new System.Data.Objects.ObjectParameter("LocationIDStr", typeof(string));
            }
            // skillIDStr is a single string. If the caller holds several skill IDs, it must
            // combine them itself, because no joining or formatting happens here.
            System.Data.Objects.ObjectParameter skillIDStrParameter;
            if (skillIDStr != null)
            {
                skillIDStrParameter = new System.Data.Objects.ObjectParameter("SkillIDStr", skillIDStr);
            }
            else
            {
                skillIDStrParameter = new System.Data.Objects.ObjectParameter("SkillIDStr", typeof(string));
            }
            // darokhaneDoctorStr is forwarded as given, with no parsing on this side.
            System.Data.Objects.ObjectParameter darokhaneDoctorStrParameter;
            if (darokhaneDoctorStr != null)
            {
                darokhaneDoctorStrParameter = new System.Data.Objects.ObjectParameter("DarokhaneDoctorStr", darokhaneDoctorStr);
            }
            else
            {
                darokhaneDoctorStrParameter = new System.Data.Objects.ObjectParameter("DarokhaneDoctorStr", typeof(string));
            }
            // tradeZoneStr is sent under the same name as in the darokhane search but belongs to
            // this function import only.
            System.Data.Objects.ObjectParameter tradeZoneStrParameter;
            if (tradeZoneStr != null)
            {
                tradeZoneStrParameter = new System.Data.Objects.ObjectParameter("TradeZoneStr", tradeZoneStr);
            }
            else
            {
                tradeZoneStrParameter = new System.Data.Objects.ObjectParameter("TradeZoneStr", typeof(string));
            }
            System.Data.Objects.ObjectParameter doctorHospitalStrParameter;
            if (doctorHospitalStr != null)
            {
                doctorHospitalStrParameter = new System.Data.Objects.ObjectParameter("DoctorHospitalStr", doctorHospitalStr);
            }
            else
            {
                doctorHospitalStrParameter = new System.Data.Objects.ObjectParameter("DoctorHospitalStr", typeof(string));
            }
            // doctorBuildingStr has no counterpart in the darokhane search. A null value still
            // produces a typed string parameter.
            System.Data.Objects.ObjectParameter doctorBuildingStrParameter;
            if (doctorBuildingStr != null)
            {
                doctorBuildingStrParameter = new System.Data.Objects.ObjectParameter("DoctorBuildingStr", doctorBuildingStr);
            }
            else
            {
                doctorBuildingStrParameter = new System.Data.Objects.ObjectParameter("DoctorBuildingStr", typeof(string));
            }
            System.Data.Objects.ObjectParameter doctorHamayeshStrParameter;
            if (doctorHamayeshStr != null)
            {
                doctorHamayeshStrParameter = new System.Data.Objects.ObjectParameter("DoctorHamayeshStr", doctorHamayeshStr);
            }
            else
            {
                doctorHamayeshStrParameter = new System.Data.Objects.ObjectParameter("DoctorHamayeshStr", typeof(string));
            }
            // favoriteUserIDs is a string and is sent independently of the int userID above.
            System.Data.Objects.ObjectParameter favoriteUserIDsParameter;
            if (favoriteUserIDs != null)
            {
                favoriteUserIDsParameter = new System.Data.Objects.ObjectParameter("FavoriteUserIDs", favoriteUserIDs);
            }
            else
            {
                favoriteUserIDsParameter = new System.Data.Objects.ObjectParameter("FavoriteUserIDs", typeof(string));
            }
            // Here iSMoreThanOneUserFavorite comes after favoriteUserIDs, whereas in the darokhane
            // search it follows userID directly. Callers passing arguments by position must follow
            // each method's own order.
            System.Data.Objects.ObjectParameter iSMoreThanOneUserFavoriteParameter;
            if (iSMoreThanOneUserFavorite.HasValue)
            {
                iSMoreThanOneUserFavoriteParameter = new System.Data.Objects.ObjectParameter("ISMoreThanOneUserFavorite", iSMoreThanOneUserFavorite);
            }
            else
            {
                iSMoreThanOneUserFavoriteParameter = new System.Data.Objects.ObjectParameter("ISMoreThanOneUserFavorite", typeof(int));
            }
            // doctorProductGradeProduct and doctorProductGradeCode are ints with no counterpart in
            // the darokhane search. Each is sent independently, so one can be set while the other
            // goes as a typed NULL.
            System.Data.Objects.ObjectParameter doctorProductGradeProductParameter;
            if (doctorProductGradeProduct.HasValue)
            {
                doctorProductGradeProductParameter = new System.Data.Objects.ObjectParameter("DoctorProductGradeProduct", doctorProductGradeProduct);
            }
            else
            {
                doctorProductGradeProductParameter = new System.Data.Objects.ObjectParameter("DoctorProductGradeProduct", typeof(int));
            }
            System.Data.Objects.ObjectParameter doctorProductGradeCodeParameter;
            if (doctorProductGradeCode.HasValue)
            {
                doctorProductGradeCodeParameter = new System.Data.Objects.ObjectParameter("DoctorProductGradeCode", doctorProductGradeCode);
            }
            else
            {
                doctorProductGradeCodeParameter = new System.Data.Objects.ObjectParameter("DoctorProductGradeCode", typeof(int));
            }
            // The two product-adoption IDs mirror the darokhane pair in type and handling but use
            // "Doctor"-prefixed parameter names.
            System.Data.Objects.ObjectParameter doctorProductAdoptionProductIDParameter;
            if (doctorProductAdoptionProductID.HasValue)
            {
                doctorProductAdoptionProductIDParameter = new System.Data.Objects.ObjectParameter("DoctorProductAdoptionProductID", doctorProductAdoptionProductID);
            }
            else
            {
                doctorProductAdoptionProductIDParameter = new System.Data.Objects.ObjectParameter("DoctorProductAdoptionProductID", typeof(int));
            }
            System.Data.Objects.ObjectParameter doctorProductAdoptionProductAdoptionIDParameter;
            if (doctorProductAdoptionProductAdoptionID.HasValue)
            {
                doctorProductAdoptionProductAdoptionIDParameter = new System.Data.Objects.ObjectParameter("DoctorProductAdoptionProductAdoptionID", doctorProductAdoptionProductAdoptionID);
            }
            else
            {
                doctorProductAdoptionProductAdoptionIDParameter = new System.Data.Objects.ObjectParameter("DoctorProductAdoptionProductAdoptionID", typeof(int));
            }
            // doctorDepartmentGradeDepartmentUserID is a string despite the ID suffix, so its else
            // branch uses typeof(string); the matching code argument below is an int.
            System.Data.Objects.ObjectParameter doctorDepartmentGradeDepartmentUserIDParameter;
            if (doctorDepartmentGradeDepartmentUserID != null)
            {
                doctorDepartmentGradeDepartmentUserIDParameter = new System.Data.Objects.ObjectParameter("DoctorDepartmentGradeDepartmentUserID", doctorDepartmentGradeDepartmentUserID);
            }
            else
            {
                doctorDepartmentGradeDepartmentUserIDParameter = new System.Data.Objects.ObjectParameter("DoctorDepartmentGradeDepartmentUserID", typeof(string));
            }
            System.Data.Objects.ObjectParameter doctorDepartmentGradeCodeParameter;
            if (doctorDepartmentGradeCode.HasValue)
            {
                doctorDepartmentGradeCodeParameter = new System.Data.Objects.ObjectParameter("DoctorDepartmentGradeCode", doctorDepartmentGradeCode);
            }
            else
            {
                doctorDepartmentGradeCodeParameter = new System.Data.Objects.ObjectParameter("DoctorDepartmentGradeCode", typeof(int));
            }
            // dayOfWeeksIds and routeIds sit in the middle of this method's argument list but near
            // the end in the darokhane search, another place where positional callers must follow
            // this method's order.
            System.Data.Objects.ObjectParameter dayOfWeeksIdsParameter;
            if (dayOfWeeksIds != null)
            {
                dayOfWeeksIdsParameter = new System.Data.Objects.ObjectParameter("DayOfWeeksIds", dayOfWeeksIds);
            }
            else
            {
                dayOfWeeksIdsParameter = new System.Data.Objects.ObjectParameter("DayOfWeeksIds", typeof(string));
            }
            System.Data.Objects.ObjectParameter routeIdsParameter;
            if (routeIds != null)
            {
                routeIdsParameter = new System.Data.Objects.ObjectParameter("RouteIds", routeIds);
            }
            else
            {
                routeIdsParameter = new System.Data.Objects.ObjectParameter("RouteIds", typeof(string));
            }
            // docDescStr is free text, forwarded with no length or content check.
            System.Data.Objects.ObjectParameter docDescStrParameter;
            if (docDescStr != null)
            {
                docDescStrParameter = new System.Data.Objects.ObjectParameter("DocDescStr", docDescStr);
            }
            else
            {
                docDescStrParameter = new System.Data.Objects.ObjectParameter("DocDescStr", typeof(string));
            }
            // docIsActive is the only Nullable<byte> argument in this code. Boxing a value such as
            // 1 infers a Byte parameter, which matches the typeof(byte) used when it is null, so
            // both branches agree on the type.
            System.Data.Objects.ObjectParameter docIsActiveParameter;
            if (docIsActive.HasValue)
            {
                // Because the argument is a byte, values outside 0 to 255 cannot reach this line
                // at all; the compiler rejects them at the call site.
                docIsActiveParameter = new System.Data.Objects.ObjectParameter("DocIsActive", docIsActive);
            }
            else
            {
                docIsActiveParameter = new System.Data.Objects.ObjectParameter("DocIsActive", typeof(byte));
            }
            // isJustRawSql is an int forwarded like the other integer arguments. This method
            // handles the returned rows the same way whatever its value is.
            System.Data.Objects.ObjectParameter isJustRawSqlParameter;
            if (isJustRawSql.HasValue)
            {
                isJustRawSqlParameter = new System.Data.Objects.ObjectParameter("IsJustRawSql", isJustRawSql);
            }
            else
            {
                isJustRawSqlParameter = new System.Data.Objects.ObjectParameter("IsJustRawSql", typeof(int));
            }
            // frequencyResult is sent as an input only; its value is not read back after the call.
            System.Data.Objects.ObjectParameter frequencyResultParameter;
            if (frequencyResult.HasValue)
            {
                frequencyResultParameter = new System.Data.Objects.ObjectParameter("FrequencyResult", frequencyResult);
            }
            else
            {
                frequencyResultParameter = new System.Data.Objects.ObjectParameter("FrequencyResult", typeof(int));
            }
            // Like hasHospitalRoute in the darokhane search, "hasDoctorAddressRoute" begins in
            // lowercase and must stay spelled exactly like the function import's parameter.
            System.Data.Objects.ObjectParameter hasDoctorAddressRouteParameter;
            if (hasDoctorAddressRoute.HasValue)
            {
                hasDoctorAddressRouteParameter = new System.Data.Objects.ObjectParameter("hasDoctorAddressRoute", hasDoctorAddressRoute);
            }
            else
            {
                hasDoctorAddressRouteParameter = new System.Data.Objects.ObjectParameter("hasDoctorAddressRoute", typeof(int));
            }
            // doctorBirthdateFrom and doctorBirthdateTo are strings, not DateTime values. No date
            // parsing, calendar conversion or ordering check happens here, so a From later than
            // To, or text that is not a date, is passed as given.
            System.Data.Objects.ObjectParameter doctorBirthdateFromParameter;
            if (doctorBirthdateFrom != null)
            {
                doctorBirthdateFromParameter = new System.Data.Objects.ObjectParameter("DoctorBirthdateFrom", doctorBirthdateFrom);
            }
            else
            {
                doctorBirthdateFromParameter = new System.Data.Objects.ObjectParameter("DoctorBirthdateFrom", typeof(string));
            }
            // doctorBirthdateTo is null-tested independently, so an open range with only one bound
            // set is accepted here.
            System.Data.Objects.ObjectParameter doctorBirthdateToParameter;
            if (doctorBirthdateTo != null)
            {
                doctorBirthdateToParameter = new System.Data.Objects.ObjectParameter("DoctorBirthdateTo", doctorBirthdateTo);
            }
            else
            {
                doctorBirthdateToParameter = new System.Data.Objects.ObjectParameter("DoctorBirthdateTo", typeof(string));
            }
            // startIndex and recordNum come last in this signature, after the filters, while in
            // the darokhane search they sit in the middle. Neither is bounds-checked.
            System.Data.Objects.ObjectParameter startIndexParameter;
            if (startIndex.HasValue)
            {
                startIndexParameter = new System.Data.Objects.ObjectParameter("StartIndex", startIndex);
            }
            else
            {
                startIndexParameter = new System.Data.Objects.ObjectParameter("StartIndex", typeof(int));
            }
            System.Data.Objects.ObjectParameter recordNumParameter;
            if (recordNum.HasValue)
            {
                recordNumParameter = new System.Data.Objects.ObjectParameter("RecordNum", recordNum);
            }
            else
            {
                recordNumParameter = new System.Data.Objects.ObjectParameter("RecordNum", typeof(int));
            }
            // The ExecuteFunction list follows the signature order exactly and ends with the
            // caller's totalCount. Rows are read as the result is enumerated, so totalCount's
            // Value is available only after the caller has read every row.
            return base.ExecuteFunction<DoctorSearch>("SP_MW_DoctorSearch", doctorIDParameter, displayNameParameter, nezamParameter, gradeIDParameter, actionTypeIDParameter, userIDParameter, addressParameter, postCodeParameter, telParameter, mobileParameter, notShowDoctorsParameter, locationIDStrParameter, skillIDStrParameter, darokhaneDoctorStrParameter, tradeZoneStrParameter, doctorHospitalStrParameter, doctorBuildingStrParameter, doctorHamayeshStrParameter, favoriteUserIDsParameter, iSMoreThanOneUserFavoriteParameter, doctorProductGradeProductParameter, doctorProductGradeCodeParameter, doctorProductAdoptionProductIDParameter, doctorProductAdoptionProductAdoptionIDParameter, doctorDepartmentGradeDepartmentUserIDParameter, doctorDepartmentGradeCodeParameter, dayOfWeeksIdsParameter, routeIdsParameter, docDescStrParameter, docIsActiveParameter, isJustRawSqlParameter, frequencyResultParameter, hasDoctorAddressRouteParameter, doctorBirthdateFromParameter, doctorBirthdateToParameter, startIndexParameter, recordNumParameter, totalCount);
        }
        
        /// <summary>
        /// Runs SP_MW_ActionPlanSearch with twelve arguments plus totalCount and returns
        /// ActionPlanSearch rows. The argument named IsConfirmed sits between startIndex and
        /// recordNum, and it keeps that position in the ExecuteFunction list.
        /// </summary>
        public System.Data.Objects.ObjectResult<Garratix.BusinessLogic.Doctors.ActionPlanSearch> SP_MW_ActionPlanSearch(string fromDate, string toDate, Nullable<int> actionPlanClockSetID, Nullable<int> callTypeID, Nullable<int> actionPlanTypeID, Nullable<int> isDone, Nullable<int> isNotDone, string nemaiandeIDsStr, Nullable<int> userID, Nullable<int> startIndex, Nullable<int> IsConfirmed, Nullable<int> recordNum, System.Data.Objects.ObjectParameter totalCount)
        {
            // fromDate and toDate are strings. Nothing here converts them to DateTime or checks
            // that fromDate precedes toDate, so any text, including "", is sent as a value and
            // only null becomes a typed NULL.
            System.Data.Objects.ObjectParameter fromDateParameter;
            if (fromDate != null)
            {
                fromDateParameter = new System.Data.Objects.ObjectParameter("FromDate", fromDate);
            }
            else
            {
                fromDateParameter = new System.Data.Objects.ObjectParameter("FromDate", typeof(string));
            }
            // toDate is null-tested separately from fromDate, so either bound may be left out on
            // its own.
            System.Data.Objects.ObjectParameter toDateParameter;
            if (toDate != null)
            {
                toDateParameter = new System.Data.Objects.ObjectParameter("ToDate", toDate);
            }
            else
            {
                toDateParameter = new System.Data.Objects.ObjectParameter("ToDate", typeof(string));
            }
            // actionPlanClockSetID, callTypeID and actionPlanTypeID are independent nullable ints.
            // For example, callTypeID = 2 with the others null sends one value and two typed
            // NULLs.
            System.Data.Objects.ObjectParameter actionPlanClockSetIDParameter;
            if (actionPlanClockSetID.HasValue)
            {
                actionPlanClockSetIDParameter = new System.Data.Objects.ObjectParameter("ActionPlanClockSetID", actionPlanClockSetID);
            }
            else
            {
                actionPlanClockSetIDParameter = new System.Data.Objects.ObjectParameter("ActionPlanClockSetID", typeof(int));
            }
            System.Data.Objects.ObjectParameter callTypeIDParameter;
            if (callTypeID.HasValue)
            {
                callTypeIDParameter = new System.Data.Objects.ObjectParameter("CallTypeID", callTypeID);
            }
            else
            {
                callTypeIDParameter = new System.Data.Objects.ObjectParameter("CallTypeID", typeof(int));
            }
            System.Data.Objects.ObjectParameter actionPlanTypeIDParameter;
            if (actionPlanTypeID.HasValue)
            {
                actionPlanTypeIDParameter = new System.Data.Objects.ObjectParameter("ActionPlanTypeID", actionPlanTypeID);
            }
            else
            {
                actionPlanTypeIDParameter = new System.Data.Objects.ObjectParameter("ActionPlanTypeID", typeof(int));
            }
            // isDone and isNotDone are separate ints, so nothing here prevents both being set,
            // both being null, or any other combination. They are sent side by side, and only the
            // procedure gives them meaning.
            System.Data.Objects.ObjectParameter isDoneParameter;
            if (isDone.HasValue)
            {
                isDoneParameter = new System.Data.Objects.ObjectParameter("IsDone", isDone);
            }
            else
            {
                isDoneParameter = new System.Data.Objects.ObjectParameter("IsDone", typeof(int));
            }
            System.Data.Objects.ObjectParameter isNotDoneParameter;
            if (isNotDone.HasValue)
            {
                isNotDoneParameter = new System.Data.Objects.ObjectParameter("IsNotDone", isNotDone);
            }
            else
            {
                isNotDoneParameter = new System.Data.Objects.ObjectParameter("IsNotDone", typeof(int));
            }
            // Apart from the two dates, nemaiandeIDsStr is the only string argument in this
            // method. Like them, it is tested for null, not for emptiness.
            System.Data.Objects.ObjectParameter nemaiandeIDsStrParameter;
            if (nemaiandeIDsStr != null)
            {
                nemaiandeIDsStrParameter = new System.Data.Objects.ObjectParameter("NemaiandeIDsStr", nemaiandeIDsStr);
            }
            else
            {
                nemaiandeIDsStrParameter = new System.Data.Objects.ObjectParameter("NemaiandeIDsStr", typeof(string));
            }
            // userID is taken straight from the argument, with no user check here.
            System.Data.Objects.ObjectParameter userIDParameter;
            if (userID.HasValue)
            {
                userIDParameter = new System.Data.Objects.ObjectParameter("UserID", userID);
            }
            else
            {
                userIDParameter = new System.Data.Objects.ObjectParameter("UserID", typeof(int));
            }
            // startIndex is forwarded without bounds checks; null goes as a typed NULL.
            System.Data.Objects.ObjectParameter startIndexParameter;
            if (startIndex.HasValue)
            {
                startIndexParameter = new System.Data.Objects.ObjectParameter("StartIndex", startIndex);
            }
            else
            {
                startIndexParameter = new System.Data.Objects.ObjectParameter("StartIndex", typeof(int));
            }
            // This argument is named IsConfirmed with a capital I, and its local is
            // iSConfirmedParameter. Only the "IsConfirmed" string matters to the call. The local
            // can be renamed freely, but renaming the argument breaks callers that use named
            // arguments.
            System.Data.Objects.ObjectParameter iSConfirmedParameter;
            if (IsConfirmed.HasValue)
            {
                iSConfirmedParameter = new System.Data.Objects.ObjectParameter("IsConfirmed", IsConfirmed);
            }
            else
            {
                iSConfirmedParameter = new System.Data.Objects.ObjectParameter("IsConfirmed", typeof(int));
            }
            // recordNum is forwarded unchecked, so zero or a negative value reaches the procedure
            // as given.
            System.Data.Objects.ObjectParameter recordNumParameter;
            if (recordNum.HasValue)
            {
                recordNumParameter = new System.Data.Objects.ObjectParameter("RecordNum", recordNum);
            }
            else
            {
                recordNumParameter = new System.Data.Objects.ObjectParameter("RecordNum", typeof(int));
            }
            // The call passes the locals in signature order, with iSConfirmedParameter between
            // startIndexParameter and recordNumParameter, then totalCount. As with the searches
            // above, the caller must finish reading the rows before reading totalCount's Value.
            return base.ExecuteFunction<ActionPlanSearch>("SP_MW_ActionPlanSearch", fromDateParameter, toDateParameter, actionPlanClockSetIDParameter, callTypeIDParameter, actionPlanTypeIDParameter, isDoneParameter, isNotDoneParameter, nemaiandeIDsStrParameter, userIDParameter, startIndexParameter, iSConfirmedParameter, recordNumParameter, totalCount);
        }
        
        /// <summary>
        /// Runs SP_MW_GetDoctorRelatedInfoCount for a doctor and a user and returns
        /// DoctorRelatedInfoCount rows. It is the only method in this code without a totalCount
        /// output or any string argument. Both inputs are nullable ints that follow the typed-NULL
        /// rule.
        /// </summary>
        public System.Data.Objects.ObjectResult<DoctorRelatedInfoCount> SP_MW_GetDoctorRelatedInfoCount(Nullable<int> doctorID, Nullable<int> userID)
        {
            // A null doctorID is not rejected. It is sent as an Int32 "DoctorID" parameter with no
            // value, and the procedure's response to that NULL is returned unchanged.
            System.Data.Objects.ObjectParameter doctorIDParameter;
            if (doctorID.HasValue)
            {
                doctorIDParameter = new System.Data.Objects.ObjectParameter("DoctorID", doctorID);
            }
            else
            {
                doctorIDParameter = new System.Data.Objects.ObjectParameter("DoctorID", typeof(int));
            }
            // userID is built independently of doctorID, so all four combinations of set and null
            // are accepted here.
            System.Data.Objects.ObjectParameter userIDParameter;
            if (userID.HasValue)
            {
                userIDParameter = new System.Data.Objects.ObjectParameter("UserID", userID);
            }
            else
            {
                userIDParameter = new System.Data.Objects.ObjectParameter("UserID", typeof(int));
            }
            // ExecuteFunction executes the procedure at once and returns a single-pass
            // ObjectResult. Callers that need the rows more than once must copy them first, for
            // example with ToList, because a second enumeration is not allowed.
            return base.ExecuteFunction<DoctorRelatedInfoCount>("SP_MW_GetDoctorRelatedInfoCount", doctorIDParameter, userIDParameter);
        }
    }
}
