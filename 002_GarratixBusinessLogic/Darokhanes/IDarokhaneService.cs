/*
 * Declares the service contract for Darokhane records and everything attached to them: searches,
 * the core record, addresses and times, contact info, hospitals, doctors, trade zones, Hamayesh
 * links, favourites, Pakhsh codes, routes, visits with their products and samples, and department
 * grades. Paged searches return PagedList, and the other lookups return plain List or single
 * objects. Many methods take several IDs or rows packed into one string parameter, named with an
 * Ids or Str suffix, and the implementation decides the layout. The interface holds no state and
 * sets no call order, so each member can be called on its own.
 */
using System.Collections.Generic;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Profile;
using Garratix.Common;
using Garratix.BusinessLogic.Darokhanes.Requests;

namespace Garratix.BusinessLogic.Darokhanes
{
    /// <summary>
    /// Any implementing class must supply every member with a matching signature. Adding, removing
    /// or reordering a parameter here breaks implementers and callers at the same time.
    /// </summary>
    public interface IDarokhaneService
    {
        /// <summary>
        /// Returns one page wrapped in PagedList, with the page chosen by startIndex and pageSize.
        /// darokhaneID is the only nullable filter, so only it can be left unset with null. Most
        /// other filters are same-typed ints or strings, so a positional call that shifts an
        /// argument still compiles. Named arguments keep the many ID strings (locationIds,
        /// doctorIds, favoriteUserIDs, RouteIds and the rest) aligned.
        /// </summary>
        PagedList<DarokhaneSearch> SearchDarokhanes(string name, int? darokhaneID, string moases, int gradeID,
            int actionTypeID, string address, string tel, string whereStr, string locationIds, string doctorIds,
            string darokhaneDoctorIds, string darokhaneHospitalIds, string darokhaneHamayeshIds,
            int darokhaneTypeDfnID, string favoriteUserIDs, int isMoreThanOneUserFavorite, int darokhaneProductAdoptionProductID,
            int darokhaneProductAdoptionProductAdoptionID, string darokhaneDepartmentGradeDepartmentUserID,
            int darokhaneDepartmentGradeCode, int startIndex, int pageSize, string DayOfWeeksIds,
            string DarDescStr, int frequencyResult, string pakhshCode, string PakhshMarkazStr,
            string EconomicCodeEn, string Malek, string PostCode,
            int PakhshCodeIsActive, int DarokhanehIsActive, string RouteIds, int hasDarokhaneRoute);
        /// <summary>
        /// Returns a plain List capped by resultCount rather than a page. locationID, departmentID
        /// and nemaiandeID are nullable, so each can be omitted with null.
        /// </summary>
        List<DarokhaneSearch_Tab> SearchDarokhanes_Tab(string name, string address, int userID,
            int? locationID, int? departmentID, int? nemaiandeID, string code_DepartmentGrade, int resultCount);
        /// <summary>
        /// Takes startIndex and pageSize like a paged search but returns a plain List, so the
        /// return type carries no total count.
        /// </summary>
        List<VisitDarokhaneSearch> VisitSearchDarokhanes(string name, string moases, int actionType,
            string locationIds, int darokhaneId, int NemaiandeID, int startIndex, int pageSize);
        /// <summary>
        /// These overloads differ only by int versus int?. C# binds a non-nullable argument to the
        /// first and a nullable one to the second, so a null can only reach the second.
        /// </summary>
        VDarokhaneDecEconomicCode GetDarokhaneById(int darokhaneId);
        VDarokhaneDecEconomicCode GetDarokhaneById(int? darokhaneId);
        void DeleteDarokhane(int darokhaneId);
        /// <summary>
        /// Shares its exact parameter list with CreateDarokhane, including DarokhaneID and the
        /// nullable ReplaceDarokhaneId. Both report their outcome through a string return.
        /// </summary>
        string UpdateDarokhane(int DarokhaneID, string Name, string Moases,
            string MasoleFani, string ModireKharid, string MasoleForosh, int GradeID, bool IsActive,
            int DarokhaneTypeDfnID, int ActionTypeID, string DarokhaneDesc, string WebSite, string EconomicCodeEn,
            string Seller, string Malek, string DarokhaneDataDesc, int? ReplaceDarokhaneId);
        /// <summary>
        /// Takes DarokhaneID even for creation. The shared shape lets a caller build one argument
        /// set for either the create or the update call.
        /// </summary>
        string CreateDarokhane(int DarokhaneID, string Name, string Moases,
            string MasoleFani, string ModireKharid, string MasoleForosh, int GradeID, bool IsActive,
            int DarokhaneTypeDfnID, int ActionTypeID, string DarokhaneDesc, string WebSite, string EconomicCodeEn,
            string Seller, string Malek, string DarokhaneDataDesc, int? ReplaceDarokhaneId);
        List<Darokhane> GetAllDarokhanesByName(string name);
        /// <summary>
        /// Takes no input and returns nothing, so RFM values can only be read back through
        /// GetAllRFMs with the wanted darokhaneIds.
        /// </summary>
        void CalcDarokhaneRFM();
        List<RFM> GetAllRFMs(string darokhaneIds);
        /// <summary>
        /// Both autocomplete lookups return AutoComplete items. One filters by a name fragment and
        /// the other by a packed ID string.
        /// </summary>
        List<AutoComplete> GetAllDarokhanesByNameLow(string name);
        List<AutoComplete> GetAllDarokhanesByIds(string darokhanesIds);
        void UpdateDarokhaneGrade(int darokhaneId, int gradeId);

