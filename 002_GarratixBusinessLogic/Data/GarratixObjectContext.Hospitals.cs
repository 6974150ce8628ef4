/*
 * Wraps database stored procedures, exposed as function imports, as typed methods on an Entity
 * Framework ObjectContext. Each method turns its C# arguments into named ObjectParameter objects
 * and hands them to base.ExecuteFunction under the procedure's name. A null argument becomes a
 * parameter that carries only its CLR type, so the procedure receives a typed database null.
 * Methods with an ObjectResult<T> return materialize result rows into T, and the int-returning
 * ones return the affected-row count from the non-generic ExecuteFunction. The methods share no
 * state apart from the context's connection, and none depends on another being called first.
 */
using System;
using System.Data.Objects;
using System.Data.Metadata.Edm;
using System.Data.Common;
using System.Data.Objects.DataClasses;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.ComplexTypes;

namespace Garratix.BusinessLogic.Data
{
    public partial class GarratixObjectContext : ObjectContext
    {

        /// <summary>
        /// Runs the doctor search procedure with twelve filter and paging values plus the caller's
        /// totalCount parameter. startIndex and recordNum are passed through unchanged, so the
        /// procedure alone applies any paging window, and nothing here checks that they are
        /// non-negative or in range.
        /// </summary>
        public ObjectResult<VisitDoctorSearch> SP_MW_VisitDoctorSearch(string displayName,
                                                                        string nezam,
                                                                        Nullable<int> userID,
                                                                        string locationRes,
                                                                        string locationIDStr,
                                                                        string skillRes,
                                                                        string skillIDStr,
                                                                        string userRes,
                                                                        Nullable<int> doctorID,
                                                                        Nullable<int> NemaiandeID,
                                                                        Nullable<int> startIndex,
                                                                        Nullable<int> recordNum,
                                                                        ObjectParameter totalCount)
        {
            // Every argument follows this pattern: a non-null value is sent as is, and null
            // becomes a parameter built from the type alone, whose Value stays null. An empty
            // string is not null, so "" is sent as an empty value rather than a database null.
            ObjectParameter displayNameParameter = displayName != null ?
                new ObjectParameter("DisplayName", displayName) :
                new ObjectParameter("DisplayName", typeof(string));

            ObjectParameter nezamParameter = nezam != null ?
                new ObjectParameter("Nezam", nezam) :
                new ObjectParameter("Nezam", typeof(string));

            // For nullable ints the branch tests HasValue instead of comparing with null. For
            // example, userID = 5 sends UserID = 5, and userID = null sends a typed int parameter
            // with no value. The typeof(int) keeps the parameter's type the same in both cases.
            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter locationResParameter = locationRes != null ?
                new ObjectParameter("LocationRes", locationRes) :
                new ObjectParameter("LocationRes", typeof(string));

            ObjectParameter locationIDStrParameter = locationIDStr != null ?
                new ObjectParameter("LocationIDStr", locationIDStr) :
                new ObjectParameter("LocationIDStr", typeof(string));

            ObjectParameter skillResParameter = skillRes != null ?
                new ObjectParameter("SkillRes", skillRes) :
                new ObjectParameter("SkillRes", typeof(string));

            ObjectParameter skillIDStrParameter = skillIDStr != null ?
                new ObjectParameter("SkillIDStr", skillIDStr) :
                new ObjectParameter("SkillIDStr", typeof(string));

            ObjectParameter userResParameter = userRes != null ?
                new ObjectParameter("UserRes", userRes) :
                new ObjectParameter("UserRes", typeof(string));

            ObjectParameter doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            ObjectParameter nemaiandeIDParameter = NemaiandeID.HasValue ?
                new ObjectParameter("NemaiandeID", NemaiandeID) :
                new ObjectParameter("NemaiandeID", typeof(int));

            ObjectParameter startIndexParameter = startIndex.HasValue ?
               new ObjectParameter("StartIndex", startIndex) :
               new ObjectParameter("StartIndex", typeof(int));

            ObjectParameter recordNumParameter = recordNum.HasValue ?
               new ObjectParameter("RecordNum", recordNum) :
               new ObjectParameter("RecordNum", typeof(int));

            // ExecuteFunction<VisitDoctorSearch> runs the procedure and returns rows that can be
            // enumerated only once. totalCount is passed exactly as the caller built it, and
            // Entity Framework fills its Value only after the result rows have been read to the
            // end, so callers must enumerate before reading it.
            return base.ExecuteFunction<VisitDoctorSearch>("SP_MW_VisitDoctorSearch", displayNameParameter,
                nezamParameter,
                userIDParameter,
                locationResParameter,
                locationIDStrParameter,
                skillResParameter,
                skillIDStrParameter,
                userResParameter,
                doctorIDParameter,
                nemaiandeIDParameter,
                startIndexParameter,
                recordNumParameter,
                totalCount);
        }

