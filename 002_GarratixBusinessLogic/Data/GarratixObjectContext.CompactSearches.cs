/*
 * Runs stored procedures that the Entity Framework model exposes as function imports, through the
 * inherited ObjectContext.ExecuteFunction. Each method turns its .NET arguments into named
 * ObjectParameter objects. A null argument becomes a typed parameter with no value, so the
 * procedure receives a database null. Methods returning ObjectResult stream rows from this
 * context, so callers enumerate them once while the context is alive. Only after that do they read
 * values the procedure wrote into caller-owned parameters such as totalCount. The methods share no
 * state beyond the base context and its connection.
 */
using System;
using System.Data.Objects;
using System.Data.Objects.DataClasses;

namespace Garratix.BusinessLogic.Data
{
    public partial class GarratixObjectContext : ObjectContext
    {
        /// <summary>
        /// Runs the compact doctor-building search with three text filters, the user and a paging
        /// window, and returns rows typed as DoctorBuildingSearch_Compact. totalCount is not built
        /// here: the caller creates it, keeps the reference and passes it through. If the function
        /// import declares it as output, its Value is only filled in once the returned rows have
        /// been read through.
        /// </summary>
        public ObjectResult<global::Garratix.BusinessLogic.Cmn.DoctorBuildingSearch_Compact> SP_MW_DoctorBuildingSearch_Compact(string name, string address, string location_Str, Nullable<int> userID, Nullable<int> startIndex, Nullable<int> recordNum, ObjectParameter totalCount)
        {
            // A null string becomes a parameter declared as string with no value, which reaches
            // the procedure as a database null. The value constructor needs a non-null value to
            // take its type from. An empty string is not null, so "" is sent as an empty string
            // and is not turned into a database null.
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            // Address follows the same rule as Name, and each text filter is decided on its own,
            // so name "abc" with address null sends "abc" and a database null.
            ObjectParameter addressParameter = address != null ?
                new ObjectParameter("Address", address) :
                new ObjectParameter("Address", typeof(string));

            // location_Str is passed on as a single string; nothing here checks or splits its
            // contents, so any format it must follow is enforced only by the procedure.
            ObjectParameter location_StrParameter = location_Str != null ?
                new ObjectParameter("Location_Str", location_Str) :
                new ObjectParameter("Location_Str", typeof(string));

            // For userID = 5 the parameter holds the boxed int 5. For null it is declared as int
            // with no value, so the parameter still carries the same type as the value branch even
            // though nothing is sent.
            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // The paging arguments are not range-checked here: zero, negative or very large values
            // go to the procedure unchanged, and the procedure alone decides what a null
            // StartIndex or RecordNum means.
            ObjectParameter startIndexParameter = startIndex.HasValue ?
                new ObjectParameter("StartIndex", startIndex) :
                new ObjectParameter("StartIndex", typeof(int));

            ObjectParameter recordNumParameter = recordNum.HasValue ?
                new ObjectParameter("RecordNum", recordNum) :
                new ObjectParameter("RecordNum", typeof(int));

            // The function name and every parameter name above must match the function import in
            // the model exactly. A misspelling compiles but fails only when the call executes.
            return base.ExecuteFunction<global::Garratix.BusinessLogic.Cmn.DoctorBuildingSearch_Compact>("SP_MW_DoctorBuildingSearch_Compact", nameParameter, addressParameter, location_StrParameter, userIDParameter, startIndexParameter, recordNumParameter, totalCount);
        }

        /// <summary>
        /// Follows the building search with three more text filters: Nezam, Skill_Str and
        /// Favorite_Str. Each can be null on its own, so any combination of filters can be sent as
        /// database nulls. totalCount follows the same read-after-enumeration rule.
        /// </summary>
        public ObjectResult<global::Garratix.BusinessLogic.Doctors.DoctorSearch_Compact> SP_MW_DoctorSearch_Compact(string name, string nezam, string address, string location_Str, string skill_Str, string favorite_Str, Nullable<int> userID, Nullable<int> startIndex, Nullable<int> recordNum, ObjectParameter totalCount)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            // nezam null with name "abc" gives a Name parameter holding "abc" and a Nezam
            // parameter declared as string with no value; neither choice affects the other.
            ObjectParameter nezamParameter = nezam != null ?
                new ObjectParameter("Nezam", nezam) :
                new ObjectParameter("Nezam", typeof(string));