        /// <summary>
        /// Invoice rows travel in one InvoiceStr. The status variant below changes only a numeric
        /// InvoiceStatusDfnID for the same EntityID and DarokhaneVisitInvoiceID pair.
        /// </summary>
        void UpdateDarokhaneDoctorVisitInvoiceDetails(int EntityID, int DarokhaneVisitInvoiceID,
            string InvoiceStr);

        void UpdateDarokhaneDoctorVisitInvoiceDetailsStatus(int EntityID, int DarokhaneVisitInvoiceID,
            int InvoiceStatusDfnID);

        /// <summary>
        /// Takes seven separate int date IDs, shanbeDateId through jomeDateId, plus the adoption,
        /// grade and frequency filters. All are plain ints, so argument order must match exactly.
        /// </summary>
        List<ActionPlanFavoriteDarokhane> GetFavoriteDarokhaneForActionPlan(
            int nemaiandeId, string address, string location, int shanbeDateId, int yekShanbeDateId,
            int doShanbeDateId, int seShanbeDateId, int chaharShanbeDateId, int panjShanbeDateId,
            int jomeDateId, int darokhaneProductAdoptionProductID, int darokhaneProductAdoptionProductAdoptionID,
            int darokhaneGradeID, string darokhaneDepartmentGradeDepartmentUserID,
            int darokhaneDepartmentGradeCode, int frequencyResult);
        /// <summary>
        /// statrtDate and endDate are ints, not DateTime, so callers pass dates in the integer form
        /// the implementation expects.
        /// </summary>
        List<ActionPlan> GetFavoriteDarokhaneForAllTypeActionPlan(int nemaiandeId, int statrtDate, int endDate);
        /// <summary>
        /// clockSetId is a byte, so a caller holding an int must cast it explicitly. Values above
        /// 255 cannot be passed.
        /// </summary>
        void EditDarokhaneVisit(byte clockSetId, string visitTime, string visitDesc, int darokhaneVisitId);
        DarokhaneAddress GetDarokhaneAddress(int darokhaneid);
        List<Darokhane> GetAllDarokhaneByIds_Tab(string darokhaneIds);
        List<DarokhaneAddress> GetDarokhaneAddressByIds_Tab(string darokhaneIds);
        List<DarokhaneHospital> GetDarokhaneHospitalByIds_Tab(string darokhaneIds);
        List<AutoComplete> DarokhaneAutoCompleteSearch(string Name);
        /// <summary>
        /// Paged like SearchDarokhanes, but here the paging pair is named StartIndex and RecordNum.
        /// </summary>
        PagedList<DarokhaneSearch_Compact> DarokhaneSearch_Compact(string Name, string Address, string LocationIDs, string FavoriteIDs,
            int StartIndex, int RecordNum);
        /// <summary>
        /// GetAllDarokhaneDarokhaneContactInfoes has two overloads. One takes a single darokhaneId
        /// with a personelTypeID filter, and the other takes a packed ID string with no type
        /// filter.
        /// </summary>
        List<DarokhaneContactInfo> GetAllDarokhaneDarokhaneContactInfoes(int darokhaneId, int personelTypeID);
        List<DarokhaneContactInfo> GetAllDarokhaneDarokhaneContactInfoesForMobile(int darokhaneId, int personelTypeID);
        List<DarokhaneContactInfo> GetAllDarokhaneDarokhaneContactInfoes(string darokhaneIds);
        List<DarokhaneContactInfo> GetAllDarokhaneContactInfoes(int darokhaneId);
        List<DarokhaneContactInfo> GetAllDarokhaneBonyangozarContactInfoes(int darokhaneId);
        List<DarokhaneContactInfo> GetAllDarokhaneModirKharidContactInfoes(int darokhaneId);
        List<DarokhaneContactInfo> GetAllDarokhaneFardeTasirGozarContactInfoes(int darokhaneId);
        List<DarokhaneContactInfo> GetAllDarokhaneMasleFaniContactInfoes(int darokhaneId);
        DarokhaneContactInfo GetDarokhaneContactInfoById(int darokhaneContactInfoId);
        void UpdateDarokhaneContactInfo(DarokhaneContactInfo darokhaneContactInfo);
        void CreateDarokhaneContactInfo(DarokhaneContactInfo darokhaneContactInfo);
        /// <summary>
        /// Applies inserts, updates and deletes for one darokhane and personnel type in a single
        /// call, with each set carried in its own string.
        /// </summary>
        void DarokhaneContactInfoInsUpDel(int darokhaneId, int personelTypeId, string insertedStr,
            string updatedStr, string deletedStr);

