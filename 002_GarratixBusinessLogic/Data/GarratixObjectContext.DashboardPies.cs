/*
 * Exposes database stored procedures as typed methods on the Entity Framework object context. They
 * cover dashboard chart queries filtered by a user list, a HasRes flag and an optional year or
 * month; file-detail lookups by doctor or darokhane id; swap and hospital update commands; and a
 * paged hospital search. Every method follows the same path: each argument is wrapped in a named
 * ObjectParameter, a null argument becomes a typed parameter with no value so the database
 * receives a null, and the parameters go to ExecuteFunction under the procedure's function-import
 * name. The methods keep no state of their own beyond the context and its connection, and none
 * needs another to run first.
 */
using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Hospitals;

namespace Garratix.BusinessLogic.Data
{
    public partial class GarratixObjectContext : ObjectContext
    {
        /// <summary>
        /// Runs the weekly action-plan visit query for the given users and period and materializes
        /// each row as DashboardActionPlanVisitWeek. userIDs is forwarded as one string, so any
        /// splitting of a list of ids happens on the database side. A null yearID or monthID sends
        /// a database null for that filter, and how that filter is then applied is decided by the
        /// procedure, not here.
        /// </summary>
        public ObjectResult<DashboardActionPlanVisitWeek> SP_MW_Dash_DoctorActionPlanVisit_Week(string userIDs, Nullable<int> hasRes, Nullable<int> yearID, Nullable<int> monthID)
        {
            // A non-null string becomes a parameter holding that value. Null becomes a parameter
            // typed as string with no value, which is how a database null reaches the procedure.
            // The empty braces are object initializers that set nothing, so both branches build a
            // plain ObjectParameter.
            var userIDsParameter = userIDs != null ?
            new ObjectParameter("UserIDs", userIDs)
            { } :
            new ObjectParameter("UserIDs", typeof(string))
            { };

            // HasValue picks the branch, not a comparison with zero, so hasRes = 0 is sent as the
            // number 0 and only a missing value becomes null.
            var hasResParameter = hasRes.HasValue ?
            new ObjectParameter("HasRes", hasRes)
            { } :
            new ObjectParameter("HasRes", typeof(int))
            { };

            var yearIDParameter = yearID.HasValue ?
            new ObjectParameter("YearID", yearID)
            { } :
            new ObjectParameter("YearID", typeof(int))
            { };

            var monthIDParameter = monthID.HasValue ?
            new ObjectParameter("MonthID", monthID)
            { } :
            new ObjectParameter("MonthID", typeof(int))
            { };

            // The first argument is the function-import name, and each ObjectParameter name has to
            // match a parameter declared on that import, so renaming one side without the other
            // makes the call fail at runtime. The ObjectResult returned can be enumerated only
            // once; a caller that needs the rows twice should copy them into a list first.
            return base.ExecuteFunction<DashboardActionPlanVisitWeek>("SP_MW_Dash_DoctorActionPlanVisit_Week", userIDsParameter, hasResParameter, yearIDParameter, monthIDParameter);
        }
        /// <summary>
        /// Yearly counterpart of the weekly query: the same user and HasRes filters plus a year,
        /// with no month parameter, and rows shaped as DashboardActionPlanVisit instead of the week
        /// type.
        /// </summary>
        public ObjectResult<DashboardActionPlanVisit> SP_MW_Dash_DoctorActionPlanVisit_Year(string userIDs, Nullable<int> hasRes, Nullable<int> yearID)
        {
            var userIDsParameter = userIDs != null ?
            new ObjectParameter("UserIDs", userIDs)
            { } :
            new ObjectParameter("UserIDs", typeof(string))
            { };

            var hasResParameter = hasRes.HasValue ?
            new ObjectParameter("HasRes", hasRes)
            { } :
            new ObjectParameter("HasRes", typeof(int))
            { };

            var yearIDParameter = yearID.HasValue ?
            new ObjectParameter("YearID", yearID)
            { } :
            new ObjectParameter("YearID", typeof(int))
            { };
            // Only three parameters are sent here, so a month filter would also have to be
            // declared on the function import before it could be passed.
            return base.ExecuteFunction<DashboardActionPlanVisit>("SP_MW_Dash_DoctorActionPlanVisit_Year", userIDsParameter, hasResParameter, yearIDParameter);
        }
        /// <summary>
        /// Grade pie for the dashboard. Only the user list and HasRes flag are sent, so unlike the
        /// visit queries there is no period filter. The return type names DashboardPie with its
        /// full namespace while the call uses the short name through the Profile using directive;
        /// both must resolve to the same class for the return to type-check.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Profile.DashboardPie> SP_MW_Dash_DoctorGrade_Pie(string userIDs, Nullable<int> hasRes)
        {
            var userIDsParameter = userIDs != null ?
            new ObjectParameter("UserIDs", userIDs)
            { } :
            new ObjectParameter("UserIDs", typeof(string))
            { };

            var hasResParameter = hasRes.HasValue ?
            new ObjectParameter("HasRes", hasRes)
            { } :
            new ObjectParameter("HasRes", typeof(int))
            { };


            return base.ExecuteFunction<DashboardPie>("SP_MW_Dash_DoctorGrade_Pie", userIDsParameter, hasResParameter);
        }
        /// <summary>
        /// Location pie: the same two parameters and the same DashboardPie rows as the grade pie,
        /// differing only in the procedure it calls.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Profile.DashboardPie> SP_MW_Dash_DoctorLocation_Pie(string userIDs, Nullable<int> hasRes)
        {
            var userIDsParameter = userIDs != null ?
            new ObjectParameter("UserIDs", userIDs)
            { } :
            new ObjectParameter("UserIDs", typeof(string))
            { };

            var hasResParameter = hasRes.HasValue ?
            new ObjectParameter("HasRes", hasRes)
            { } :
            new ObjectParameter("HasRes", typeof(int))
            { };


            return base.ExecuteFunction<DashboardPie>("SP_MW_Dash_DoctorLocation_Pie", userIDsParameter, hasResParameter);
        }
        /// <summary>
        /// Skill pie, built the same way as the grade and location pies, so the three can be
        /// swapped by name without changing how the caller reads the rows.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Profile.DashboardPie> SP_MW_Dash_DoctorSkill_Pie(string userIDs, Nullable<int> hasRes)
        {
            var userIDsParameter = userIDs != null ?
            new ObjectParameter("UserIDs", userIDs)
            { } :
            new ObjectParameter("UserIDs", typeof(string))
            { };

            var hasResParameter = hasRes.HasValue ?
            new ObjectParameter("HasRes", hasRes)
            { } :
            new ObjectParameter("HasRes", typeof(int))
            { };

            return base.ExecuteFunction<DashboardPie>("SP_MW_Dash_DoctorSkill_Pie", userIDsParameter, hasResParameter);
        }
        /// <summary>
        /// Comparative yearly visits for darokhane records, returned as
        /// DashboardVisitComparativeYear. A null yearID is sent as a database null, like every
        /// other nullable filter in this file.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Profile.DashboardVisitComparativeYear> SP_MW_Dash_DarokhaneVisit_Comparative_Year(string userIDs, Nullable<int> hasRes, Nullable<int> yearID)
        {
            var userIDsParameter = userIDs != null ?
            new ObjectParameter("UserIDs", userIDs)
            { } :
            new ObjectParameter("UserIDs", typeof(string))
            { };

            var hasResParameter = hasRes.HasValue ?
            new ObjectParameter("HasRes", hasRes)
            { } :
            new ObjectParameter("HasRes", typeof(int))
            { };

            var yearIDParameter = yearID.HasValue ?
            new ObjectParameter("YearID", yearID)
            { } :
            new ObjectParameter("YearID", typeof(int))
            { };
            return base.ExecuteFunction<DashboardVisitComparativeYear>("SP_MW_Dash_DarokhaneVisit_Comparative_Year", userIDsParameter, hasResParameter, yearIDParameter);
        }
        /// <summary>
        /// Doctor variant of the comparative yearly query: identical arguments and the same row
        /// type as the darokhane method above, so callers can switch between them by method name
        /// alone.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Profile.DashboardVisitComparativeYear> SP_MW_Dash_DoctorVisit_Comparative_Year(string userIDs, Nullable<int> hasRes, Nullable<int> yearID)
        {
            var userIDsParameter = userIDs != null ?
            new ObjectParameter("UserIDs", userIDs)
            { } :
            new ObjectParameter("UserIDs", typeof(string))
            { };

            var hasResParameter = hasRes.HasValue ?
            new ObjectParameter("HasRes", hasRes)
            { } :
            new ObjectParameter("HasRes", typeof(int))
            { };

            var yearIDParameter = yearID.HasValue ?
            new ObjectParameter("YearID", yearID)
            { } :
            new ObjectParameter("YearID", typeof(int))
            { };
            return base.ExecuteFunction<DashboardVisitComparativeYear>("SP_MW_Dash_DoctorVisit_Comparative_Year", userIDsParameter, hasResParameter, yearIDParameter);
        }
        /// <summary>
        /// Loads the file details for one doctor as DoctorsFileDetails rows. These parameters are
        /// built without initializer braces, which yields the same ObjectParameter as the dashboard
        /// methods. A null doctorId does not throw here; it is sent as a database null, and what
        /// comes back in that case depends on the procedure.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Doctors.DoctorsFileDetails> SP_MW_DoctorsFileDetails(Nullable<int> doctorId)
        {
            var doctorIdParameter = doctorId.HasValue ?
                new ObjectParameter("DoctorId", doctorId) :
                new ObjectParameter("DoctorId", typeof(int));

            return base.ExecuteFunction<DoctorsFileDetails>("SP_MW_DoctorsFileDetails", doctorIdParameter);
        }
        /// <summary>
        /// Darokhane counterpart of the doctor lookup, with one nullable id and rows materialized
        /// as DarokhaneFileDetails.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Doctors.DarokhaneFileDetails> SP_MW_DarokhaneFileDetails(Nullable<int> darokhaneId)
        {
            var darokhaneIdParameter = darokhaneId.HasValue ?
                new ObjectParameter("DarokhaneId", darokhaneId) :
                new ObjectParameter("DarokhaneId", typeof(int));

            return base.ExecuteFunction<DarokhaneFileDetails>("SP_MW_DarokhaneFileDetails", darokhaneIdParameter);
        }
        /// <summary>
        /// Command procedure with no mapped result type: the non-generic ExecuteFunction returns an
        /// int, the affected-row count reported by the database command, rather than rows.
        /// doctorID, newDoctorID and userID are forwarded as given, and this method makes no check
        /// that the two doctor ids differ or exist.
        /// </summary>
        public int SP_MW_DoctorInfoSwap(Nullable<int> doctorID, Nullable<int> newDoctorID, Nullable<int> userID)
        {
            var doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            var newDoctorIDParameter = newDoctorID.HasValue ?
                new ObjectParameter("NewDoctorID", newDoctorID) :
                new ObjectParameter("NewDoctorID", typeof(int));

            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));