        /// <summary>
        /// Runs an update procedure for one visit record, identified by darokhaneVisitID, and
        /// returns the affected-row count. visitTime is a string and is forwarded without any
        /// parsing or format check.
        /// </summary>
        public int SP_MW_DarokhaneVisit_Up(Nullable<int> userID, Nullable<byte> clockSetID, string visitTime, string visitDesc, Nullable<int> darokhaneVisitID)
        {
            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // clockSetID is a nullable byte, so the null branch must use typeof(byte). A null then
            // reaches the procedure with the same type as a real value would.
            ObjectParameter clockSetIDParameter = clockSetID.HasValue ?
                new ObjectParameter("ClockSetID", clockSetID) :
                new ObjectParameter("ClockSetID", typeof(byte));

            ObjectParameter visitTimeParameter = visitTime != null ?
                new ObjectParameter("VisitTime", visitTime) :
                new ObjectParameter("VisitTime", typeof(string));

            ObjectParameter visitDescParameter = visitDesc != null ?
                new ObjectParameter("VisitDesc", visitDesc) :
                new ObjectParameter("VisitDesc", typeof(string));

            ObjectParameter darokhaneVisitIDParameter = darokhaneVisitID.HasValue ?
                new ObjectParameter("DarokhaneVisitID", darokhaneVisitID) :
                new ObjectParameter("DarokhaneVisitID", typeof(int));

            // The non-generic ExecuteFunction returns no rows, only the int row count reported for
            // the command, which the method passes straight back.
            return base.ExecuteFunction("SP_MW_DarokhaneVisit_Up", userIDParameter,
                clockSetIDParameter,
                visitTimeParameter,
                visitDescParameter,
                darokhaneVisitIDParameter);
        }

        /// <summary>
        /// Runs a report search over five optional filters and returns Rpt_DarokhaneSearch rows.
        /// favoriteUserID and locationIDStr are strings and are forwarded untouched, so any list
        /// format inside them must be the one the procedure parses. reportUserID is the only
        /// numeric filter.
        /// </summary>
        public ObjectResult<Rpt_DarokhaneSearch> SP_MW_RPT_DarokhaneSearch(string displayName, string favoriteUserID, string locationIDStr, Nullable<int> reportUserID, string address)
        {
            ObjectParameter displayNameParameter = displayName != null ?
                new ObjectParameter("DisplayName", displayName) :
                new ObjectParameter("DisplayName", typeof(string));

            ObjectParameter favoriteUserIDParameter = favoriteUserID != null ?
                new ObjectParameter("FavoriteUserID", favoriteUserID) :
                new ObjectParameter("FavoriteUserID", typeof(string));

            ObjectParameter locationIDStrParameter = locationIDStr != null ?
                new ObjectParameter("LocationIDStr", locationIDStr) :
                new ObjectParameter("LocationIDStr", typeof(string));

            ObjectParameter reportUserIDParameter = reportUserID.HasValue ?
                new ObjectParameter("ReportUserID", reportUserID) :
                new ObjectParameter("ReportUserID", typeof(int));

            ObjectParameter addressParameter = address != null ?
                new ObjectParameter("Address", address) :
                new ObjectParameter("Address", typeof(string));

            // The five parameters are created above and passed in one call, and their names must
            // match the function import's parameter names because ExecuteFunction binds them by
            // name. The returned ObjectResult can be read only once.
            return base.ExecuteFunction<Rpt_DarokhaneSearch>("SP_MW_RPT_DarokhaneSearch", displayNameParameter, favoriteUserIDParameter, locationIDStrParameter, reportUserIDParameter, addressParameter);
        }

