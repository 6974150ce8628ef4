/*
 * Wraps five database functions on the entity context: two paged visit searches, a tour pack
 * lookup, and a delete and an insert for one kind of record. Each method turns its arguments into
 * ObjectParameter objects one at a time. An argument that has a value becomes a parameter carrying
 * that value. A null argument becomes a parameter that carries only a name and a CLR type, so it
 * is sent as a typed null. The parameters then go to the context's ExecuteFunction under the
 * function import name. The methods share no state beyond the context they run on, and none
 * depends on another being called first.
 */
using System;
using System.Data.Objects;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Data
{
    public partial class GarratixObjectContext : ObjectContext
    {
        #region SP_Functions

        /// <summary>
        /// Runs the doctor visit search and returns its rows typed as DoctorVisitSearch. It applies
        /// no defaults, trimming or validation of its own: every filter reaches the function
        /// exactly as given, or as a typed null. TotalCount is not built here. The caller creates
        /// it and it is appended last to the argument list, so its name and type are whatever the
        /// caller set. Leaving a filter null hands the decision about that filter to the database
        /// function; nothing in this method drops or ignores it.
        /// </summary>
        public ObjectResult<DoctorVisitSearch> SP_MW_DoctorVisitSearch(Nullable<int> VisitDateFrom, Nullable<int> VisitDateTo, string VisitInsertDateFrom, string VisitInsertDateTo, string VisitAddress, Nullable<int> VisitInsertUser, string DoctorNezam, string DoctorDisplayName, Nullable<int> DoctorGrade, Nullable<int> DoctorActionType, Nullable<bool> IsElmiVisit, Nullable<bool> IsPubVisit, Nullable<bool> IsMoreThanOneVisitInDay, string LocationIds, string SkillIds, string NemaiandeIds, string TourIds, string ProductIds, string ProductGroupIds, string PubProductIds, string PubProductTypeIds, Nullable<int> IsMissedCall, Nullable<int> VisitActionPlanClockSet, Nullable<int> CallTypeID, Nullable<int> VisitImportanceDfnID, string DoubleNemaiandeID, string RouteIds, string VisitDescription, string HospitalsIds, Nullable<int> UserID, Nullable<int> StartIndex, Nullable<int> RecordNum, Nullable<int> CityType, ObjectParameter TotalCount)
        {
            // Every block below follows the same two-branch pattern. Keep it when adding a filter,
            // so that a missing value still reaches the function as a named parameter instead of
            // being left out of the call.
            ObjectParameter visitDateFromParameter;
            if (VisitDateFrom.HasValue)
            {
                // The value overload infers the parameter type from the argument. Here that is
                // int, so with VisitDateFrom = 20 the function receives an int 20 named
                // VisitDateFrom.
                visitDateFromParameter = new ObjectParameter("VisitDateFrom", VisitDateFrom);
            }
            else
            {
                // With no value, the name-and-type overload is needed because a bare null carries
                // no type information. The declared type must match the one used in the value
                // branch (int here), so that both branches describe the same function parameter.
                visitDateFromParameter = new ObjectParameter("VisitDateFrom", typeof(int));
            }
    
            // The visit date bounds travel as int while the insert date bounds below travel as
            // string. No conversion between the two forms happens in this method, so callers must
            // already supply each bound in the form its parameter expects.
            ObjectParameter visitDateToParameter;
            if (VisitDateTo.HasValue)
            {
                visitDateToParameter = new ObjectParameter("VisitDateTo", VisitDateTo);
            }
            else
            {
                visitDateToParameter = new ObjectParameter("VisitDateTo", typeof(int));
            }
    
            ObjectParameter visitINsertDateFromParameter;
            // Strings are tested only against null. An empty string "" takes the value branch and
            // is sent as an empty string, not as a null, so callers that mean "no filter" must
            // pass null.
            if (VisitInsertDateFrom != null)
            {
                // The parameter name here is "VisitInsertDateFrom", and the name is what links
                // this value to the function import's parameter. Renaming the string without
                // changing the import breaks the binding.
                visitINsertDateFromParameter = new ObjectParameter("VisitInsertDateFrom", VisitInsertDateFrom);
            }
            else
            {
                visitINsertDateFromParameter = new ObjectParameter("VisitInsertDateFrom", typeof(string));
            }
    
            ObjectParameter visitINsertDateToParameter;
            if (VisitInsertDateTo != null)
            {
                visitINsertDateToParameter = new ObjectParameter("VisitInsertDateTo", VisitInsertDateTo);
            }
            else
            {
                visitINsertDateToParameter = new ObjectParameter("VisitInsertDateTo", typeof(string));
            }
    
            ObjectParameter visitAddressParameter;
            if (VisitAddress != null)
            {
                visitAddressParameter = new ObjectParameter("VisitAddress", VisitAddress);
            }
            else
            {
                visitAddressParameter = new ObjectParameter("VisitAddress", typeof(string));
            }
    
            // The inserting user and the UserID further down are separate parameters. Both are
            // passed independently, and neither is derived from the other here.
            ObjectParameter visitINsertUserParameter;
            if (VisitInsertUser.HasValue)
            {
                visitINsertUserParameter = new ObjectParameter("VisitInsertUser", VisitInsertUser);
            }
            else
            {
                visitINsertUserParameter = new ObjectParameter("VisitInsertUser", typeof(int));
            }
    
            // The doctor name filters come as two strings, DoctorNezam and DoctorDisplayName. Each
            // is forwarded as-is, so any matching rule, whether exact or partial, is decided
            // entirely by the function.
            ObjectParameter doctorNezamParameter;
            if (DoctorNezam != null)
            {
                doctorNezamParameter = new ObjectParameter("DoctorNezam", DoctorNezam);
            }
            else
            {
                doctorNezamParameter = new ObjectParameter("DoctorNezam", typeof(string));
            }
    
            ObjectParameter doctorDisplayNameParameter;
            if (DoctorDisplayName != null)
            {
                doctorDisplayNameParameter = new ObjectParameter("DoctorDisplayName", DoctorDisplayName);
            }
            else
            {
                doctorDisplayNameParameter = new ObjectParameter("DoctorDisplayName", typeof(string));
            }
    
            // Grade and action type are plain int codes. Their meaning is not checked or mapped
            // here, so any int value, including 0 or a negative number, is forwarded unchanged.
            ObjectParameter doctorGradeParameter;
            if (DoctorGrade.HasValue)
            {
                doctorGradeParameter = new ObjectParameter("DoctorGrade", DoctorGrade);
            }
            else
            {
                doctorGradeParameter = new ObjectParameter("DoctorGrade", typeof(int));
            }
    
            ObjectParameter doctorActionTypeParameter;
            if (DoctorActionType.HasValue)
            {
                doctorActionTypeParameter = new ObjectParameter("DoctorActionType", DoctorActionType);
            }
            else
            {
                doctorActionTypeParameter = new ObjectParameter("DoctorActionType", typeof(int));
            }
    
            // For the nullable bool flags only null means "not given". A value of false is a real
            // argument and is sent as false, which is different from leaving the flag out.
            ObjectParameter isElmiVisitParameter;
            if (IsElmiVisit.HasValue)
            {
                isElmiVisitParameter = new ObjectParameter("IsElmiVisit", IsElmiVisit);
            }
            else
            {
                isElmiVisitParameter = new ObjectParameter("IsElmiVisit", typeof(bool));
            }
    
            ObjectParameter isPubVisitParameter;
            if (IsPubVisit.HasValue)
            {
                isPubVisitParameter = new ObjectParameter("IsPubVisit", IsPubVisit);
            }
            else
            {
                isPubVisitParameter = new ObjectParameter("IsPubVisit", typeof(bool));
            }
    
            // Sent under the name "IsMoreThanOneVisitInDay", which is spelled differently from the
            // local variable. The string literal, not the variable name, is what has to match the
            // function import.
            ObjectParameter isMoreThanOneVisitINDayParameter;
            if (IsMoreThanOneVisitInDay.HasValue)
            {
                isMoreThanOneVisitINDayParameter = new ObjectParameter("IsMoreThanOneVisitInDay", IsMoreThanOneVisitInDay);
            }
            else
            {
                isMoreThanOneVisitINDayParameter = new ObjectParameter("IsMoreThanOneVisitInDay", typeof(bool));
            }
    
            // The id list filters (locations, skills, representatives, tours, products, groups,
            // pub products, routes, hospitals) each travel as one string. No splitting, parsing or
            // duplicate removal happens here, so the string's format is an agreement between the
            // caller and the function alone.
            ObjectParameter locationIdsParameter;
            if (LocationIds != null)
            {
                locationIdsParameter = new ObjectParameter("LocationIds", LocationIds);
            }
            else
            {
                locationIdsParameter = new ObjectParameter("LocationIds", typeof(string));
            }
    
            ObjectParameter skillIdsParameter;
            if (SkillIds != null)
            {
                skillIdsParameter = new ObjectParameter("SkillIds", SkillIds);
            }
            else
            {
                skillIdsParameter = new ObjectParameter("SkillIds", typeof(string));
            }
    
            ObjectParameter nemaiandeIdsParameter;
            if (NemaiandeIds != null)
            {
                nemaiandeIdsParameter = new ObjectParameter("NemaiandeIds", NemaiandeIds);
            }
            else
            {
                nemaiandeIdsParameter = new ObjectParameter("NemaiandeIds", typeof(string));
            }
    
            ObjectParameter tourIdsParameter;
            if (TourIds != null)
            {
                tourIdsParameter = new ObjectParameter("TourIds", TourIds);
            }
            else
            {
                tourIdsParameter = new ObjectParameter("TourIds", typeof(string));
            }
    
            ObjectParameter productIdsParameter;
            if (ProductIds != null)
            {
                productIdsParameter = new ObjectParameter("ProductIds", ProductIds);
            }
            else
            {
                productIdsParameter = new ObjectParameter("ProductIds", typeof(string));
            }
    
            ObjectParameter productGroupIdsParameter;
            if (ProductGroupIds != null)
            {
                productGroupIdsParameter = new ObjectParameter("ProductGroupIds", ProductGroupIds);
            }
            else
            {
                productGroupIdsParameter = new ObjectParameter("ProductGroupIds", typeof(string));
            }
    
            ObjectParameter pubProductIdsParameter;
            if (PubProductIds != null)
            {
                pubProductIdsParameter = new ObjectParameter("PubProductIds", PubProductIds);
            }
            else
            {
                pubProductIdsParameter = new ObjectParameter("PubProductIds", typeof(string));
            }
    
            ObjectParameter pubProductTypeIdsParameter;
            if (PubProductTypeIds != null)
            {
                pubProductTypeIdsParameter = new ObjectParameter("PubProductTypeIds", PubProductTypeIds);
            }
            else
            {
                pubProductTypeIdsParameter = new ObjectParameter("PubProductTypeIds", typeof(string));
            }
    
            // IsMissedCall is an int, not a bool like the other Is... flags. Its accepted values
            // are not checked here; the int is forwarded as given.
            ObjectParameter isMissedCallParameter;
            if (IsMissedCall.HasValue)
            {
                isMissedCallParameter = new ObjectParameter("IsMissedCall", IsMissedCall);
            }
            else
            {
                isMissedCallParameter = new ObjectParameter("IsMissedCall", typeof(int));
            }
    
            ObjectParameter visitActionPlanClockSetParameter;
            if (VisitActionPlanClockSet.HasValue)
            {
                visitActionPlanClockSetParameter = new ObjectParameter("VisitActionPlanClockSet", VisitActionPlanClockSet);
            }
            else
            {
                visitActionPlanClockSetParameter = new ObjectParameter("VisitActionPlanClockSet", typeof(int));
            }
    
            ObjectParameter callTypeIDParameter;
            if (CallTypeID.HasValue)
            {
                callTypeIDParameter = new ObjectParameter("CallTypeID", CallTypeID);
            }
            else
            {
                callTypeIDParameter = new ObjectParameter("CallTypeID", typeof(int));
            }
    
            ObjectParameter visitImportanceDfnIDParameter;
            if (VisitImportanceDfnID.HasValue)
            {
                visitImportanceDfnIDParameter = new ObjectParameter("VisitImportanceDfnID", VisitImportanceDfnID);
            }
            else
            {
                visitImportanceDfnIDParameter = new ObjectParameter("VisitImportanceDfnID", typeof(int));
            }
    
            // DoubleNemaiandeID is a single string, not an int like the other ID parameters. It is
            // forwarded without conversion, so a numeric id must already be formatted as text by
            // the caller.
            ObjectParameter doubleNemaiandeIDParameter;
            if (DoubleNemaiandeID != null)
            {
                doubleNemaiandeIDParameter = new ObjectParameter("DoubleNemaiandeID", DoubleNemaiandeID);
            }
            else
            {
                doubleNemaiandeIDParameter = new ObjectParameter("DoubleNemaiandeID", typeof(string));
            }
    
            ObjectParameter routeIdsParameter;
            if (RouteIds != null)
            {
                routeIdsParameter = new ObjectParameter("RouteIds", RouteIds);
            }
            else
            {
                routeIdsParameter = new ObjectParameter("RouteIds", typeof(string));
            }
    
            ObjectParameter visitDescriptionParameter;
            if (VisitDescription != null)
            {
                visitDescriptionParameter = new ObjectParameter("VisitDescription", VisitDescription);
            }
            else
            {
                visitDescriptionParameter = new ObjectParameter("VisitDescription", typeof(string));
            }
    
            ObjectParameter hospitalsIdsParameter;
            if (HospitalsIds != null)
            {
                hospitalsIdsParameter = new ObjectParameter("HospitalsIds", HospitalsIds);
            }
            else
            {
                hospitalsIdsParameter = new ObjectParameter("HospitalsIds", typeof(string));
            }
    
            // UserID is forwarded like any other filter. This method neither reads it nor fills it
            // in from elsewhere, so leaving it null sends a typed int null.
            ObjectParameter userIDParameter;
            if (UserID.HasValue)
            {
                userIDParameter = new ObjectParameter("UserID", UserID);
            }
            else
            {
                userIDParameter = new ObjectParameter("UserID", typeof(int));
            }
    
            // StartIndex and RecordNum select the page. Neither is range-checked or defaulted
            // here: a null sends a typed null, and values such as 0 or a negative count reach the
            // function unchanged.
            ObjectParameter startINdexParameter;
            if (StartIndex.HasValue)
            {
                startINdexParameter = new ObjectParameter("StartIndex", StartIndex);
            }
            else
            {
                startINdexParameter = new ObjectParameter("StartIndex", typeof(int));
            }
    
            ObjectParameter recordNumParameter;
            if (RecordNum.HasValue)
            {
                recordNumParameter = new ObjectParameter("RecordNum", RecordNum);
            }
            else
            {
                recordNumParameter = new ObjectParameter("RecordNum", typeof(int));
            }
    
            ObjectParameter cityTypeParameter;
            if (CityType.HasValue)
            {
                cityTypeParameter = new ObjectParameter("CityType", CityType);
            }
            else
            {
                cityTypeParameter = new ObjectParameter("CityType", typeof(int));
            }
    
            // ExecuteFunction<T> returns rows that are read as the ObjectResult is enumerated. The
            // result can be enumerated only once. TotalCount's Value is filled in only after the
            // rows have been fully read, so read it after consuming the result, not before.
            return base.ExecuteFunction<DoctorVisitSearch>("SP_MW_DoctorVisitSearch", visitDateFromParameter, visitDateToParameter, visitINsertDateFromParameter, visitINsertDateToParameter, visitAddressParameter, visitINsertUserParameter, doctorNezamParameter, doctorDisplayNameParameter, doctorGradeParameter, doctorActionTypeParameter, isElmiVisitParameter, isPubVisitParameter, isMoreThanOneVisitINDayParameter, locationIdsParameter, skillIdsParameter, nemaiandeIdsParameter, tourIdsParameter, productIdsParameter, productGroupIdsParameter, pubProductIdsParameter, pubProductTypeIdsParameter, isMissedCallParameter, visitActionPlanClockSetParameter, callTypeIDParameter, visitImportanceDfnIDParameter, doubleNemaiandeIDParameter, routeIdsParameter, visitDescriptionParameter, hospitalsIdsParameter, userIDParameter, startINdexParameter, recordNumParameter, cityTypeParameter, TotalCount);
        }

        /// <summary>
        /// Runs the pharmacy-side visit search. It has the same shape as the doctor search, with
        /// these differences: one name filter instead of two, no skill id filter, grade and action
        /// type under Darokhane names, and camel-case argument names. Results are typed as
        /// DarokhaneVisitSearch, and totalCount is again caller-built and passed last without being
        /// touched.
        /// </summary>
        public ObjectResult<DarokhaneVisitSearch> SP_MW_DarokhaneVisitSearch(Nullable<int> visitDateFrom, Nullable<int> visitDateTo, string visitINsertDateFrom, string visitINsertDateTo, string visitAddress, Nullable<int> visitINsertUser, string darokhaneName, Nullable<int> darokhaneGrade, Nullable<int> darokhaneActionType, Nullable<bool> isElmiVisit, Nullable<bool> isPubVisit, Nullable<bool> isMoreThanOneVisitINDay, string locationIds, string nemaiandeIds, string tourIds, string productIds, string productGroupIds, string pubProductIds, string pubProductTypeIds, Nullable<int> isMissedCall, Nullable<int> visitActionPlanClockSet, Nullable<int> callTypeID, Nullable<int> visitImportanceDfnID, string doubleNemaiandeID, string routeIds, string visitDescription, string hospitalsIds, Nullable<int> userID, Nullable<int> startINdex, Nullable<int> recordNum, Nullable<int> cityType, ObjectParameter totalCount)
        {
            ObjectParameter visitDateFromParameter;
            // Same value-or-typed-null pattern as the doctor search. A missing date bound is still
            // sent as a named int parameter, not omitted.
            if (visitDateFrom.HasValue)
            {
                visitDateFromParameter = new ObjectParameter("VisitDateFrom", visitDateFrom);
            }
            else
            {
                visitDateFromParameter = new ObjectParameter("VisitDateFrom", typeof(int));
            }
    
            ObjectParameter visitDateToParameter;
            if (visitDateTo.HasValue)
            {
                visitDateToParameter = new ObjectParameter("VisitDateTo", visitDateTo);
            }
            else
            {
                visitDateToParameter = new ObjectParameter("VisitDateTo", typeof(int));
            }
    
            ObjectParameter visitINsertDateFromParameter;
            if (visitINsertDateFrom != null)
            {
                // The parameter name here is "VisitINsertDateFrom", with a capital N, unlike the
                // doctor search's "VisitInsertDateFrom". Each method's names bind to its own
                // function import, so copying a block between the two methods must keep the target
                // method's spelling.
                visitINsertDateFromParameter = new ObjectParameter("VisitINsertDateFrom", visitINsertDateFrom);
            }
            else
            {
                visitINsertDateFromParameter = new ObjectParameter("VisitINsertDateFrom", typeof(string));
            }
    
            ObjectParameter visitINsertDateToParameter;
            if (visitINsertDateTo != null)
            {
                visitINsertDateToParameter = new ObjectParameter("VisitINsertDateTo", visitINsertDateTo);
            }
            else
            {
                visitINsertDateToParameter = new ObjectParameter("VisitINsertDateTo", typeof(string));
            }
    
            ObjectParameter visitAddressParameter;
            if (visitAddress != null)
            {
                visitAddressParameter = new ObjectParameter("VisitAddress", visitAddress);
            }
            else
            {
                visitAddressParameter = new ObjectParameter("VisitAddress", typeof(string));
            }
    
            ObjectParameter visitINsertUserParameter;
            if (visitINsertUser.HasValue)
            {
                // "VisitINsertUser" follows the same capital-N spelling as the insert date names
                // above. It must be kept in step with this method's function import, not with the
                // doctor search.
                visitINsertUserParameter = new ObjectParameter("VisitINsertUser", visitINsertUser);
            }
            else
            {
                visitINsertUserParameter = new ObjectParameter("VisitINsertUser", typeof(int));
            }
    
            ObjectParameter darokhaneNameParameter;
            // A single pharmacy name string, forwarded as-is. As with other strings, "" is sent as
            // a value and only null becomes a typed null.
            if (darokhaneName != null)
            {
                darokhaneNameParameter = new ObjectParameter("DarokhaneName", darokhaneName);
            }
            else
            {
                darokhaneNameParameter = new ObjectParameter("DarokhaneName", typeof(string));
            }
    
            ObjectParameter darokhaneGradeParameter;
            if (darokhaneGrade.HasValue)
            {
                darokhaneGradeParameter = new ObjectParameter("DarokhaneGrade", darokhaneGrade);
            }
            else
            {
                darokhaneGradeParameter = new ObjectParameter("DarokhaneGrade", typeof(int));
            }
    
            ObjectParameter darokhaneActionTypeParameter;
            if (darokhaneActionType.HasValue)
            {
                darokhaneActionTypeParameter = new ObjectParameter("DarokhaneActionType", darokhaneActionType);
            }
            else
            {
                darokhaneActionTypeParameter = new ObjectParameter("DarokhaneActionType", typeof(int));
            }
    
            ObjectParameter isElmiVisitParameter;
            if (isElmiVisit.HasValue)
            {
                isElmiVisitParameter = new ObjectParameter("IsElmiVisit", isElmiVisit);
            }
            else
            {
                isElmiVisitParameter = new ObjectParameter("IsElmiVisit", typeof(bool));
            }
    
            ObjectParameter isPubVisitParameter;
            if (isPubVisit.HasValue)
            {
                isPubVisitParameter = new ObjectParameter("IsPubVisit", isPubVisit);
            }
            else
            {
                isPubVisitParameter = new ObjectParameter("IsPubVisit", typeof(bool));
            }
    
            ObjectParameter isMoreThanOneVisitINDayParameter;
            if (isMoreThanOneVisitINDay.HasValue)
            {
                // Named "IsMoreThanOneVisitINDay" here, whereas the doctor search uses
                // "IsMoreThanOneVisitInDay". Each literal belongs to its own method's function
                // import.
                isMoreThanOneVisitINDayParameter = new ObjectParameter("IsMoreThanOneVisitINDay", isMoreThanOneVisitINDay);
            }
            else
            {
                isMoreThanOneVisitINDayParameter = new ObjectParameter("IsMoreThanOneVisitINDay", typeof(bool));
            }
    
            ObjectParameter locationIdsParameter;
            if (locationIds != null)
            {
                locationIdsParameter = new ObjectParameter("LocationIds", locationIds);
            }
            else
            {
                locationIdsParameter = new ObjectParameter("LocationIds", typeof(string));
            }
    
            // Unlike the doctor search, no skill id block comes before the representative ids. The
            // argument list passed to ExecuteFunction below therefore has one fewer id filter.
            ObjectParameter nemaiandeIdsParameter;
            if (nemaiandeIds != null)
            {
                nemaiandeIdsParameter = new ObjectParameter("NemaiandeIds", nemaiandeIds);
            }
            else
            {
                nemaiandeIdsParameter = new ObjectParameter("NemaiandeIds", typeof(string));
            }
    
            ObjectParameter tourIdsParameter;
            if (tourIds != null)
            {
                tourIdsParameter = new ObjectParameter("TourIds", tourIds);
            }
            else
            {
                tourIdsParameter = new ObjectParameter("TourIds", typeof(string));
            }
    
            ObjectParameter productIdsParameter;
            if (productIds != null)
            {
                productIdsParameter = new ObjectParameter("ProductIds", productIds);
            }
            else
            {
                productIdsParameter = new ObjectParameter("ProductIds", typeof(string));
            }
    
            ObjectParameter productGroupIdsParameter;
            if (productGroupIds != null)
            {
                productGroupIdsParameter = new ObjectParameter("ProductGroupIds", productGroupIds);
            }
            else
            {
                productGroupIdsParameter = new ObjectParameter("ProductGroupIds", typeof(string));
            }
    
            ObjectParameter pubProductIdsParameter;
            if (pubProductIds != null)
            {
                pubProductIdsParameter = new ObjectParameter("PubProductIds", pubProductIds);
            }
            else
            {
                pubProductIdsParameter = new ObjectParameter("PubProductIds", typeof(string));
            }
    
            ObjectParameter pubProductTypeIdsParameter;
            if (pubProductTypeIds != null)
            {
                pubProductTypeIdsParameter = new ObjectParameter("PubProductTypeIds", pubProductTypeIds);
            }
            else
            {
                pubProductTypeIdsParameter = new ObjectParameter("PubProductTypeIds", typeof(string));
            }
    
            // Same int-typed missed-call argument as the doctor search. It is forwarded without
            // any range check.
            ObjectParameter isMissedCallParameter;
            if (isMissedCall.HasValue)
            {
                isMissedCallParameter = new ObjectParameter("IsMissedCall", isMissedCall);
            }
            else
            {
                isMissedCallParameter = new ObjectParameter("IsMissedCall", typeof(int));
            }
    
            ObjectParameter visitActionPlanClockSetParameter;
            if (visitActionPlanClockSet.HasValue)
            {
                visitActionPlanClockSetParameter = new ObjectParameter("VisitActionPlanClockSet", visitActionPlanClockSet);
            }
            else
            {
                visitActionPlanClockSetParameter = new ObjectParameter("VisitActionPlanClockSet", typeof(int));
            }
    
            ObjectParameter callTypeIDParameter;
            if (callTypeID.HasValue)
            {
                callTypeIDParameter = new ObjectParameter("CallTypeID", callTypeID);
            }
            else
            {
                callTypeIDParameter = new ObjectParameter("CallTypeID", typeof(int));
            }
    
            ObjectParameter visitImportanceDfnIDParameter;
            if (visitImportanceDfnID.HasValue)
            {
                visitImportanceDfnIDParameter = new ObjectParameter("VisitImportanceDfnID", visitImportanceDfnID);
            }
            else
            {
                visitImportanceDfnIDParameter = new ObjectParameter("VisitImportanceDfnID", typeof(int));
            }
    
            ObjectParameter doubleNemaiandeIDParameter;
            if (doubleNemaiandeID != null)
            {
                doubleNemaiandeIDParameter = new ObjectParameter("DoubleNemaiandeID", doubleNemaiandeID);
            }
            else
            {
                doubleNemaiandeIDParameter = new ObjectParameter("DoubleNemaiandeID", typeof(string));
            }
    
            ObjectParameter routeIdsParameter;
            if (routeIds != null)
            {
                routeIdsParameter = new ObjectParameter("RouteIds", routeIds);
            }
            else
            {
                routeIdsParameter = new ObjectParameter("RouteIds", typeof(string));
            }
    
            ObjectParameter visitDescriptionParameter;
            if (visitDescription != null)
            {
                // The name here begins with a lowercase "v", while every other name in this method
                // starts with a capital letter. It is the literal that binds to the function
                // import, so it must be kept as the import declares it.
                visitDescriptionParameter = new ObjectParameter("visitDescription", visitDescription);
            }
            else
            {
                visitDescriptionParameter = new ObjectParameter("visitDescription", typeof(string));
            }
    
            ObjectParameter hospitalsIdsParameter;
            if (hospitalsIds != null)
            {
                hospitalsIdsParameter = new ObjectParameter("HospitalsIds", hospitalsIds);
            }
            else
            {
                hospitalsIdsParameter = new ObjectParameter("HospitalsIds", typeof(string));
            }
    
            ObjectParameter userIDParameter;
            if (userID.HasValue)
            {
                userIDParameter = new ObjectParameter("UserID", userID);
            }
            else
            {
                userIDParameter = new ObjectParameter("UserID", typeof(int));
            }
    
            ObjectParameter startINdexParameter;
            if (startINdex.HasValue)
            {
                // Paging start is sent as "StartINdex", unlike the doctor search's "StartIndex".
                // No default is applied, so a null start index reaches the function as a typed int
                // null.
                startINdexParameter = new ObjectParameter("StartINdex", startINdex);
            }
            else
            {
                startINdexParameter = new ObjectParameter("StartINdex", typeof(int));
            }
    
            ObjectParameter recordNumParameter;
            if (recordNum.HasValue)
            {
                recordNumParameter = new ObjectParameter("RecordNum", recordNum);
            }
            else
            {
                recordNumParameter = new ObjectParameter("RecordNum", typeof(int));
            }
    
            ObjectParameter cityTypeParameter;
            if (cityType.HasValue)
            {
                cityTypeParameter = new ObjectParameter("CityType", cityType);
            }
            else
            {
                cityTypeParameter = new ObjectParameter("CityType", typeof(int));
            }
    
            // The result carries the same single-enumeration rule as the doctor search. totalCount
            // receives its value only once the returned rows have been read to the end.
            return base.ExecuteFunction<DarokhaneVisitSearch>("SP_MW_DarokhaneVisitSearch", visitDateFromParameter, visitDateToParameter, visitINsertDateFromParameter, visitINsertDateToParameter, visitAddressParameter, visitINsertUserParameter, darokhaneNameParameter, darokhaneGradeParameter, darokhaneActionTypeParameter, isElmiVisitParameter, isPubVisitParameter, isMoreThanOneVisitINDayParameter, locationIdsParameter, nemaiandeIdsParameter, tourIdsParameter, productIdsParameter, productGroupIdsParameter, pubProductIdsParameter, pubProductTypeIdsParameter, isMissedCallParameter, visitActionPlanClockSetParameter, callTypeIDParameter, visitImportanceDfnIDParameter, doubleNemaiandeIDParameter, routeIdsParameter, visitDescriptionParameter, hospitalsIdsParameter, userIDParameter, startINdexParameter, recordNumParameter, cityTypeParameter, totalCount);
        }

        /// <summary>
        /// Fetches tour pack rows for one tour and sub-tour type, typed as TourPackInfo. Either id
        /// may be null, in which case it is sent as a typed int null rather than being left out of
        /// the call.
        /// </summary>
        public ObjectResult<TourPackInfo> SP_MW_GetTourPackInfo(Nullable<int> tourID, Nullable<int> subTourTypeID)
        {
            ObjectParameter tourIDParameter;
            if (tourID.HasValue)
            {
                tourIDParameter = new ObjectParameter("TourID", tourID);
            }
            else
            {
                tourIDParameter = new ObjectParameter("TourID", typeof(int));
            }
    
            ObjectParameter subTourTypeIDParameter;
            if (subTourTypeID.HasValue)
            {
                subTourTypeIDParameter = new ObjectParameter("SubTourTypeID", subTourTypeID);
            }
            else
            {
                subTourTypeIDParameter = new ObjectParameter("SubTourTypeID", typeof(int));
            }
    
            // Rows are read lazily as the ObjectResult is enumerated, and the result can be
            // enumerated only once. A caller that needs the rows twice must copy them first, for
            // example into a list.
            return base.ExecuteFunction<TourPackInfo>("SP_MW_GetTourPackInfo", tourIDParameter, subTourTypeIDParameter);
        }
        
        /// <summary>
        /// Calls the delete function for one record id on behalf of a user. The non-generic
        /// ExecuteFunction runs the command immediately and returns the integer row count reported
        /// by the store. That count is passed back unchanged and not checked here, so a 0 or any
        /// other value is left for the caller to interpret.
        /// </summary>
        public int SP_MW_AnbarGhesmat_Del(Nullable<int> anbarGhesmatID, Nullable<int> userID)
        {
            ObjectParameter anbarGhesmatIDParameter;
            if (anbarGhesmatID.HasValue)
            {
                anbarGhesmatIDParameter = new ObjectParameter("AnbarGhesmatID", anbarGhesmatID);
            }
            else
            {
                anbarGhesmatIDParameter = new ObjectParameter("AnbarGhesmatID", typeof(int));
            }
    
            ObjectParameter userIDParameter;
            if (userID.HasValue)
            {
                userIDParameter = new ObjectParameter("UserID", userID);
            }
            else
            {
                userIDParameter = new ObjectParameter("UserID", typeof(int));
            }

            // No result rows are materialized: the call runs once when it is made, and only the
            // integer count comes back.
            return base.ExecuteFunction("SP_MW_AnbarGhesmat_Del", anbarGhesmatIDParameter, userIDParameter);
        }
        
        /// <summary>
        /// Calls the insert function with the record's fields. Like the delete, it runs immediately
        /// and returns the store's integer count. anbarGhesmatID is supplied by the caller and
        /// appended last without being read or changed. Because the call has completed by the time
        /// this method returns, any value the function puts into that parameter is already on the
        /// caller's object.
        /// </summary>
        public int SP_MW_AnbarGhesmat_Ins(string name, Nullable<int> anbarID, string code, Nullable<byte> tabaghe, Nullable<byte> rahro, Nullable<int> ghafase, Nullable<byte> satr, Nullable<byte> sotoon, Nullable<double> tool, Nullable<double> arz, Nullable<double> ertefa, Nullable<int> lengthUnit, Nullable<double> maxWeight, Nullable<int> weightUnit, Nullable<bool> isActive, Nullable<int> insertUserID, ObjectParameter anbarGhesmatID)
        {
            // Name and Code are strings checked only against null, so an empty string is inserted
            // as an empty string. No length or uniqueness rule is enforced here.
            ObjectParameter nameParameter;
            if (name != null)
            {
                nameParameter = new ObjectParameter("Name", name);
            }
            else
            {
                nameParameter = new ObjectParameter("Name", typeof(string));
            }
    
            ObjectParameter anbarIDParameter;
            if (anbarID.HasValue)
            {
                anbarIDParameter = new ObjectParameter("AnbarID", anbarID);
            }
            else
            {
                anbarIDParameter = new ObjectParameter("AnbarID", typeof(int));
            }
    
            ObjectParameter codeParameter;
            if (code != null)
            {
                codeParameter = new ObjectParameter("Code", code);
            }
            else
            {
                codeParameter = new ObjectParameter("Code", typeof(string));
            }
    
            // Tabaghe, Rahro, Satr and Sotoon are byte-typed, so callers are limited to 0 through
            // 255 for each. Their null branches use typeof(byte) to match, while Ghafase between
            // them is an int.
            ObjectParameter tabagheParameter;
            if (tabaghe.HasValue)
            {
                tabagheParameter = new ObjectParameter("Tabaghe", tabaghe);
            }
            else
            {
                tabagheParameter = new ObjectParameter("Tabaghe", typeof(byte));
            }
    
            ObjectParameter rahroParameter;
            if (rahro.HasValue)
            {
                rahroParameter = new ObjectParameter("Rahro", rahro);
            }
            else
            {
                rahroParameter = new ObjectParameter("Rahro", typeof(byte));
            }
    
            ObjectParameter ghafaseParameter;
            if (ghafase.HasValue)
            {
                ghafaseParameter = new ObjectParameter("Ghafase", ghafase);
            }
            else
            {
                ghafaseParameter = new ObjectParameter("Ghafase", typeof(int));
            }
    
            ObjectParameter satrParameter;
            if (satr.HasValue)
            {
                satrParameter = new ObjectParameter("Satr", satr);
            }
            else
            {
                satrParameter = new ObjectParameter("Satr", typeof(byte));
            }
    
            ObjectParameter sotoonParameter;
            if (sotoon.HasValue)
            {
                sotoonParameter = new ObjectParameter("Sotoon", sotoon);
            }
            else
            {
                sotoonParameter = new ObjectParameter("Sotoon", typeof(byte));
            }
    
            // Tool, Arz and Ertefa are doubles and share one LengthUnit int code. The unit is
            // forwarded separately and nothing here converts the numbers, so the three
            // measurements must already be in the unit that LengthUnit names.
            ObjectParameter toolParameter;
            if (tool.HasValue)
            {
                toolParameter = new ObjectParameter("Tool", tool);
            }
            else
            {
                toolParameter = new ObjectParameter("Tool", typeof(double));
            }
    
            ObjectParameter arzParameter;
            if (arz.HasValue)
            {
                arzParameter = new ObjectParameter("Arz", arz);
            }
            else
            {
                arzParameter = new ObjectParameter("Arz", typeof(double));
            }
    
            ObjectParameter ertefaParameter;
            if (ertefa.HasValue)
            {
                ertefaParameter = new ObjectParameter("Ertefa", ertefa);
            }
            else
            {
                ertefaParameter = new ObjectParameter("Ertefa", typeof(double));
            }
    
            ObjectParameter lengthUnitParameter;
            if (lengthUnit.HasValue)
            {
                lengthUnitParameter = new ObjectParameter("LengthUnit", lengthUnit);
            }
            else
            {
                lengthUnitParameter = new ObjectParameter("LengthUnit", typeof(int));
            }
    
            // MaxWeight is a double paired with the WeightUnit int code. As with length, no unit
            // conversion or range check happens before the values are sent.
            ObjectParameter maxWeightParameter;
            if (maxWeight.HasValue)
            {
                maxWeightParameter = new ObjectParameter("MaxWeight", maxWeight);
            }
            else
            {
                maxWeightParameter = new ObjectParameter("MaxWeight", typeof(double));
            }
    
            ObjectParameter weightUnitParameter;
            if (weightUnit.HasValue)
            {
                weightUnitParameter = new ObjectParameter("WeightUnit", weightUnit);
            }
            else
            {
                weightUnitParameter = new ObjectParameter("WeightUnit", typeof(int));
            }
    
            // IsActive false is sent as an explicit false. Only null reaches the function as a
            // typed bool null, so the function decides what a missing flag means.
            ObjectParameter isActiveParameter;
            if (isActive.HasValue)
            {
                isActiveParameter = new ObjectParameter("IsActive", isActive);
            }
            else
            {
                isActiveParameter = new ObjectParameter("IsActive", typeof(bool));
            }
    
            ObjectParameter insertUserIDParameter;
            if (insertUserID.HasValue)
            {
                insertUserIDParameter = new ObjectParameter("InsertUserID", insertUserID);
            }
            else
            {
                insertUserIDParameter = new ObjectParameter("InsertUserID", typeof(int));
            }

            // The parameters are listed in the same order as the method's arguments, with the
            // caller's anbarGhesmatID last. The returned int is the store's count for the command,
            // not the new record's id.
            return base.ExecuteFunction("SP_MW_AnbarGhesmat_Ins", nameParameter, anbarIDParameter, codeParameter, tabagheParameter, rahroParameter, ghafaseParameter, satrParameter, sotoonParameter, toolParameter, arzParameter, ertefaParameter, lengthUnitParameter, maxWeightParameter, weightUnitParameter, isActiveParameter, insertUserIDParameter, anbarGhesmatID);
        }
        #endregion
    }
}