            ObjectParameter addressParameter = address != null ?
                new ObjectParameter("Address", address) :
                new ObjectParameter("Address", typeof(string));

            ObjectParameter location_StrParameter = location_Str != null ?
                new ObjectParameter("Location_Str", location_Str) :
                new ObjectParameter("Location_Str", typeof(string));

            // Like location_Str, skill_Str is passed through as one unparsed string.
            ObjectParameter skill_StrParameter = skill_Str != null ?
                new ObjectParameter("Skill_Str", skill_Str) :
                new ObjectParameter("Skill_Str", typeof(string));

            // favorite_Str is a string rather than a flag, so an empty string and null reach the
            // procedure as different values.
            ObjectParameter favorite_StrParameter = favorite_Str != null ?
                new ObjectParameter("Favorite_Str", favorite_Str) :
                new ObjectParameter("Favorite_Str", typeof(string));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter startIndexParameter = startIndex.HasValue ?
                new ObjectParameter("StartIndex", startIndex) :
                new ObjectParameter("StartIndex", typeof(int));

            // RecordNum is the last of the three integer arguments; each integer uses HasValue
            // rather than a null comparison because they are Nullable<int>.
            ObjectParameter recordNumParameter = recordNum.HasValue ?
                new ObjectParameter("RecordNum", recordNum) :
                new ObjectParameter("RecordNum", typeof(int));

            // Ten parameters go to the procedure, with totalCount last. The returned ObjectResult
            // can be enumerated only once. Callers that need the rows twice must copy them first,
            // for example with ToList, which also completes the read before totalCount is
            // inspected.
            return base.ExecuteFunction<global::Garratix.BusinessLogic.Doctors.DoctorSearch_Compact>("SP_MW_DoctorSearch_Compact", nameParameter, nezamParameter, addressParameter, location_StrParameter, skill_StrParameter, favorite_StrParameter, userIDParameter, startIndexParameter, recordNumParameter, totalCount);
        }

        /// <summary>
        /// Takes the same arguments as the doctor-building search and builds the same six
        /// parameters plus totalCount. Only the function name and the row type
        /// HospitalSearch_Compact differ.
        /// </summary>
        public ObjectResult<global::Garratix.BusinessLogic.Hospitals.HospitalSearch_Compact> SP_MW_HospitalSearch_Compact(string name, string address, string location_Str, Nullable<int> userID, Nullable<int> startIndex, Nullable<int> recordNum, ObjectParameter totalCount)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter addressParameter = address != null ?
                new ObjectParameter("Address", address) :
                new ObjectParameter("Address", typeof(string));

            ObjectParameter location_StrParameter = location_Str != null ?
                new ObjectParameter("Location_Str", location_Str) :
                new ObjectParameter("Location_Str", typeof(string));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter startIndexParameter = startIndex.HasValue ?
                new ObjectParameter("StartIndex", startIndex) :
                new ObjectParameter("StartIndex", typeof(int));

            ObjectParameter recordNumParameter = recordNum.HasValue ?
                new ObjectParameter("RecordNum", recordNum) :
                new ObjectParameter("RecordNum", typeof(int));