        /// <summary>
        /// Runs a query for one user with seven separate nullable day-of-week values and returns
        /// OtherActionPlanFavoriteDoctor rows. Any subset of the seven may be null, and each
        /// becomes its own typed null without affecting the others.
        /// </summary>
        public ObjectResult<OtherActionPlanFavoriteDoctor> SP_MW_OtherActionPlanFavoriteDoctor(Nullable<int> userID, 
                                                                                                Nullable<int> dayOfWeekHasAP1, 
                                                                                                Nullable<int> dayOfWeekHasAP2,
                                                                                                Nullable<int> dayOfWeekHasAP3,
                                                                                                Nullable<int> dayOfWeekHasAP4,
                                                                                                Nullable<int> dayOfWeekHasAP5,
                                                                                                Nullable<int> dayOfWeekHasAP6,
                                                                                                Nullable<int> dayOfWeekHasAP7)
        {
            ObjectParameter userIDParameter = userID.HasValue ?
                    new ObjectParameter("UserID", userID) :
                    new ObjectParameter("UserID", typeof(int));

            // The seven day parameters differ only by their numeric suffix. If dayOfWeekHasAP3 is
            // null and the others are set, only DayOfWeekHasAP3 is sent as a typed int null. A
            // renamed suffix here would no longer bind to the import's parameter of that name.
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

            // The eight parameters go to the procedure in one call, and the result type is fixed
            // by the generic argument OtherActionPlanFavoriteDoctor.
            return base.ExecuteFunction<OtherActionPlanFavoriteDoctor>("SP_MW_OtherActionPlanFavoriteDoctor", userIDParameter, 
                dayOfWeekHasAP1Parameter, 
                dayOfWeekHasAP2Parameter, 
                dayOfWeekHasAP3Parameter, 
                dayOfWeekHasAP4Parameter, 
                dayOfWeekHasAP5Parameter,
                dayOfWeekHasAP6Parameter,
                dayOfWeekHasAP7Parameter);
        }

        /// <summary>
        /// Runs an insert procedure with fifteen value arguments and one ObjectParameter,
        /// hospitalID, that the caller creates and owns. It returns the affected-row count. Only
        /// isActive, actionTypeID and userID are typed; every other field, including the bed count
        /// and web site, travels as a string.
        /// </summary>
        public int SP_MW_Hospital_Ins(   string name, 
                                        string chief,
                                        string modirDakheli,
                                        string modirMali,
                                        string vabasteBe,
                                        Nullable<bool> isActive,
                                        Nullable<int> actionTypeID,
                                        string description,
                                        string modirAmoozeshi,
                                        string modirEdari,
                                        string modirPoshtibani,
                                        string supervisionOffice,
                                        string totalBedCount,
                                        string webSite,
                                        Nullable<int> userID,
                                        ObjectParameter hospitalID)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter chiefParameter = chief != null ?
                new ObjectParameter("Chief", chief) :
                new ObjectParameter("Chief", typeof(string));

            ObjectParameter modirDakheliParameter = modirDakheli != null ?
                new ObjectParameter("ModirDakheli", modirDakheli) :
                new ObjectParameter("ModirDakheli", typeof(string));


            ObjectParameter modirMaliParameter = modirMali != null ?
                new ObjectParameter("ModirMali", modirMali) :
                new ObjectParameter("ModirMali", typeof(string));

            ObjectParameter vabasteBeParameter = vabasteBe != null ?
                new ObjectParameter("VabasteBe", vabasteBe) :
                new ObjectParameter("VabasteBe", typeof(string));

            // isActive is a nullable bool, so null reaches the procedure as a typed bool null
            // instead of false. The difference from false matters to any procedure logic that
            // tests for null.
            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter actionTypeIDParameter = actionTypeID.HasValue ?
                new ObjectParameter("ActionTypeID", actionTypeID) :
                new ObjectParameter("ActionTypeID", typeof(int));

            ObjectParameter descriptionParameter = description != null ?
                new ObjectParameter("Description", description) :
                new ObjectParameter("Description", typeof(string));


            ObjectParameter modirAmoozeshiParameter = modirAmoozeshi != null ?
                new ObjectParameter("ModirAmoozeshi", modirAmoozeshi) :
                new ObjectParameter("ModirAmoozeshi", typeof(string));