        /// <summary>
        /// Both contact deletes are keyed only by EntityContactInfoID. Hospital contact rows are
        /// also removed through this service.
        /// </summary>
        void DarokhaneContactInfoDel(int EntityContactInfoID);
        void HospitalContactInfoDel(int EntityContactInfoID);
        List<DarokhaneContactInfo> GetDarokhaneMobiles(int darokhaneId);
        List<DarokhaneDarokhaneConatctInfo> GetAllDarokhaneByIdsSms(string darokhaneIds);
        List<FavoriteDarokhane> GetAllFavoriteDarokhanes();
        FavoriteDarokhane GetFavoriteDarokhaneById(int favoriteDarokhaneId);   
        /// <summary>
        /// Adds a favourite for one deviceToken. CreateFavoriteDarokhanes adds it for several users
        /// through userIds, while deletion works by deviceToken only and returns a bool the caller
        /// can check.
        /// </summary>
        void CreateFavoriteDarokhane(int darokhaneId, string deviceToken);
        void CreateFavoriteDarokhanes(int darokhaneId, string userIds);
        bool DeleteFavoriteDarokhane(int darokhaneId, string deviceToken);

        List<VDarokhaneVisitProduct> DarokhaneVisitProductByDarokhaneID(int darokhanevisitid);
        List<DarokhaneVisitByUserTourDarokhane> GetAllDarokhaneVisitByUserTourDarokhane(string deviceToken, string darokhaneIds, string tourIds);
        List<DarokhaneVisitProductByUserTourDarokhane> GetAllDarokhaneVisitProductByUserTourDarokhane(string deviceToken, string darokhaneIds, string tourIds);
        List<VDarokhaneVisitSample> DarokhaneVisitSampleByDarokhaneVisitID(int darokhanevisitid);
        List<FavoriteDarokhane> GetFavoritDarokhaneForUser_Tab(string token);
        List<User> GetAllDarokhaneFavUser(int darokhaneId);
        List<HospitalsDarokhane> GetHospitalsForDarokhane(int darokhaneId);

        /// <summary>
        /// isFirstLoad is an int flag rather than a bool. The trade zone search below uses the same
        /// paging and flag shape.
        /// </summary>
        PagedList<HospitalsForDarokhane> GetAllHospitalsForDarokhane(int darokhaneId, string locationTreeCode,
            string hospitalName, int isFirstLoad, int startIndex, int pageSize);
        
        List<DarokhaneHospital> GetAllHospitalDarokhaneByIds_Tab(string darokhaneIds);

        PagedList<EntityTradeZoneSearch> GetAllTradeZonesForDarokhane(int darokhaneId, string locationTreeCode,
            string tradeZoneName, int isFirstLoad, int startIndex, int pageSize);