            // The result streams from the open context, so disposing the context before
            // enumerating it leaves the rows unreadable.
            return base.ExecuteFunction<global::Garratix.BusinessLogic.Hospitals.HospitalSearch_Compact>("SP_MW_HospitalSearch_Compact", nameParameter, addressParameter, location_StrParameter, userIDParameter, startIndexParameter, recordNumParameter, totalCount);
        }

        /// <summary>
        /// Adds Favorite_Str to the building-search arguments and returns DarokhaneSearch_Compact
        /// rows. totalCount is again created and read by the caller after enumeration.
        /// </summary>
        public ObjectResult<global::Garratix.BusinessLogic.Darokhanes.DarokhaneSearch_Compact> SP_MW_DarokhaneSearch_Compact(string name, string address, string location_Str, string favorite_Str, Nullable<int> userID, Nullable<int> startIndex, Nullable<int> recordNum, ObjectParameter totalCount)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter addressParameter = address != null ?
                new ObjectParameter("Address", address) :
                new ObjectParameter("Address", typeof(string));

            ObjectParameter location_StrParameter = location_Str != null ?
                new ObjectParameter("Location_Str", location_Str) :
                new ObjectParameter("Location_Str", typeof(string));

            // Like the other text filters, a null favorite_Str is sent as a typed database null
            // rather than being skipped.
            ObjectParameter favorite_StrParameter = favorite_Str != null ?
                new ObjectParameter("Favorite_Str", favorite_Str) :
                new ObjectParameter("Favorite_Str", typeof(string));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter startIndexParameter = startIndex.HasValue ?
                new ObjectParameter("StartIndex", startIndex) :
                new ObjectParameter("StartIndex", typeof(int));

            ObjectParameter recordNumParameter = recordNum.HasValue ?
                new ObjectParameter("RecordNum", recordNum) :
                new ObjectParameter("RecordNum", typeof(int));

            // Eight parameters are passed in the order of the method signature, with totalCount
            // last.
            return base.ExecuteFunction<global::Garratix.BusinessLogic.Darokhanes.DarokhaneSearch_Compact>("SP_MW_DarokhaneSearch_Compact", nameParameter, addressParameter, location_StrParameter, favorite_StrParameter, userIDParameter, startIndexParameter, recordNumParameter, totalCount);
        }

        /// <summary>
        /// Differs from the other compact searches by taking locationIDs and sending it as
        /// LocationIDs instead of Location_Str. Copying parameter names between these methods
        /// therefore needs care.
        /// </summary>
        public ObjectResult<global::Garratix.BusinessLogic.Cmn.TradeZoneSearch_Compact> SP_MW_TradeZoneSearch_Compact(string name, string address, string locationIDs, Nullable<int> userID, Nullable<int> startIndex, Nullable<int> recordNum, ObjectParameter totalCount)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter addressParameter = address != null ?
                new ObjectParameter("Address", address) :
                new ObjectParameter("Address", typeof(string));

            // A null locationIDs becomes a typed database null; otherwise the string is passed
            // unparsed, whatever separator it contains.
            ObjectParameter locationIDsParameter = locationIDs != null ?
                new ObjectParameter("LocationIDs", locationIDs) :
                new ObjectParameter("LocationIDs", typeof(string));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter startIndexParameter = startIndex.HasValue ?
                new ObjectParameter("StartIndex", startIndex) :
                new ObjectParameter("StartIndex", typeof(int));

            ObjectParameter recordNumParameter = recordNum.HasValue ?
                new ObjectParameter("RecordNum", recordNum) :
                new ObjectParameter("RecordNum", typeof(int));

            // Returns TradeZoneSearch_Compact rows, with the same single-enumeration rule and the
            // same totalCount handling as the other searches.
            return base.ExecuteFunction<global::Garratix.BusinessLogic.Cmn.TradeZoneSearch_Compact>("SP_MW_TradeZoneSearch_Compact", nameParameter, addressParameter, locationIDsParameter, userIDParameter, startIndexParameter, recordNumParameter, totalCount);
        }

        /// <summary>
        /// Fetches TourVisitProductsForTour rows for a tour, with no paging and no caller-owned
        /// output parameter. Each of the three arguments may be null independently.
        /// </summary>
        public ObjectResult<global::Garratix.BusinessLogic.Tours.TourVisitProductsForTour> SP_MW_GetAllTourVisitProductsForTour(Nullable<int> tourID, Nullable<byte> subTourTypeID, Nullable<int> userID)
        {
            ObjectParameter tourIDParameter = tourID.HasValue ?
                new ObjectParameter("TourID", tourID) :
                new ObjectParameter("TourID", typeof(int));

            // The null case declares the parameter as byte, matching the Nullable<byte> argument.
            // Declaring it as int would give a different type from the value branch, which holds a
            // boxed byte.
            ObjectParameter subTourTypeIDParameter = subTourTypeID.HasValue ?
                new ObjectParameter("SubTourTypeID", subTourTypeID) :
                new ObjectParameter("SubTourTypeID", typeof(byte));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // Returns a streaming, single-use ObjectResult; the context must stay open until the
            // rows are read.
            return base.ExecuteFunction<global::Garratix.BusinessLogic.Tours.TourVisitProductsForTour>("SP_MW_GetAllTourVisitProductsForTour", tourIDParameter, subTourTypeIDParameter, userIDParameter);
        }

        /// <summary>
        /// Takes no arguments, so only the function name is sent. Every call runs the procedure
        /// again and returns a fresh single-use result.
        /// </summary>
        public ObjectResult<global::Garratix.BusinessLogic.Cmn.ProductStatusInfoDoctor> SP_MW_GetAllProductStatusInfoDoctor()
        {
            return base.ExecuteFunction<global::Garratix.BusinessLogic.Cmn.ProductStatusInfoDoctor>("SP_MW_GetAllProductStatusInfoDoctor");
        }

        /// <summary>
        /// Unlike the other methods, this uses the non-generic ExecuteFunction. That call returns
        /// the number of rows affected as an int rather than result rows. No arguments are passed
        /// in.
        /// </summary>
        public int SP_MW_GpsData_Ins()
        {
            return base.ExecuteFunction("SP_MW_GpsData_Ins");
        }

        /// <summary>
        /// Returns the procedure's result as plain strings, one per row. ObjectResult&lt;string&gt;
        /// maps a scalar column, so the procedure must return a column that converts to string.
        /// </summary>
        public ObjectResult<string> SP_MW_DarokhaneRelatedInfo(Nullable<int> darokhaneID)
        {
            // A missing darokhaneID is sent as a typed int null rather than 0, so the procedure
            // can tell "no ID" from ID zero.
            ObjectParameter darokhaneIDParameter = darokhaneID.HasValue ?
                new ObjectParameter("DarokhaneID", darokhaneID) :
                new ObjectParameter("DarokhaneID", typeof(int));

            return base.ExecuteFunction<string>("SP_MW_DarokhaneRelatedInfo", darokhaneIDParameter);
        }

        /// <summary>
        /// Returns DarokhaneRelatedInfoCount rows for a darokhane and a user. Either ID turns into
        /// a typed database null when absent.
        /// </summary>
        public ObjectResult<global::Garratix.BusinessLogic.Darokhanes.DarokhaneRelatedInfoCount> SP_MW_GetDarokhaneRelatedInfoCount(Nullable<int> darokhaneID, Nullable<int> userID)
        {
            ObjectParameter darokhaneIDParameter = darokhaneID.HasValue ?
                new ObjectParameter("DarokhaneID", darokhaneID) :
                new ObjectParameter("DarokhaneID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // Two parameters are sent and none is written back, so there is nothing to read after
            // enumerating.
            return base.ExecuteFunction<global::Garratix.BusinessLogic.Darokhanes.DarokhaneRelatedInfoCount>("SP_MW_GetDarokhaneRelatedInfoCount", darokhaneIDParameter, userIDParameter);
        }

        /// <summary>
        /// Builds sixteen parameters, one per argument, and all of them are optional. They cover
        /// the user, an address and location IDs, seven per-day integers DayOfWeekHasAP1 through
        /// DayOfWeekHasAP7, product-adoption and grade filters, a department user ID string, a
        /// department grade code and FrequencyResult. Passing every argument as null sends sixteen
        /// database nulls, and what that selects is decided by the procedure.
        /// </summary>
        public ObjectResult<global::Garratix.BusinessLogic.Darokhanes.ActionPlanFavoriteDarokhane> SP_MW_ActionPlanFavoriteDarokhane(Nullable<int> userID, string address, string locationIds, Nullable<int> dayOfWeekHasAP1, Nullable<int> dayOfWeekHasAP2, Nullable<int> dayOfWeekHasAP3, Nullable<int> dayOfWeekHasAP4, Nullable<int> dayOfWeekHasAP5, Nullable<int> dayOfWeekHasAP6, Nullable<int> dayOfWeekHasAP7, Nullable<int> darokhaneProductAdoptionProductID, Nullable<int> darokhaneProductAdoptionProductAdoptionID, Nullable<int> darokhaneGradeID, string darokhaneDepartmentGradeDepartmentUserID, Nullable<int> darokhaneDepartmentGradeCode, Nullable<int> frequencyResult)
        {
            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter addressParameter = address != null ?
                new ObjectParameter("Address", address) :
                new ObjectParameter("Address", typeof(string));

            // This parameter is named LocationIds, with different casing from LocationIDs in the
            // trade-zone search; each name must match its own function import.
            ObjectParameter locationIdsParameter = locationIds != null ?
                new ObjectParameter("LocationIds", locationIds) :
                new ObjectParameter("LocationIds", typeof(string));

            // The seven day arguments are independent integers with no range check. For example,
            // dayOfWeekHasAP3 = 1 with the rest null sends 1 for DayOfWeekHasAP3 and database
            // nulls for the other six.
            ObjectParameter dayOfWeekHasAP1Parameter = dayOfWeekHasAP1.HasValue ?
                new ObjectParameter("DayOfWeekHasAP1", dayOfWeekHasAP1) :
                new ObjectParameter("DayOfWeekHasAP1", typeof(int));

            ObjectParameter dayOfWeekHasAP2Parameter = dayOfWeekHasAP2.HasValue ?
                new ObjectParameter("DayOfWeekHasAP2", dayOfWeekHasAP2) :
                new ObjectParameter("DayOfWeekHasAP2", typeof(int));

            ObjectParameter dayOfWeekHasAP3Parameter = dayOfWeekHasAP3.HasValue ?
                new ObjectParameter("DayOfWeekHasAP3", dayOfWeekHasAP3) :
                new ObjectParameter("DayOfWeekHasAP3", typeof(int));

            ObjectParameter dayOfWeekHasAP4Parameter = dayOfWeekHasAP4.HasValue ?
                new ObjectParameter("DayOfWeekHasAP4", dayOfWeekHasAP4) :
                new ObjectParameter("DayOfWeekHasAP4", typeof(int));

            ObjectParameter dayOfWeekHasAP5Parameter = dayOfWeekHasAP5.HasValue ?
                new ObjectParameter("DayOfWeekHasAP5", dayOfWeekHasAP5) :
                new ObjectParameter("DayOfWeekHasAP5", typeof(int));

            ObjectParameter dayOfWeekHasAP6Parameter = dayOfWeekHasAP6.HasValue ?
                new ObjectParameter("DayOfWeekHasAP6", dayOfWeekHasAP6) :
                new ObjectParameter("DayOfWeekHasAP6", typeof(int));

            ObjectParameter dayOfWeekHasAP7Parameter = dayOfWeekHasAP7.HasValue ?
                new ObjectParameter("DayOfWeekHasAP7", dayOfWeekHasAP7) :
                new ObjectParameter("DayOfWeekHasAP7", typeof(int));

            // The two product-adoption IDs are separate arguments; supplying one without the other
            // sends one value and one database null.
            ObjectParameter darokhaneProductAdoptionProductIDParameter = darokhaneProductAdoptionProductID.HasValue ?
                new ObjectParameter("DarokhaneProductAdoptionProductID", darokhaneProductAdoptionProductID) :
                new ObjectParameter("DarokhaneProductAdoptionProductID", typeof(int));

            ObjectParameter darokhaneProductAdoptionProductAdoptionIDParameter = darokhaneProductAdoptionProductAdoptionID.HasValue ?
                new ObjectParameter("DarokhaneProductAdoptionProductAdoptionID", darokhaneProductAdoptionProductAdoptionID) :
                new ObjectParameter("DarokhaneProductAdoptionProductAdoptionID", typeof(int));

            ObjectParameter darokhaneGradeIDParameter = darokhaneGradeID.HasValue ?
                new ObjectParameter("DarokhaneGradeID", darokhaneGradeID) :
                new ObjectParameter("DarokhaneGradeID", typeof(int));

            // This argument is a string, not an int, so its null branch declares the type as
            // string. Changing the argument's type means changing both branches together.
            ObjectParameter darokhaneDepartmentGradeDepartmentUserIDParameter = darokhaneDepartmentGradeDepartmentUserID != null ?
                new ObjectParameter("DarokhaneDepartmentGradeDepartmentUserID", darokhaneDepartmentGradeDepartmentUserID) :
                new ObjectParameter("DarokhaneDepartmentGradeDepartmentUserID", typeof(string));

            ObjectParameter darokhaneDepartmentGradeCodeParameter = darokhaneDepartmentGradeCode.HasValue ?
                new ObjectParameter("DarokhaneDepartmentGradeCode", darokhaneDepartmentGradeCode) :
                new ObjectParameter("DarokhaneDepartmentGradeCode", typeof(int));

            ObjectParameter frequencyResultParameter = frequencyResult.HasValue ?
                new ObjectParameter("FrequencyResult", frequencyResult) :
                new ObjectParameter("FrequencyResult", typeof(int));

            // All sixteen parameters are passed and none is caller-owned, so unlike the searches
            // there is no count to read after enumeration.
            return base.ExecuteFunction<global::Garratix.BusinessLogic.Darokhanes.ActionPlanFavoriteDarokhane>("SP_MW_ActionPlanFavoriteDarokhane", userIDParameter, addressParameter, locationIdsParameter, dayOfWeekHasAP1Parameter, dayOfWeekHasAP2Parameter, dayOfWeekHasAP3Parameter, dayOfWeekHasAP4Parameter, dayOfWeekHasAP5Parameter, dayOfWeekHasAP6Parameter, dayOfWeekHasAP7Parameter, darokhaneProductAdoptionProductIDParameter, darokhaneProductAdoptionProductAdoptionIDParameter, darokhaneGradeIDParameter, darokhaneDepartmentGradeDepartmentUserIDParameter, darokhaneDepartmentGradeCodeParameter, frequencyResultParameter);
        }

        /// <summary>
        /// Mirrors the darokhane action-plan method with two extra product-grade filters,
        /// DoctorProductGradeProductID and DoctorProductGradeCode, giving eighteen parameters. The
        /// rows are typed as ActionPlanFavoriteDoctor.
        /// </summary>
        public ObjectResult<global::Garratix.BusinessLogic.Doctors.ActionPlanFavoriteDoctor> SP_MW_ActionPlanFavoriteDoctor(Nullable<int> userID, string address, string locationIds, Nullable<int> dayOfWeekHasAP1, Nullable<int> dayOfWeekHasAP2, Nullable<int> dayOfWeekHasAP3, Nullable<int> dayOfWeekHasAP4, Nullable<int> dayOfWeekHasAP5, Nullable<int> dayOfWeekHasAP6, Nullable<int> dayOfWeekHasAP7, Nullable<int> doctorProductGradeProductID, Nullable<int> doctorProductGradeCode, Nullable<int> doctorProductAdoptionProductID, Nullable<int> doctorProductAdoptionProductAdoptionID, Nullable<int> doctorGradeID, string doctorDepartmentGradeDepartmentUserID, Nullable<int> doctorDepartmentGradeCode, Nullable<int> frequencyResult)
        {
            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter addressParameter = address != null ?
                new ObjectParameter("Address", address) :
                new ObjectParameter("Address", typeof(string));

            ObjectParameter locationIdsParameter = locationIds != null ?
                new ObjectParameter("LocationIds", locationIds) :
                new ObjectParameter("LocationIds", typeof(string));

            // Same per-day handling as the darokhane variant: seven independent nullable integers,
            // each sent as its value or as a typed int null.
            ObjectParameter dayOfWeekHasAP1Parameter = dayOfWeekHasAP1.HasValue ?
                new ObjectParameter("DayOfWeekHasAP1", dayOfWeekHasAP1) :
                new ObjectParameter("DayOfWeekHasAP1", typeof(int));

            ObjectParameter dayOfWeekHasAP2Parameter = dayOfWeekHasAP2.HasValue ?
                new ObjectParameter("DayOfWeekHasAP2", dayOfWeekHasAP2) :
                new ObjectParameter("DayOfWeekHasAP2", typeof(int));

            ObjectParameter dayOfWeekHasAP3Parameter = dayOfWeekHasAP3.HasValue ?
                new ObjectParameter("DayOfWeekHasAP3", dayOfWeekHasAP3) :
                new ObjectParameter("DayOfWeekHasAP3", typeof(int));

            ObjectParameter dayOfWeekHasAP4Parameter = dayOfWeekHasAP4.HasValue ?
                new ObjectParameter("DayOfWeekHasAP4", dayOfWeekHasAP4) :
                new ObjectParameter("DayOfWeekHasAP4", typeof(int));

            ObjectParameter dayOfWeekHasAP5Parameter = dayOfWeekHasAP5.HasValue ?
                new ObjectParameter("DayOfWeekHasAP5", dayOfWeekHasAP5) :
                new ObjectParameter("DayOfWeekHasAP5", typeof(int));

            ObjectParameter dayOfWeekHasAP6Parameter = dayOfWeekHasAP6.HasValue ?
                new ObjectParameter("DayOfWeekHasAP6", dayOfWeekHasAP6) :
                new ObjectParameter("DayOfWeekHasAP6", typeof(int));

            ObjectParameter dayOfWeekHasAP7Parameter = dayOfWeekHasAP7.HasValue ?
                new ObjectParameter("DayOfWeekHasAP7", dayOfWeekHasAP7) :
                new ObjectParameter("DayOfWeekHasAP7", typeof(int));

            // The product-grade pair is handled independently. For example,
            // doctorProductGradeProductID = 7 with doctorProductGradeCode null sends 7 and a
            // database null.
            ObjectParameter doctorProductGradeProductIDParameter = doctorProductGradeProductID.HasValue ?
                new ObjectParameter("DoctorProductGradeProductID", doctorProductGradeProductID) :
                new ObjectParameter("DoctorProductGradeProductID", typeof(int));

            ObjectParameter doctorProductGradeCodeParameter = doctorProductGradeCode.HasValue ?
                new ObjectParameter("DoctorProductGradeCode", doctorProductGradeCode) :
                new ObjectParameter("DoctorProductGradeCode", typeof(int));

            ObjectParameter doctorProductAdoptionProductIDParameter = doctorProductAdoptionProductID.HasValue ?
                new ObjectParameter("DoctorProductAdoptionProductID", doctorProductAdoptionProductID) :
                new ObjectParameter("DoctorProductAdoptionProductID", typeof(int));

            ObjectParameter doctorProductAdoptionProductAdoptionIDParameter = doctorProductAdoptionProductAdoptionID.HasValue ?
                new ObjectParameter("DoctorProductAdoptionProductAdoptionID", doctorProductAdoptionProductAdoptionID) :
                new ObjectParameter("DoctorProductAdoptionProductAdoptionID", typeof(int));

            ObjectParameter doctorGradeIDParameter = doctorGradeID.HasValue ?
                new ObjectParameter("DoctorGradeID", doctorGradeID) :
                new ObjectParameter("DoctorGradeID", typeof(int));

            // A string like its darokhane counterpart, so null is declared as string rather than
            // int.
            ObjectParameter doctorDepartmentGradeDepartmentUserIDParameter = doctorDepartmentGradeDepartmentUserID != null ?
                new ObjectParameter("DoctorDepartmentGradeDepartmentUserID", doctorDepartmentGradeDepartmentUserID) :
                new ObjectParameter("DoctorDepartmentGradeDepartmentUserID", typeof(string));

            ObjectParameter doctorDepartmentGradeCodeParameter = doctorDepartmentGradeCode.HasValue ?
                new ObjectParameter("DoctorDepartmentGradeCode", doctorDepartmentGradeCode) :
                new ObjectParameter("DoctorDepartmentGradeCode", typeof(int));

            ObjectParameter frequencyResultParameter = frequencyResult.HasValue ?
                new ObjectParameter("FrequencyResult", frequencyResult) :
                new ObjectParameter("FrequencyResult", typeof(int));

            // Eighteen parameters are passed in signature order. The result is single-use and must
            // be read while the context is open.
            return base.ExecuteFunction<global::Garratix.BusinessLogic.Doctors.ActionPlanFavoriteDoctor>("SP_MW_ActionPlanFavoriteDoctor", userIDParameter, addressParameter, locationIdsParameter, dayOfWeekHasAP1Parameter, dayOfWeekHasAP2Parameter, dayOfWeekHasAP3Parameter, dayOfWeekHasAP4Parameter, dayOfWeekHasAP5Parameter, dayOfWeekHasAP6Parameter, dayOfWeekHasAP7Parameter, doctorProductGradeProductIDParameter, doctorProductGradeCodeParameter, doctorProductAdoptionProductIDParameter, doctorProductAdoptionProductAdoptionIDParameter, doctorGradeIDParameter, doctorDepartmentGradeDepartmentUserIDParameter, doctorDepartmentGradeCodeParameter, frequencyResultParameter);
        }

    }
}