            ObjectParameter modirEdariParameter = modirEdari != null ?
                 new ObjectParameter("ModirEdari", modirEdari) :
                 new ObjectParameter("ModirEdari", typeof(string));

            ObjectParameter modirPoshtibaniParameter = modirPoshtibani != null ?
                new ObjectParameter("ModirPoshtibani", modirPoshtibani) :
                new ObjectParameter("ModirPoshtibani", typeof(string));

            ObjectParameter supervisionOfficeParameter = supervisionOffice != null ?
                new ObjectParameter("SupervisionOffice", supervisionOffice) :
                new ObjectParameter("SupervisionOffice", typeof(string));


            // totalBedCount is a string and is not checked for being numeric here. Whatever text
            // the caller supplies, such as "120", is sent verbatim.
            ObjectParameter totalBedCountParameter = totalBedCount != null ?
                new ObjectParameter("TotalBedCount", totalBedCount) :
                new ObjectParameter("TotalBedCount", typeof(string));

            ObjectParameter webSiteParameter = webSite != null ?
                new ObjectParameter("WebSite", webSite) :
                new ObjectParameter("WebSite", typeof(string));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // hospitalID is not wrapped or null-checked but handed straight to ExecuteFunction,
            // and its name must match the import's parameter. Because this overload reads no
            // result rows, any value the procedure writes into it can be read from
            // hospitalID.Value as soon as this method returns.
            return base.ExecuteFunction("SP_MW_Hospital_Ins", nameParameter, 
                    chiefParameter, 
                    modirDakheliParameter,
                    modirMaliParameter,
                    vabasteBeParameter,
                    isActiveParameter,
                    actionTypeIDParameter,
                    descriptionParameter,
                    modirAmoozeshiParameter,
                    modirEdariParameter,
                    modirPoshtibaniParameter,
                    supervisionOfficeParameter,
                    totalBedCountParameter,
                    webSiteParameter,
                    userIDParameter,
                    hospitalID);
        }

        /// <summary>
        /// Sends one hospital and personnel type together with three strings holding the inserted,
        /// updated and deleted entries, and returns the affected-row count. The strings are opaque
        /// here: building them is up to the caller, and reading them is up to the procedure.
        /// </summary>
        public int SP_MW_HospitalContactInfo_InsUpDel(Nullable<int> hospitalID,
                                     Nullable<int> personelTypeID,
                                     string insertedStr,
                                     string updatedStr,
                                     string deletedStr,
                                     Nullable<int> userID)
        {
            // An absent hospitalID is sent as a typed int null. This method adds no check that an
            // id exists before the three change strings are applied.
            ObjectParameter hospitalIDParameter = hospitalID.HasValue ?
                 new ObjectParameter("HospitalID", hospitalID) :
                 new ObjectParameter("HospitalID", typeof(int));
            ObjectParameter personelTypeIDParameter = personelTypeID.HasValue ?
                 new ObjectParameter("PersonelTypeID", personelTypeID) :
                 new ObjectParameter("PersonelTypeID", typeof(int));
            // A null change string becomes a typed database null. An empty string is sent as "",
            // which the procedure may handle differently from null.
            ObjectParameter insertedStrParameter = insertedStr != null ?
                new ObjectParameter("InsertedStr", insertedStr) :
                new ObjectParameter("InsertedStr", typeof(string));

            ObjectParameter updatedStrParameter = updatedStr != null ?
                new ObjectParameter("UpdatedStr", updatedStr) :
                new ObjectParameter("UpdatedStr", typeof(string));
            ObjectParameter deletedStrParameter = deletedStr != null ?
                new ObjectParameter("DeletedStr", deletedStr) :
                new ObjectParameter("DeletedStr", typeof(string));
            ObjectParameter userIDParameter = userID.HasValue ?
                 new ObjectParameter("UserID", userID) :
                 new ObjectParameter("UserID", typeof(int));
            return base.ExecuteFunction("SP_MW_HospitalContactInfo_InsUpDel", hospitalIDParameter, 
                personelTypeIDParameter, 
                insertedStrParameter, 
                updatedStrParameter, 
                deletedStrParameter, 
                userIDParameter);
        }