        /// <summary>
        /// Assigns one routeId to every darokhane named in the packed darokhaneIds string in one
        /// call.
        /// </summary>
        void updateDarokhaneAddressRoute(int routeId, string darokhaneIds);
        /// <summary>
        /// Overloads cannot differ by return type alone, so these two are told apart by parameter
        /// type. A packed string returns DarokhaneHamayesh links, and an int returns Hamayesh
        /// records.
        /// </summary>
        List<DarokhaneHamayesh> GetAllHamayeshsForDarokhane(string darokhaneIds);
        List<Hamayesh> GetAllHamayeshsForDarokhane(int darokhaneId);
        List<Hamayesh> GetAllHamayeshs();
        List<Hamayesh> GetAllDarokhaneForHamyesh(int darokhaneId);
        DarokhaneTradeZone GetDarokhaneTradeZoneById(int darokhaneTradeZoneId);
        /// <summary>
        /// Of the three trade zone writers, only DarokhaneTradeZoneDel takes a single int zone ID.
        /// DelIns and Ins take a packed string of zone IDs.
        /// </summary>
        void DarokhaneTradeZoneDelIns(string tradeZondIDs, int darokhaneID);
        void DarokhaneTradeZoneDel(int tradeZondID, int darokhaneID);
        void DarokhaneTradeZoneIns(string tradeZondIDs, int darokhaneID);
        List<DarokhaneHamayesh> GetAllDarokhaneHamayeshs();
        DarokhaneHamayesh GetDarokhaneHamayeshById(int darokhaneHamayeshId);
        void UpdateDarokhaneHamayesh(DarokhaneHamayesh darokhaneHamayesh);
        void CreateDarokhaneHamayesh(DarokhaneHamayesh darokhaneHamayesh);
        void CreateDarokhaneHamayeshs(int darokhaneId,string hamayeshIds);
        List<DarokhaneHospital> GetAllDarokhaneHospitals();
        DarokhaneHospital GetDarokhaneHospitalById(int darokhaneHospitalId);
        void UpdateDarokhaneHospital(DarokhaneHospital darokhaneHospital);
        /// <summary>
        /// Returns a string while UpdateDarokhaneHospital returns void. Deletion is keyed by the
        /// darokhaneId and hospitalId pair rather than a link ID.
        /// </summary>
        string CreateDarokhaneHospital(DarokhaneHospital darokhaneHospital);
        void DeleteDarokhaneHospital(int darokhaneId, int hospitalId);
        List<DarokhaneDoctor> GetAllDarokhaneDoctorByIds_Tab(string darokhaneIds);
        List<DarokhaneDoctor> GetDarokhaneDoctorById(int darokhaneId);
        List<DarokhaneAddress> GetAllDarokhaneAddresses();
        DarokhaneAddress GetAllDarokhaneAddressesForDarokhane(int darokhaneId);

        AllDarokhaneAddress GetAllDarokhaneAddressesForDarokhane_BySp(int darokhaneId, int userId);
        DarokhaneAddress GetDarokhaneAddressById(int darokhaneAddressId);
        void UpdateDarokhaneAddress(DarokhaneAddress darokhaneAddress);
        int CreateDarokhaneAddress(DarokhaneAddress darokhaneAddress);
        /// <summary>
        /// Deletion needs both darokhaneId and darokhaneAddressId. CreateDarokhaneAddress above
        /// returns an int, unlike the void update.
        /// </summary>
        void DeleteDarokhaneAddress(int darokhaneId, int darokhaneAddressId);
        List<PakhshForDarokhane> DarokhanePakhshCodeByDarokhaneID(int darokhaneId);
        List<DarokhaneTime> GetAllDarokhaneAddressTimes(int darokhaneId, int darokhaneAddressId);
        List<DarokhaneTime> GetAllDarokhaneHospitalTimes(int darokhaneId, int hospitalId);
        DarokhaneTime GetDarokhaneTimeById(int darokhaneTimeId);
        void UpdateDarokhaneTime(DarokhaneTime darokhaneTime);
        /// <summary>
        /// The two time getters take either a darokhaneAddressId or a hospitalId. Creation instead
        /// takes a timeType string, a single idForTime and all rows packed in darokhaneTimesStr.
        /// </summary>
        void CreateDarokhaneTimes(int darokhaneId, string timeType, int idForTime, string darokhaneTimesStr);
        List<DarokhaneLevenshtain> CheckDuplicateDarokhane(string DarokhaneName, string Address, int CityID);