            return base.ExecuteFunction("SP_MW_DoctorInfoSwap", doctorIDParameter, newDoctorIDParameter, userIDParameter);
        }

        /// <summary>
        /// Same pattern as the doctor swap for darokhane ids: three nullable ints forwarded by
        /// name, and the affected-row count returned.
        /// </summary>
        public int SP_MW_DarokhaneInfoSwap(Nullable<int> darokhaneID, Nullable<int> newDarokhaneID, Nullable<int> userID)
        {
            var darokhaneIDParameter = darokhaneID.HasValue ?
                new ObjectParameter("DarokhaneID", darokhaneID) :
                new ObjectParameter("DarokhaneID", typeof(int));

            var newDarokhaneIDParameter = newDarokhaneID.HasValue ?
                new ObjectParameter("NewDarokhaneID", newDarokhaneID) :
                new ObjectParameter("NewDarokhaneID", typeof(int));

            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));


            return base.ExecuteFunction("SP_MW_DarokhaneInfoSwap", darokhaneIDParameter, newDarokhaneIDParameter, userIDParameter);
        }

        /// <summary>
        /// Writes a hospital record through SP_MW_Hospital_Up, taking sixteen arguments that map
        /// one to one onto procedure parameters of the same names. Each string is null-checked
        /// separately, so an empty string is sent as an empty value while null is sent as a
        /// database null; a caller clearing a field has to choose which of the two it means. The
        /// int result is the affected-row count.
        /// </summary>
        public int SP_MW_Hospital_Up(Nullable<int> hospitalID, string name, string chief, string modirDakheli, string modirEdari, string modirAmoozeshi, string modirPoshtibani, string supervisionOffice, string modireMali, string webSite, string vabasteBe, Nullable<int> actionTypeID, string description, string totalBedCount, Nullable<int> userID, Nullable<bool> isActive)
        {
            // A null hospitalID goes out as a typed int null; how the procedure treats a missing
            // id is decided there.
            var hospitalIDParameter = hospitalID.HasValue ?
                new ObjectParameter("HospitalID", hospitalID) :
                new ObjectParameter("HospitalID", typeof(int));

            var nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            var chiefParameter = chief != null ?
                new ObjectParameter("Chief", chief) :
                new ObjectParameter("Chief", typeof(string));

            var modirDakheliParameter = modirDakheli != null ?
                new ObjectParameter("ModirDakheli", modirDakheli) :
                new ObjectParameter("ModirDakheli", typeof(string));

            var modirEdariParameter = modirEdari != null ?
                new ObjectParameter("ModirEdari", modirEdari) :
                new ObjectParameter("ModirEdari", typeof(string));

            var modirAmoozeshiParameter = modirAmoozeshi != null ?
                new ObjectParameter("ModirAmoozeshi", modirAmoozeshi) :
                new ObjectParameter("ModirAmoozeshi", typeof(string));

            var modirPoshtibaniParameter = modirPoshtibani != null ?
                new ObjectParameter("ModirPoshtibani", modirPoshtibani) :
                new ObjectParameter("ModirPoshtibani", typeof(string));

            var supervisionOfficeParameter = supervisionOffice != null ?
                new ObjectParameter("SupervisionOffice", supervisionOffice) :
                new ObjectParameter("SupervisionOffice", typeof(string));

            var modireMaliParameter = modireMali != null ?
                new ObjectParameter("ModireMali", modireMali) :
                new ObjectParameter("ModireMali", typeof(string));

            var webSiteParameter = webSite != null ?
                new ObjectParameter("WebSite", webSite) :
                new ObjectParameter("WebSite", typeof(string));

            var vabasteBeParameter = vabasteBe != null ?
                new ObjectParameter("VabasteBe", vabasteBe) :
                new ObjectParameter("VabasteBe", typeof(string));

            var actionTypeIDParameter = actionTypeID.HasValue ?
                new ObjectParameter("ActionTypeID", actionTypeID) :
                new ObjectParameter("ActionTypeID", typeof(int));

            var descriptionParameter = description != null ?
                new ObjectParameter("Description", description) :
                new ObjectParameter("Description", typeof(string));

            // totalBedCount is carried as a string, so a value such as "120" is sent as text and
            // no numeric check happens in this method.
            var totalBedCountParameter = totalBedCount != null ?
                new ObjectParameter("TotalBedCount", totalBedCount) :
                new ObjectParameter("TotalBedCount", typeof(string));

            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // isActive is a nullable bool and its typed null declares bool; the search method
            // below filters on a byte flag instead.
            var isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            // Arguments are listed in signature order, and each is identified by its parameter
            // name in the function import.
            return base.ExecuteFunction("SP_MW_Hospital_Up", hospitalIDParameter, nameParameter, chiefParameter, modirDakheliParameter, modirEdariParameter, modirAmoozeshiParameter, modirPoshtibaniParameter, supervisionOfficeParameter, modireMaliParameter, webSiteParameter, vabasteBeParameter, actionTypeIDParameter, descriptionParameter, totalBedCountParameter, userIDParameter, isActiveParameter);
        }
        /// <summary>
        /// Paged hospital search with many optional filters, each sent as a database null when left
        /// null. The filters ending in Str, Res or Ids are single strings forwarded unchanged, so
        /// any list format inside them is a contract between caller and procedure. totalCount is
        /// not created here: the caller builds it and passes it in, and it is added last to the
        /// parameter list.
        /// </summary>
        public ObjectResult<HospitalSearch> SP_MW_HospitalSearch(string name, string address, string chief, string modirDakheli, string modirEdari, string modirMali, string modirAmoozeshi, string modirPoshtibani, string vabasteBe, Nullable<int> actionTypeID, Nullable<int> userID, string tel, string notShowHospitals, string locationRes, string locationIDStr, string doctorIDStr, string hospitalDarokhaneStr, string tradeZoneStr, Nullable<int> favoriteUserID, Nullable<int> iSMoreThanOneUserFavorite, string userRes, Nullable<int> startIndex, Nullable<int> recordNum, string hosDescStr, Nullable<byte> hosIsActive, string routeIds, Nullable<int> hasHospitalRoute, ObjectParameter totalCount)
        {
            var nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            var addressParameter = address != null ?
                new ObjectParameter("Address", address) :
                new ObjectParameter("Address", typeof(string));

            var chiefParameter = chief != null ?
                new ObjectParameter("Chief", chief) :
                new ObjectParameter("Chief", typeof(string));

            var modirDakheliParameter = modirDakheli != null ?
                new ObjectParameter("ModirDakheli", modirDakheli) :
                new ObjectParameter("ModirDakheli", typeof(string));

            var modirEdariParameter = modirEdari != null ?
                new ObjectParameter("ModirEdari", modirEdari) :
                new ObjectParameter("ModirEdari", typeof(string));

            var modirMaliParameter = modirMali != null ?
                new ObjectParameter("ModirMali", modirMali) :
                new ObjectParameter("ModirMali", typeof(string));

            var modirAmoozeshiParameter = modirAmoozeshi != null ?
                new ObjectParameter("ModirAmoozeshi", modirAmoozeshi) :
                new ObjectParameter("ModirAmoozeshi", typeof(string));

            var modirPoshtibaniParameter = modirPoshtibani != null ?
                new ObjectParameter("ModirPoshtibani", modirPoshtibani) :
                new ObjectParameter("ModirPoshtibani", typeof(string));

            var vabasteBeParameter = vabasteBe != null ?
                new ObjectParameter("VabasteBe", vabasteBe) :
                new ObjectParameter("VabasteBe", typeof(string));

            var actionTypeIDParameter = actionTypeID.HasValue ?
                new ObjectParameter("ActionTypeID", actionTypeID) :
                new ObjectParameter("ActionTypeID", typeof(int));

            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var telParameter = tel != null ?
                new ObjectParameter("Tel", tel) :
                new ObjectParameter("Tel", typeof(string));

            var notShowHospitalsParameter = notShowHospitals != null ?
                new ObjectParameter("NotShowHospitals", notShowHospitals) :
                new ObjectParameter("NotShowHospitals", typeof(string));

            var locationResParameter = locationRes != null ?
                new ObjectParameter("LocationRes", locationRes) :
                new ObjectParameter("LocationRes", typeof(string));

            var locationIDStrParameter = locationIDStr != null ?
                new ObjectParameter("LocationIDStr", locationIDStr) :
                new ObjectParameter("LocationIDStr", typeof(string));

            var doctorIDStrParameter = doctorIDStr != null ?
                new ObjectParameter("DoctorIDStr", doctorIDStr) :
                new ObjectParameter("DoctorIDStr", typeof(string));

            var hospitalDarokhaneStrParameter = hospitalDarokhaneStr != null ?
                new ObjectParameter("HospitalDarokhaneStr", hospitalDarokhaneStr) :
                new ObjectParameter("HospitalDarokhaneStr", typeof(string));

            var tradeZoneStrParameter = tradeZoneStr != null ?
                new ObjectParameter("TradeZoneStr", tradeZoneStr) :
                new ObjectParameter("TradeZoneStr", typeof(string));

            var favoriteUserIDParameter = favoriteUserID.HasValue ?
                new ObjectParameter("FavoriteUserID", favoriteUserID) :
                new ObjectParameter("FavoriteUserID", typeof(int));

            var iSMoreThanOneUserFavoriteParameter = iSMoreThanOneUserFavorite.HasValue ?
                new ObjectParameter("ISMoreThanOneUserFavorite", iSMoreThanOneUserFavorite) :
                new ObjectParameter("ISMoreThanOneUserFavorite", typeof(int));

            var userResParameter = userRes != null ?
                new ObjectParameter("UserRes", userRes) :
                new ObjectParameter("UserRes", typeof(string));

            // startIndex and recordNum are forwarded untouched; with startIndex = 20 and recordNum
            // = 10 the procedure receives exactly 20 and 10, and turning them into a row range
            // happens there.
            var startIndexParameter = startIndex.HasValue ?
                new ObjectParameter("StartIndex", startIndex) :
                new ObjectParameter("StartIndex", typeof(int));

            var recordNumParameter = recordNum.HasValue ?
                new ObjectParameter("RecordNum", recordNum) :
                new ObjectParameter("RecordNum", typeof(int));

            var hosDescStrParameter = hosDescStr != null ?
                new ObjectParameter("HosDescStr", hosDescStr) :
                new ObjectParameter("HosDescStr", typeof(string));

            // hosIsActive is a nullable byte, so its typed null declares byte, unlike the bool
            // IsActive used by the update method.
            var hosIsActiveParameter = hosIsActive.HasValue ?
                new ObjectParameter("HosIsActive", hosIsActive) :
                new ObjectParameter("HosIsActive", typeof(byte));

            var routeIdsParameter = routeIds != null ?
                new ObjectParameter("RouteIds", routeIds) :
                new ObjectParameter("RouteIds", typeof(string));

            // The parameter name is passed with a lowercase h, as written; changing its spelling
            // means checking it against the name declared on the function import.
            var hasHospitalRouteParameter = hasHospitalRoute.HasValue ?
                new ObjectParameter("hasHospitalRoute", hasHospitalRoute) :
                new ObjectParameter("hasHospitalRoute", typeof(int));

            // totalCount is an output parameter, and Entity Framework fills its Value only after
            // the returned ObjectResult has been fully read or disposed. Reading totalCount.Value
            // before enumerating the results therefore gives no count.
            return base.ExecuteFunction<HospitalSearch>("SP_MW_HospitalSearch", nameParameter, addressParameter, chiefParameter, modirDakheliParameter, modirEdariParameter, modirMaliParameter, modirAmoozeshiParameter, modirPoshtibaniParameter, vabasteBeParameter, actionTypeIDParameter, userIDParameter, telParameter, notShowHospitalsParameter, locationResParameter, locationIDStrParameter, doctorIDStrParameter, hospitalDarokhaneStrParameter, tradeZoneStrParameter, favoriteUserIDParameter, iSMoreThanOneUserFavoriteParameter, userResParameter, startIndexParameter, recordNumParameter, hosDescStrParameter, hosIsActiveParameter, routeIdsParameter, hasHospitalRouteParameter, totalCount);
        }
        /// <summary>
        /// Frequency pies share one shape: the same user list and HasRes flag, with rows
        /// materialized as DashboardFrequencyPie rather than DashboardPie. This one calls the
        /// general doctor frequency procedure.
        /// </summary>
        public ObjectResult<DashboardFrequencyPie> SP_MW_Dash_DoctorFrequencyGeneral_Pie(string userIDs, Nullable<int> hasRes)
        {
            var userIDsParameter = userIDs != null ?
            new ObjectParameter("UserIDs", userIDs) :
            new ObjectParameter("UserIDs", typeof(string));

            var hasResParameter = hasRes.HasValue ?
            new ObjectParameter("HasRes", hasRes) :
            new ObjectParameter("HasRes", typeof(int));

            return base.ExecuteFunction<DashboardFrequencyPie>("SP_MW_Dash_DoctorFrequencyGeneral_Pie", userIDsParameter, hasResParameter);
        }
        /// <summary>
        /// Grade breakdown of doctor frequency, built exactly like the general frequency pie above.
        /// </summary>
        public ObjectResult<DashboardFrequencyPie> SP_MW_Dash_DoctorFrequencyGrade_Pie(string userIDs, Nullable<int> hasRes)
        {
            var userIDsParameter = userIDs != null ?
            new ObjectParameter("UserIDs", userIDs) :
            new ObjectParameter("UserIDs", typeof(string));

            var hasResParameter = hasRes.HasValue ?
            new ObjectParameter("HasRes", hasRes) :
            new ObjectParameter("HasRes", typeof(int));

            return base.ExecuteFunction<DashboardFrequencyPie>("SP_MW_Dash_DoctorFrequencyGrade_Pie", userIDsParameter, hasResParameter);
        }
        /// <summary>
        /// General frequency pie for darokhane records, with the same parameters as the doctor
        /// frequency pies.
        /// </summary>
        public ObjectResult<DashboardFrequencyPie> SP_MW_Dash_DarokhaneFrequencyGeneral_Pie(string userIDs, Nullable<int> hasRes)
        {
            var userIDsParameter = userIDs != null ?
            new ObjectParameter("UserIDs", userIDs) :
            new ObjectParameter("UserIDs", typeof(string));

            var hasResParameter = hasRes.HasValue ?
            new ObjectParameter("HasRes", hasRes) :
            new ObjectParameter("HasRes", typeof(int));

            return base.ExecuteFunction<DashboardFrequencyPie>("SP_MW_Dash_DarokhaneFrequencyGeneral_Pie", userIDsParameter, hasResParameter);
        }
        /// <summary>
        /// Grade breakdown of darokhane frequency, returning DashboardFrequencyPie rows like the
        /// other frequency methods.
        /// </summary>
        public ObjectResult<DashboardFrequencyPie> SP_MW_Dash_DarokhaneFrequencyGrade_Pie(string userIDs, Nullable<int> hasRes)
        {
            var userIDsParameter = userIDs != null ?
            new ObjectParameter("UserIDs", userIDs) :
            new ObjectParameter("UserIDs", typeof(string));

            var hasResParameter = hasRes.HasValue ?
            new ObjectParameter("HasRes", hasRes) :
            new ObjectParameter("HasRes", typeof(int));

            return base.ExecuteFunction<DashboardFrequencyPie>("SP_MW_Dash_DarokhaneFrequencyGrade_Pie", userIDsParameter, hasResParameter);
        }
        /// <summary>
        /// Location breakdown of darokhane frequency; only the procedure name differs from the
        /// other four frequency methods.
        /// </summary>
        public ObjectResult<DashboardFrequencyPie> SP_MW_Dash_DarokhaneFrequencyLocation_Pie(string userIDs, Nullable<int> hasRes)
        {
            var userIDsParameter = userIDs != null ?
            new ObjectParameter("UserIDs", userIDs) :
            new ObjectParameter("UserIDs", typeof(string));

            var hasResParameter = hasRes.HasValue ?
            new ObjectParameter("HasRes", hasRes) :
            new ObjectParameter("HasRes", typeof(int));

            return base.ExecuteFunction<DashboardFrequencyPie>("SP_MW_Dash_DarokhaneFrequencyLocation_Pie", userIDsParameter, hasResParameter);
        }
    }
}