        /// <summary>
        /// Sends a hospital id, an id and a type string for the time entries, and a packed string
        /// of times, then returns the affected-row count. No parsing of timeType or
        /// hospitalTimesStr happens in this method.
        /// </summary>
        public int SP_MW_HospitalTime_InsUpDel(Nullable<int> hospitalID,
                             Nullable<int> idForTime,                   
                             string timeType,
                             string hospitalTimesStr,
                             Nullable<int> userID)
        {
            ObjectParameter hospitalIDParameter = hospitalID.HasValue ?
                 new ObjectParameter("HospitalID", hospitalID) :
                 new ObjectParameter("HospitalID", typeof(int));
            ObjectParameter idForTimeParameter = idForTime.HasValue ?
                 new ObjectParameter("IdForTime", idForTime) :
                 new ObjectParameter("IdForTime", typeof(int));
            // timeType is a string, so only null is turned into a database null. Any other value,
            // including an unexpected one, is forwarded as given.
            ObjectParameter timeTypeParameter = timeType != null ?
                new ObjectParameter("TimeType", timeType) :
                new ObjectParameter("TimeType", typeof(string));

            ObjectParameter hospitalTimesStrParameter = hospitalTimesStr != null ?
                new ObjectParameter("HospitalTimesStr", hospitalTimesStr) :
                new ObjectParameter("HospitalTimesStr", typeof(string));
            ObjectParameter userIDParameter = userID.HasValue ?
                 new ObjectParameter("UserID", userID) :
                 new ObjectParameter("UserID", typeof(int));
            return base.ExecuteFunction("SP_MW_HospitalTime_InsUpDel", hospitalIDParameter,
                idForTimeParameter,
                timeTypeParameter,
                hospitalTimesStrParameter,
                userIDParameter);
        }

        /// <summary>
        /// Links one hospital to a set of trade zones given as a single string of ids, for a
        /// procedure whose name marks insert and delete. The id string is forwarded unparsed, and
        /// the method returns the affected-row count.
        /// </summary>
        public int SP_MW_HospitalTradeZone_InsDel(Nullable<int> userID, Nullable<int> hospitalID, string tradeZoneIDs)
        {
            ObjectParameter userIDParameter = userID.HasValue ?
                  new ObjectParameter("UserID", userID) :
                  new ObjectParameter("UserID", typeof(int));

            ObjectParameter hospitalIDParameter = hospitalID.HasValue ?
            new ObjectParameter("HospitalID", hospitalID) :
            new ObjectParameter("HospitalID", typeof(int));

            ObjectParameter tradeZoneIDsParameter = tradeZoneIDs != null ?
                new ObjectParameter("TradeZoneIDs", tradeZoneIDs) :
                new ObjectParameter("TradeZoneIDs", typeof(string));

            return base.ExecuteFunction("SP_MW_HospitalTradeZone_InsDel", userIDParameter, hospitalIDParameter, tradeZoneIDsParameter);
        }

        /// <summary>
        /// Takes one hospitalID and a string of doctor ids, and returns the affected-row count.
        /// SP_MW_HospitalDoctor_InsDel below has the opposite shape, one doctor and many hospital
        /// ids, so the two must not be swapped.
        /// </summary>
        public int SP_MW_DoctorHospital_InsDel(Nullable<int> userID, Nullable<int> hospitalID, string doctorIDs)
        {
            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter hospitalIDParameter = hospitalID.HasValue ?
                new ObjectParameter("HospitalID", hospitalID) :
                new ObjectParameter("HospitalID", typeof(int));

            ObjectParameter doctorIDsParameter = doctorIDs != null ?
                new ObjectParameter("DoctorIDs", doctorIDs) :
                new ObjectParameter("DoctorIDs", typeof(string));

            return base.ExecuteFunction("SP_MW_DoctorHospital_InsDel", userIDParameter, hospitalIDParameter, doctorIDsParameter);
        }