        void DarokhaneDoctorIns(string doctorIds, int darokhaneId);
        void DarokhaneDoctorDel(int doctorId, int darokhaneId);
        /// <summary>
        /// GetAllDoctorsForDarokhane has two overloads. The darokhaneId-only one returns a full
        /// List&lt;Doctor&gt;, and the seven-argument one returns a PagedList&lt;Doctor&gt;. The
        /// _Address variant adds FlagFirstLoad alongside isFirstLoad.
        /// </summary>
        List<Doctor> GetAllDoctorsForDarokhane(int darokhaneId);
        PagedList<DoctorWithDarokhaneSearch> GetAllDoctorsForDarokhane_Address(int darokhaneId, string locationTreeCode,
            string doctorName,string whereStr, int isFirstLoad, int startIndex, int pageSize, int FlagFirstLoad);

        PagedList<Doctor> GetAllDoctorsForDarokhane(int darokhaneId, string locationTreeCode,
            string doctorName,string whereStr, int isFirstLoad, int startIndex, int pageSize);

        List<DoctorAddressTakmili> GetAllDoctorAddress(int doctorid, int UserID);
        /// <summary>
        /// One overload takes a darokhaneId with a nemaiandeId, and the other takes a device token
        /// with a packed ID string. Their different parameter types keep the calls apart.
        /// </summary>
        List<DarokhaneProductAdoption> GetLastDarokhaneProductAdoptionsForDarokhane(int darokhaneId, int nemaiandeId);
        List<DarokhaneProductAdoption> GetLastDarokhaneProductAdoptionsForDarokhane(string token, string darokhaneIds);

        /// <summary>
        /// visitDate is a string, and all adoption rows arrive packed in
        /// darokhaneProductAdoptionStr.
        /// </summary>
        void CreateDarokhaneProductAdoptions(int darokhaneId, string darokhaneProductAdoptionStr,
            int nemaiandeId,string visitDate);
        /// <summary>
        /// IsMissedCall sits between startIndex and pageSize, and all three are ints, so swapping
        /// them compiles silently. cityType is optional with a null default and must stay last,
        /// because C# requires optional parameters after required ones.
        /// </summary>
        PagedList<DarokhaneVisitSearch> SearchDarokhaneVisits(string visitDateFrom, string visitDateTo,
            string visitInsertDateFrom, string visitInsertDateTo, string visitAddress, int visitInsertUser,
            string darokhaneName, int darokhaneGrade, int darokhaneActionType, bool isElmiVisit, bool isPubVisit,
            bool isMoreThanOneVisitInDay, string locationIds, string nemaiandeIds, string tourIds,
            string productIds, string productGroupIds, string pubProductIds, string pubProductTypeIds,
            int startIndex, int IsMissedCall, int pageSize, int visitActionPlanClockSet, int callTypeID,
            int VisitImportanceDfnID, string DoubleNemaiandeID, string RouteIds, string visitDescription,string hospitalsIds, int? cityType = null);
List<DarokhaneVisit> GetDarokhaneVisitByVisitDate_Tab(string deviceToken,
            int selectedDate_From, int selectedDate_To);
        List<DarokhaneVisit> GetAllDarokhaneVisits();
        DarokhaneVisit GetDarokhaneVisitById(int darokhaneVisitId);
        void UpdateDarokhaneVisit(DarokhaneVisit darokhaneVisit);
        /// <summary>
        /// Unlike the other deletes, takes a request object, so new criteria can be added without
        /// changing this signature.
        /// </summary>
        void DeleteDarokhaneVisits(DeleteDarokhaneVisitsRequest request);
        /// <summary>
        /// Returns an int, and nearly all related data arrives as packed strings: products, pub
        /// products, invoice, adoptions, form answers, department grades and overdraft.
        /// tourVisitPackNum and PaymentTypeDfnID are nullable, while CauseNoInvoiceDfnID is not.
        /// </summary>
        int CreateDarokhaneVisit(DarokhaneVisit darokhaneVisit, int? tourVisitPackNum,
            int subTourTypeId, string tourVisitProductsStr, string tourVisitPubProductsStr,
            int visitFromActionPlanID, int isOutOfTourPubProduct, string tourVisitProductIDsStr,
            string tourVisitPubProductIDsStr, string InvoiceStr, int CauseNoInvoiceDfnID,
            string InvoiceDesc, int? PaymentTypeDfnID, string OrdererName, string DeliveryDays,
            string DeliveryTime_From, string DeliveryTime_To, int insertUserId,
            string DarokhaneProductAdoptionsStr, string formAnswersStr, string darokhaneDepartmentGradeStr,
            int tourVersionID, string pubProductOverDraftStr);
        DarokhaneVisit CheckVisitForInsert(int id, int nemaiandeId, int fromDate);
        List<DarokhaneVisitDesc> GetDarokhaneVisitDescByUserIDAndDarokhaneID(int userId, string darokhaneIds);
        string GetVisitImportancebyDFNID(int VisitImportanceDFNID);
        VDarokhaneVisit GetVDarokhaneVisitById(int darokhaneVisitId);
        List<DarokhaneVisitProduct> GetAllDarokhaneVisitProducts();
        DarokhaneVisitProduct GetDarokhaneVisitProductById(int darokhaneVisitProductId);
        void UpdateDarokhaneVisitProduct(DarokhaneVisitProduct darokhaneVisitProduct);
        void CreateDarokhaneVisitProducts(DarokhaneVisitProduct darokhaneVisitProduct);
        List<DarokhaneVisitProduct> GetDarokhaneProductStatusByDarokhaneVisitId(int darokhanevisitid);