        /// <summary>
        /// Takes one darokhaneID with a string of hospital ids. SP_MW_DarokhaneHospital_InsDel
        /// below has the opposite shape, one hospital and a string of darokhane ids.
        /// </summary>
        public int SP_MW_HospitalDarokhane_InsDel(Nullable<int> userID, Nullable<int> darokhaneID, string hospitalIDs)
        {
            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter darokhaneIDParameter = darokhaneID.HasValue ?
                new ObjectParameter("DarokhaneID", darokhaneID) :
                new ObjectParameter("DarokhaneID", typeof(int));

            ObjectParameter hospitalIDsParameter = hospitalIDs != null ?
                new ObjectParameter("HospitalIDs", hospitalIDs) :
                new ObjectParameter("HospitalIDs", typeof(string));

            return base.ExecuteFunction("SP_MW_HospitalDarokhane_InsDel", userIDParameter, darokhaneIDParameter, hospitalIDsParameter);
        }

        /// <summary>
        /// Takes one hospitalID and a string of darokhane ids, forwarded unparsed, and returns the
        /// affected-row count.
        /// </summary>
        public int SP_MW_DarokhaneHospital_InsDel(Nullable<int> userID, Nullable<int> hospitalID, string darokhaneIDs)
        {
            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter hospitalIDParameter = hospitalID.HasValue ?
                new ObjectParameter("HospitalID", hospitalID) :
                new ObjectParameter("HospitalID", typeof(int));

            ObjectParameter darokhaneIDsParameter = darokhaneIDs != null ?
                new ObjectParameter("DarokhaneIDs", darokhaneIDs) :
                new ObjectParameter("DarokhaneIDs", typeof(string));

            return base.ExecuteFunction("SP_MW_DarokhaneHospital_InsDel", userIDParameter, hospitalIDParameter, darokhaneIDsParameter);
        }

        /// <summary>
        /// Takes one doctorID and a string of hospital ids, the opposite shape of
        /// SP_MW_DoctorHospital_InsDel, and returns the affected-row count.
        /// </summary>
        public int SP_MW_HospitalDoctor_InsDel(Nullable<int> userID, Nullable<int> doctorID, string hospitalIDs)
        {
            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            ObjectParameter hospitalIDsParameter = hospitalIDs != null ?
                new ObjectParameter("HospitalIDs", hospitalIDs) :
                new ObjectParameter("HospitalIDs", typeof(string));

            return base.ExecuteFunction("SP_MW_HospitalDoctor_InsDel", userIDParameter, doctorIDParameter, hospitalIDsParameter);
        }

        /// <summary>
        /// Returns DarokhaneLevenshtain rows for a name, address and optional location. All
        /// matching is done by the procedure. The result type's spelling differs from the procedure
        /// name's, and each string is used exactly as written.
        /// </summary>
        public ObjectResult<DarokhaneLevenshtain> SP_DarokhaneLevenshtein(string darokhaneName, string darokhaneAddress, Nullable<int> locationID)
        {
            ObjectParameter darokhaneNameParameter = darokhaneName != null ?
                new ObjectParameter("DarokhaneName", darokhaneName) :
                new ObjectParameter("DarokhaneName", typeof(string));

            ObjectParameter darokhaneAddressParameter = darokhaneAddress != null ?
                new ObjectParameter("DarokhaneAddress", darokhaneAddress) :
                new ObjectParameter("DarokhaneAddress", typeof(string));

            // A null locationID is sent as a typed int null. The name and address strings are
            // never trimmed or normalized before they are sent.
            ObjectParameter locationIDParameter = locationID.HasValue ?
                new ObjectParameter("LocationID", locationID) :
                new ObjectParameter("LocationID", typeof(int));

            return base.ExecuteFunction<DarokhaneLevenshtain>("SP_DarokhaneLevenshtein", darokhaneNameParameter, darokhaneAddressParameter, locationIDParameter);
        }