        List<DarokhaneVisitProductStatus> GetDarokhaneVisitProductsStatus(int darokhanevisitid);

        List<DarokhaneVisitProductStatus> GetLastDarokhaneVisitProductByDarokhaneAndProductID(int DarokhaneID, int ProductOrBrandID, int UserID);
        /// <summary>
        /// These overloads return VDarokhaneVisitProduct rows for one visit by int or several by
        /// packed string. The sample lookups below follow the same pattern.
        /// </summary>
        List<VDarokhaneVisitProduct> GetAllVDarokhaneVisitProductById(int darokhaneVisitId);
        List<VDarokhaneVisitProduct> GetAllVDarokhaneVisitProductById(string darokhaneVisitIds);
        List<DarokhaneVisitProduct> GetAllDarokhaneVisitProductById(string darokhaneVisitIds);
        List<DarokhaneVisitSample> GetAllDarokhaneVisitSamples();
        DarokhaneVisitSample GetDarokhaneVisitSampleById(int darokhaneVisitSampleId);
        void UpdateDarokhaneVisitSample(DarokhaneVisitSample darokhaneVisitSample);
        void CreateDarokhaneVisitSamples(DarokhaneVisitSample darokhaneVisitSample);
        List<VDarokhaneVisitSample> GetAllVDarokhaneVisitSampleById(int darokhaneVisitId);
        List<VDarokhaneVisitSample> GetAllVDarokhaneVisitSampleById(string darokhaneVisitIds);
        List<DarokhaneVisitSample> GetAllDarokhaneVisitSampleById(string darokhaneVisitIds);
        List<DarokhaneVisitFrequencyCalc> GetAllDarokhaneVisitFrequencyCalcByIds_Tab(string darokhaneIds, int userId);
        void DarokhanePakhsCodeDel(int darokhanepakhshcodeId);
        /// <summary>
        /// Next to the hard delete above are two disable variants, and the second also records an
        /// int reason.
        /// </summary>
        void DisableDarokhanePakhshdCode(int darokhanepakhshcodeId);
        void DisableDarokhanePakhshCodeReason(int darokhanepakhshcodeId, int reason);
        /// <summary>
        /// Returns int?, so callers must handle a result with no value.
        /// </summary>
        int? InsertDarokhanePakhshCode(int DarokhaneID, int PakhshID, int PakhshmarkazID, string Code,
            string VisitorName, string contactNumber, string moassesName, string address, int userID);
        List<DarokhanePakhshCode> GetDarokhanePakhshCodeByIds_Tab(string darokhaneIds);
        /// <summary>
        /// Rpt_DarokhaneSearch is qualified through ComplexTypes rather than imported by a using
        /// directive.
        /// </summary>
        List<ComplexTypes.Rpt_DarokhaneSearch> RptSearchDarokhanes(string name, string locationIds, string favoriteUserID, string address);
        List<DarokhaneFile> ShowDarokhaneVisitActionPlanCounter(int darokhaneId);
        List<DarokhaneFileDetails> ShowDarokhaneVisitDetail(int darokhaneId);
        List<FavoritDarokhaneItem> GetFavoriteDarokhane(int darokhaneId);
        List<DarokhaneFileForm> ShowDarokhaneFileForms(int darokhaneId);
        List<DarokhaneFileProduct> ShowDarokhaneProductAdoption(int darokhaneId);
        List<DarokhaneFileProductDetails> ShowDarokhaneAdoptionDetails(int darokhaneId);
        /// <summary>
        /// Moves data from srcDarokhaneId to dscDarokhaneId and records the acting userId. Argument
        /// order decides the direction.
        /// </summary>
        void DarokhaneInfoSwap(int srcDarokhaneId, int dscDarokhaneId, int userId);
        string DarokhaneRelatedInfo(int darokhaneId);
        /// <summary>
        /// Returns all related counts in one object. Each single count below needs its own call
        /// with darokhaneId, and the contact count also takes a personnel type.
        /// </summary>
        DarokhaneRelatedInfoCount GetDarokhaneRelatedInfoCount(int DarokhaneID);
        int GetDarokhaneTimeCount(int darokhaneId);
        int GetDarokhaneAddressCount(int darokhaneId);
        int GetDarokhaneHospitalCount(int darokhaneId);
        int GetDarokhaneDoctorMoshrefCount(int darokhaneId);
        int GetDarokhaneTradeZoneCount(int darokhaneId);
        int GetDarokhaneDepartmentUserGradeCount(int darokhaneId);
        int GetDarokhaneHamayeshCount(int darokhaneId);
        int GetDarokhaneFavoriteUsersCount(int darokhaneId);
        int GetDarokhanePakhshCodeCount(int darokhaneId);
        int GetDarokhaneContactInfoCount(int darokhaneId,int darokhanePersonelTypeId);
        List<Route> GetAllRouteByName(string name);
        List<Route> GetAllRouteByID(int id);
        List<DarokhanePointsSearch> GetAllPointsDarokhane(string darokhaneIDs);
        /// <summary>
        /// Takes no paging parameters and returns a full List. VisitImportanceDfnID and callTypeID
        /// appear in the reverse order from SearchDarokhaneVisits, and both are ints, so copied
        /// positional calls compile with the values swapped.
        /// </summary>
        List<DarokhaneVisitPointSearch> SearchDarokhaneVisitPoints(string visitDateFrom, string visitDateTo,
            string visitInsertDateFrom, string visitInsertDateTo, string visitAddress, int visitInsertUser,
            string darokhaneName, int darokhaneGrade, int darokhaneActionType, bool isElmiVisit, bool isPubVisit,
            bool isMoreThanOneVisitInDay, string locationIds, string nemaiandeIds, string tourIds,
            string productIds, string productGroupIds, string pubProductIds, string pubProductTypeIds,
            int IsMissedCall, int visitActionPlanClockSet, int VisitImportanceDfnID, int callTypeID,
            string DoubleNemaiandeID, string RouteIds, string visitDescription,string hospitalsIds, bool visitPointType);

        List<DarokhaneDepartmentGrade_Show> GetDarokhaneDepartmanGradeByDarokhane(int darokhaneId);
        List<DepartmentUser> GetAllDarokhaneDepGradeByName(string name, int flagForInsGradeForDep, int flagForInsGradeForUser);
        /// <summary>
        /// Grade rows for one darokhane arrive packed in one string. CreateDarokhaneVisit carries a
        /// darokhaneDepartmentGradeStr of its own.
        /// </summary>
        void DarokhaneDepartmentGradeInsUp(int darokhaneID, string DarokhaneDepartmentGradeStr);
        List<DarokhaneDepartmentGrade> GetAllDarokhaneDepartmentGrade(int darokhaneId);
        void DeleteDarokhaneDepUser(int DarokhaneDepartmentGradeID);
        /// <summary>
        /// Needs a deviceToken in addition to the packed darokhaneIds string.
        /// </summary>
        List<DarokhaneDepartmentGrade_Tab> GetAllDarokhaneDepartmentGradeByIds_Tab(string darokhaneIds,
            string deviceToken);
    }
}