        /// <summary>
        /// Records a device token for a user along with login time, login date and serial number,
        /// and returns the affected-row count. loginDate is an int while loginTime is a string, and
        /// both pass through with no conversion between them.
        /// </summary>
        public int SP_MW_DeviceTocken_Ins(string deviceTockenID,
                                       Nullable<int> userID,
                                       string loginTime,
                                       Nullable<int> loginDate,
                                       string serialNumber)
        {
            ObjectParameter deviceTockenIDParameter = deviceTockenID != null ?
                new ObjectParameter("DeviceTockenID", deviceTockenID) :
                new ObjectParameter("DeviceTockenID", typeof(string));

            ObjectParameter userIDParameter = userID.HasValue ?
                  new ObjectParameter("UserID", userID) :
                  new ObjectParameter("UserID", typeof(int));

            ObjectParameter loginTimeParameter = loginTime != null ?
                new ObjectParameter("LoginTime", loginTime) :
                new ObjectParameter("LoginTime", typeof(string));

            // loginDate travels as an int, so whatever numeric date encoding the caller uses
            // reaches the procedure unchanged.
            ObjectParameter loginDateParameter = loginDate.HasValue ?
                new ObjectParameter("LoginDate", loginDate) :
                new ObjectParameter("LoginDate", typeof(int));

            ObjectParameter serialNumberParameter = serialNumber != null ?
                new ObjectParameter("SerialNumber", serialNumber) :
                new ObjectParameter("SerialNumber", typeof(string));

            return base.ExecuteFunction("SP_MW_DeviceTocken_Ins", deviceTockenIDParameter, userIDParameter, loginTimeParameter, loginDateParameter, serialNumberParameter);
        }

        /// <summary>
        /// Deletes by a single id and returns the affected-row count. The procedure name and the
        /// parameter name are spelled differently from each other, and each is matched by its own
        /// exact string.
        /// </summary>
        public int SP_MW_DarokhanePakhsCodeDel(Nullable<int> darokhanePakhshCodeID)
        {
            ObjectParameter darokhanePakhshCodeIDParameter = darokhanePakhshCodeID.HasValue ?
                new ObjectParameter("DarokhanePakhshCodeID", darokhanePakhshCodeID) :
                new ObjectParameter("DarokhanePakhshCodeID", typeof(int));

            return base.ExecuteFunction("SP_MW_DarokhanePakhsCodeDel", darokhanePakhshCodeIDParameter);
        }

        /// <summary>
        /// Returns DoctorsFile rows for one doctor. A null doctorID is sent as a typed int null
        /// rather than rejected.
        /// </summary>
        public ObjectResult<DoctorsFile> Sp_MW_DoctorFileVisit_ActionPlan(Nullable<int> doctorID)
        {
            ObjectParameter doctorIDParameter = doctorID.HasValue ?
               new ObjectParameter("DoctorID", doctorID) :
               new ObjectParameter("DoctorID", typeof(int));

            return base.ExecuteFunction<DoctorsFile>("Sp_MW_DoctorFileVisit_ActionPlan", doctorIDParameter);

        }

        /// <summary>
        /// Returns DoctorsFileForm rows for one doctor, using the same null handling as the other
        /// single-id reads.
        /// </summary>
        public ObjectResult<DoctorsFileForm> SP_MW_DoctorsFileForms(Nullable<int> doctorID)
        {
            ObjectParameter doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            return base.ExecuteFunction<DoctorsFileForm>("SP_MW_DoctorsFileForms", doctorIDParameter);
        }

        /// <summary>
        /// The parameter name here is spelled DoctorId, not DoctorID. ExecuteFunction binds by this
        /// string rather than by the C# variable, so it has to stay as the import defines it.
        /// </summary>
        public ObjectResult<DoctorsFileProduct> SP_MW_DoctorsFileProductAdoptionGroup(Nullable<int> doctorId)
        {
            ObjectParameter doctorIdParameter = doctorId.HasValue ?
                new ObjectParameter("DoctorId", doctorId) :
                new ObjectParameter("DoctorId", typeof(int));

            return base.ExecuteFunction<DoctorsFileProduct>("SP_MW_DoctorsFileProductAdoptionGroup", doctorIdParameter);
        }

        /// <summary>
        /// Returns DoctorsFileProductDetails rows for one doctor, again through a parameter named
        /// DoctorId. As with every ObjectResult here, the rows can be enumerated only once.
        /// </summary>
        public ObjectResult<DoctorsFileProductDetails> SP_MW_DoctorsFileProductAdoption(Nullable<int> doctorId)
        {
            ObjectParameter doctorIdParameter = doctorId.HasValue ?
                new ObjectParameter("DoctorId", doctorId) :
                new ObjectParameter("DoctorId", typeof(int));

            return base.ExecuteFunction<DoctorsFileProductDetails>("SP_MW_DoctorsFileProductAdoption", doctorIdParameter);
        }
    }
}
