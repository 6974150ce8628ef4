/*
 * Declares the business-logic contract for doctor records and the lookup data around them,
 * including action plans, brands, companies, addresses, buildings, contact details, visits,
 * products, dates, departments, locations, cache and device checks, grouped into #region blocks.
 * Many lookups take a set of related IDs packed into one string parameter instead of a collection,
 * and many also take a string token or device token. Paged searches return PagedList<T> and take a
 * start index with a page size or record count, while the rest return plain List<T>, single
 * entities, ints or strings.
 */
using Garratix.Common;
using System;
using System.Collections.Generic;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.ComplexTypes;
using Garratix.BusinessLogic.Doctors.Requests;
using Garratix.BusinessLogic.Darokhanes;

namespace Garratix.BusinessLogic.Doctors
{
    /// <summary>
    /// Every member is synchronous: none returns a Task, so each call blocks its caller until the
    /// result is ready.
    /// </summary>
    public interface IDoctorService
    {
        #region Action Plan
        /// <summary>
        /// Dates come in as strings and the nemaiande filter as one ID string, while the done,
        /// not-done and confirmed filters are ints rather than bools. Paging is split around
        /// IsConfirmed (startIndex, then IsConfirmed, then pageSize), so positional callers must
        /// keep that exact order; all three are int and a swap still compiles.
        /// </summary>
        PagedList<ActionPlanSearch> SearchActionPlan(
            string fromDate, string toDate,
            int actionPlanClockSetId, int actionPlanCallTypeId, int actionPlanDone, int actionPlanNotDone, int actionPlanTypeId,
            string nemaiandeIds, int startIndex, int IsConfirmed, int pageSize);
        List<ActionPlan> GetAllActionPlans();
        ActionPlan GetActionPlanById(int actionPlanId);
        void UpdateActionPlan(ActionPlan actionPlan);
        List<UserActionPlanRangeDetail> GetUserActionPlanRangeDetailById(int UserID);
        /// <summary>
        /// opType is a plain int here and in the two create methods below; the contract defines no
        /// enum for its values, so callers pass raw numbers.
        /// </summary>
        void ActionPlanConfirmation(int actionPlanId, int opType);
        /// <summary>
        /// Creates for several targets at once, which are named in the ids string. Like
        /// CreateActionPlan it returns void, so a caller that needs the new key uses
        /// CreateActionPlanSingle or its _tab twin, which return int.
        /// </summary>
        void CreateActionPlans(ActionPlan actionPlan, string ids, int opType);
        void CreateActionPlan(ActionPlan actionPlan, int opType);
        int CreateActionPlanSingle(ActionPlan actionPlan);
        int CreateActionPlanSingle_tab(ActionPlan actionPlan);
        List<Skill> GetAllSkills_Res();
        /// <summary>
        /// Clock-set IDs are typed byte? here and in two of the check methods below, so values
        /// above 255 cannot be passed.
        /// </summary>
        ActionPlanClockSet GetActionPlanClockSetByID(byte? actionplanclocksetID);
        /// <summary>
        /// Type is int on create but Int16 in UpdateActionPlanRange and SearchActionPlanRange. A
        /// value above 32767 fits this signature but not the other two. IsActive is also bool here,
        /// bool? on update and Int16 on search.
        /// </summary>
        int CreateActionPlanRange(string Name, int Type, int Range, bool IsActive, string dayNums, int Limit);
        void UpdateActionPlanRange(int ID, string Name, Int16 Type, int Range, bool? IsActive, string dayNums, int Limit);
        void DeleteActionPlanRangeByID(int ID);
        /// <summary>
        /// IsActive is an Int16 filter rather than a bool, so the search can take values beyond
        /// true and false. StartIndex and RecordNum do the paging.
        /// </summary>
        PagedList<ActionPlanRangeSearch> SearchActionPlanRange(string Name, Int16 Type, int Range, Int16 IsActive, string dayNums, int Limit, int StartIndex, int RecordNum);
        ActionPlanRange GetActionPlanRangeByID(int ID);
        List<ActionPlanRangeDetail> GetActionPlanRangeDetailsByID(int actionplanrangeID);
        List<ActionPlanRange> GetAllActionplanRange();
        List<ActionPlanRange> GetAllActionplanRange_Tab();
        List<ActionPlanRangeDetail> GetAllActionplanRangeDetail_Tab();
        void DeleteActionPlans(string actionPlanIds);
        /// <summary>
        /// fromDate is an int date ID rather than a string or DateTime, unlike the string dates of
        /// SearchActionPlan. The arr array and the clock-set byte? narrow the check.
        /// </summary>
        ActionPlan CheckActionPlanForInsert(int[] arr, int nemaiandeId, int fromDate, int entityID, byte? actionPlanClockSetID);
        /// <summary>
        /// Unlike the other two checks, this one takes a non-nullable byte clock set, so callers
        /// holding a byte? must supply a value before calling.
        /// </summary>
        ActionPlan CheckGeneralActionPlanForInsert(int nemaiandeId, int fromDate, int actionPlanTypeID, byte actionPlanClockSetID, int actionplanID);
        ActionPlan CheckEachEntityForInsert(int objID, int nemaiandeId, int fromDate, int entityID, byte? actionPlanClockSetID);
        /// <summary>
        /// The user is identified by token instead of a user ID, and the range is given by start
        /// and end date IDs.
        /// </summary>
        List<ActionPlan> GetActionPlanByUserTab(string token, int startdateid, int enddateid);
        ActionPlan SearchActionPlanByDate(ActionPlan actionPlan, int? startDateID);
        bool CheckActionPlanRangeByCurrentUserID(int UserID, int? StartDateID);
        List<ActionPlanPure> ShowActionPlanById(int actionplanId);
        /// <summary>
        /// Unlike UpdateActionPlan, which returns void, this update hands back an ActionPlan, and
        /// CallType travels with the description.
        /// </summary>
        ActionPlan UpdateActionPlanDescrition(int actionPlanId, string Descrition, int CallType);
        #endregion

        #region Brand
        /// <summary>
        /// This method and the next two share the exact signature (name, token) and return type.
        /// Callers choose between them by method name alone.
        /// </summary>
        List<AutoComplete> GetAllBrandsByName(string name, string token);
        List<AutoComplete> GetAllBrandsByNameFormGenerator(string name, string token);
        List<AutoComplete> GetAllBrandsByNameForm(string name, string token);
        List<Brand> GetAllBrandByName(string name);
        List<Brand> GetAllBrandsByIds(string brandsIds);
        AutoComplete GetBrandByIDFormGenerator(int brandId);
        List<Brand> GetBrandByCompanyID(int CompanyID);
        List<Brand> GetAllBrand();
        List<Brand> GetAllBrandsFromCompany();
        #endregion

        #region Company
        List<Company> GetAllCompany(string token);
        List<Company> GetAllCompanyForCompanyBrand(string token);
        List<Company> GetAllCompanyForGenerateForm(string token);
        List<Company> GetAllCompanyByName(string name);
        List<Company> GetAllCompanyByIds(string companyIds);
        /// <summary>
        /// Takes int?, so a caller can pass a nullable company ID straight through without
        /// unwrapping it.
        /// </summary>
        Company GetCompanyById(int? companyId);
        #endregion

        #region Doctor
        List<Doctor> GetAllDoctors();
        string CheckDoctorAddress(int DoctorID, int nemaiandeId);
        List<Doctor> GetAllDoctorByIds_Tab(string doctorIds);
        List<AllDoctorAdressesByID> GetAllDoctorAddressesForDoctor_BySp(int doctorID, int nemaiandeId);

        /// <summary>
        /// Takes the same ID string as GetAllDoctorsByID_tab but returns GetDoctorResource rows
        /// instead of Doctor entities.
        /// </summary>
        List<GetDoctorResource> GetAllDoctorsByID(string DoctorIds);
        List<Doctor> GetAllDoctorsByID_tab(string DoctorIds);
        PagedList<DoctorSearch_Compact> DoctorSearch_Compact(string Name, string Nezam, string Address, string LocationIDs, string SkillIDs, string FavoriteIDs, int StartIndex, int RecordNum);
        /// <summary>
        /// This search takes 33 parameters. startIndex and pageSize sit after docIsActive and
        /// before three more filters (hasDoctorAddressRoute and the two birthdate strings). Many
        /// neighbours share the int or string type, so a misplaced positional argument still
        /// compiles. Named arguments are the dependable way to call it.
        /// </summary>
        PagedList<DoctorSearch> SearchDoctors(string name, int? doctorID, string nezam, int gradeID, int actionTypeID, string address, string postcode, string tel, string mobile, string whereStr,
        string locationIds, string skillIds, string darokhaneDoctorIds, string doctorHospitalIds, string doctorHamayeshIds, string favoriteUserIDs, int isMoreThanOneUserFavorite, int doctorProductGradeProduct, int? doctorProductGradeCode, int doctorProductAdoptionProductId,
            int doctorProductAdoptionProductAdoptionId, string doctorDepartmentGradeDepartmentUserID, int doctorDepartmentGradeCode, string DayOfWeeksIds, string RouteIds, string docDescStr, int frequencyResult, byte docIsActive,
            int startIndex, int pageSize, int hasDoctorAddressRoute, string doctorBirthdateFrom, string doctorBirthdateTo);
        /// <summary>
        /// Caps the result with resultCount instead of paging, and returns a plain List.
        /// locationID, departmentID and nemaiandeID are nullable.
        /// </summary>
        List<DoctorSearch_Tab> SearchDoctors_Tab(string name, string nezam, string skillName, string address,
            int userID, int? locationID, int? departmentID, int? nemaiandeID, string code_DepartmentGrade, int resultCount);



        List<VisitDoctorSearch> VisitSearchDoctors(string name, string nezam, string locationIds, string skillIds, int doctorId, int NemaiandeID, int startIndex, int pageSize);
        /// <summary>
        /// Overloaded with the int? version below. A plain int argument binds here, while an int?
        /// variable or a null literal binds to the other one.
        /// </summary>
        Doctor GetDoctorById(int doctorId);
        Doctor GetDoctorById(int? doctorId);
        List<Doctor> GetDoctorByNezam(string nezam, int doctorId);
        List<Doctor> GetDoctorByDisplayName(string displayName);
        void UpdateDoctor(Doctor doctor);
        void UpdateDoctorFaxAndWebSiteById(int doctorId, string faxNumber, string website);
        void UpdateDoctorUserFrequencyById(int doctorId, int frequency, int userId);
        int FindDoctorUserFrequencyById(int? doctorId, int userId);
        /// <summary>
        /// Returns a string rather than the new doctor's int key. The signature alone does not say
        /// what the string holds.
        /// </summary>
        string CreateDoctor(Doctor doctor);
        void UpdateDoctorGrade(int doctorId, int gradeId);
        /// <summary>
        /// Needs a token besides the doctor ID, unlike UpdateDoctor, which takes only the entity.
        /// </summary>
        void DeleteDoctor(int doctorId, string token);
        /// <summary>
        /// Takes seven separate date IDs, one per day parameter, in the fixed order shanbeDateId
        /// through jomeDateId. All are int, so two swapped days still compile.
        /// DoctorProductGradeCode is the only nullable filter.
        /// </summary>
        List<ActionPlanFavoriteDoctor> GetFavoriteDoctorForActionPlan(int nemaiandeId, int shanbeDateId, int yekShanbeDateId,
            int doShanbeDateId, int seShanbeDateId, int chaharShanbeDateId, int panjShanbeDateId, int jomeDateId, string address,
            string locationIds, int DoctorProductGradeProductID, int? DoctorProductGradeCode, int DoctorProductAdoptionProductID,
            int DoctorProductAdoptionProductAdoptionID, int DoctorGradeID, string doctorDepartmentGradeDepartmentUserID, int doctorDepartmentGradeCode, int frequencyResult);
        /// <summary>
        /// Uses the same seven day-ID parameters, in the same order, as
        /// GetFavoriteDoctorForActionPlan, but without its filters.
        /// </summary>
        List<OtherActionPlanFavoriteDoctor> GetOtherTypeOfActionPlan(int nemaiandeId, int shanbeDateId, int yekShanbeDateId,
            int doShanbeDateId, int seShanbeDateId, int chaharShanbeDateId, int panjShanbeDateId, int jomeDateId);
        /// <summary>
        /// Takes a plain start and end date-ID range instead of the seven per-day IDs used by the
        /// two methods above.
        /// </summary>
        List<ActionPlan> GetFavoriteDoctorForAllTypeActionPlan(int nemaiandeId, int statrtDate, int endDate);

        List<SearchDoctorsAutoComplete> GetAllDoctorsByName(string name);

        /// <summary>
        /// This method and the next three each reduce a DateTime to one int (date, month, day or
        /// year ID). They give int IDs of the kind that many other members take as date parameters.
        /// </summary>
        int GetPersianDateID(DateTime dt);
        int GetPersianMonthID(DateTime dt);
        int GetPersianDayID(DateTime dt);
        int GetPersianYearID(DateTime dt);

        List<AutoComplete> DoctorAutoCompleteSearch(string Name);

        List<AutoComplete> GetAllDoctorsByIds(string ID_Str);

        #endregion

        #region Doctor Visit Point

        List<DoctorPointsSearch> GetAllPointsDoctor(string doctorIDs);

        /// <summary>
        /// Returns a plain List with no paging arguments. The three visit-type flags are bool, but
        /// IsMissedCall is int, and the final visitPointType is a bool.
        /// </summary>
        List<DoctorVisitPointSearch> SearchDoctorVisitPoints(string visitDateFrom, string visitDateTo, string visitInsertDateFrom, string visitInsertDateTo,
                string visitAddress, int visitInsertUser, string doctorNezam, string doctorDisplayName, int doctorGrade, int doctorActionType, bool isElmiVisit, bool isPubVisit, bool isMoreThanOneVisitInDay,
                string locationIds, string skillIds, string nemaiandeIds, string tourIds, string productIds, string productGroupIds, string pubProductIds, string pubProductTypeIds, int IsMissedCall, int visitActionPlanClockSet,
            int VisitImportanceDfnID, int callTypeID, string DoubleNemaiandeID, string RouteIds,string visitDescription, string hospitalsIds, bool visitPointType);

        #endregion

        #region Doctor Address
        List<DoctorAddress> GetAllDoctorAddresses();
        /// <summary>
        /// Overloaded with the (string, string) version below. An int doctor ID with no token here
        /// returns DoctorAddress rows, and the _BySp variant taking (int, string) returns
        /// AllDoctorAddress rows instead.
        /// </summary>
        List<DoctorAddress> GetAllDoctorAddressesForDoctor(int doctorId);
        List<AllDoctorAddress> GetAllDoctorAddressesForDoctor_BySp(int doctorId, string token);
        List<DoctorAddress> GetAllDoctorAddressesForDoctor(string doctorIds, string token);
        DoctorAddress GetDoctorAddressById(int doctorAddressId);
        void UpdateDoctorAddress(DoctorAddress doctorAddress);
        int CreateDoctorAddress(DoctorAddress doctorAddress);
        /// <summary>
        /// A second create overload returns int like the entity version, but takes the address as a
        /// string plus the doctor and user IDs.
        /// </summary>
        int CreateDoctorAddress(string doctoraddressStr, int DoctorId, int UserId);
        /// <summary>
        /// Deletion needs both the doctor ID and the address ID, not the address ID alone.
        /// </summary>
        void DeleteDoctorAddress(int doctorId, int doctorAddressId);
        List<UserDoubleVisit> GetDoubleUserId(int userId);
        #endregion

        #region Doctor Building

        /// <summary>
        /// Overloaded by the doctorId type. An int returns DoctorBuilding rows and a string of IDs
        /// returns DoctorDoctorBuilding rows.
        /// </summary>
        List<DoctorBuilding> GetDoctorBuildingsForDoctor(int doctorId, string token);
        List<DoctorDoctorBuilding> GetDoctorBuildingsForDoctor(string doctorId, string token);
        /// <summary>
        /// isFirstLoad is an int flag, a pattern shared by the hospital, trade-zone and drugstore
        /// searches below.
        /// </summary>
        PagedList<DoctorDoctorBuildingSearch> DoctorBuildingwithDoctorSearchInDoctor(int doctorId, string locationTreeCode, string doctorBuildingName, int isFirstLoad, int startIndex, int pageSize);
        DoctorBuilding GetDoctorBuildingById(int doctorBuildingId);
        void UpdateDoctorBuilding(DoctorBuilding doctorBuilding);
        void CreateDoctorBuildings(DoctorBuilding doctorBuilding);
        List<DoctorBuilding> GetAllDoctorBuildingsByName(string name);
        List<DoctorVisitFrequencyCalc> GetAllDoctorVisitFrequencyCalcByIds_Tab(string doctorIds, int userId);
        #endregion

        #region Doctor Contact Info
        List<DoctorContactInfo> GetAllDoctorDoctorContactInfoes(int doctorId);
        List<DoctorContactInfo> GetAllDoctorDoctorContactInfoes_tab(string doctorIds);
        List<DoctorContactInfo> GetAllDoctorDoctorContactInfoes(string doctorIds);
        List<DoctorContactInfo> GetAllDoctorSecreteryContactInfoes(int doctorId);
        DoctorContactInfo GetDoctorContactInfoById(int doctorContactInfoId);
        void UpdateDoctorContactInfo(DoctorContactInfo doctorContactInfo);
        void CreateDoctorContactInfo(DoctorContactInfo doctorContactInfo);
        /// <summary>
        /// One call carries inserted, updated and deleted contact rows as three separate strings,
        /// in that order. The Del variant removes a single item by int ID instead. The secretary
        /// pair below has the same shape.
        /// </summary>
        void DoctorContactInfoInsUpDel(int doctorId, string insertedStr, string updatedStr, string deletedStr);
        void DoctorContactInfoDel(int doctorId, int deleteItem);
        void SecreteryContactInfoInsUpDel(int doctorId, string insertedStr, string updatedStr, string deletedStr);
        void SecreteryContactInfoDel(int doctorId, int deleteItem);
        List<DoctorContactInfo> GetDoctorMobiles(int doctorId);
        #endregion

        #region Doctor Doctor Building

        List<DoctorDoctorBuilding> GetAllDoctorDoctorBuildings();
        DoctorDoctorBuilding GetDoctorDoctorBuildingById(int doctorDoctorBuildingId);
        /// <summary>
        /// The link is addressed by the doctorId and doctorBuildingId pair rather than its own key,
        /// and only detailAddress is updated.
        /// </summary>
        void UpdateDoctorDoctorBuilding(int doctorId, int doctorBuildingId, string detailAddress);
        int CreateDoctorDoctorBuilding(DoctorDoctorBuilding doctorDoctorBuilding);
        void DeleteDoctorDoctorBuilding(int doctorId, int doctorBuildingId);
        List<DoctorDoctorBuilding> GetAllDoctorDoctorBuildingByIds_Tab(string doctorIds);
        List<DoctorBuilding> GetAllDoctorBuildingByIds_Tab(string doctorBuildingIds);
        #endregion

        #region Doctor Hamayesh
        List<DoctorHamayesh> GetAllDoctorHamayeshs();
        DoctorHamayesh GetDoctorHamayeshById(int doctorHamayeshId);
        void UpdateDoctorHamayesh(DoctorHamayesh doctorHamayesh);
        void CreateDoctorHamayesh(DoctorHamayesh doctorHamayesh);
        void CreateDoctorHamayeshs(int doctorId, string hamayeshIds);
        #endregion

        #region Doctor Hospital
        List<DoctorHospital> GetAllDoctorHospitals();
        DoctorHospital GetDoctorHospitalById(int doctorHospitalId);
        void UpdateDoctorHospital(DoctorHospital doctorHospital);
        string CreateDoctorHospital(DoctorHospital doctorHospital);
        void DeleteDoctorHospital(int doctorId, int hospitalId);
        #endregion

        #region DoctorProductGrade
        List<DoctorProductGrade> GetAllDoctorProductGrades();
        DoctorProductGrade GetDoctorProductGradeById(int doctorProductGradeId);
        /// <summary>
        /// Overloaded. An int doctor ID returns DoctorProductGrade_Show rows, while a string of
        /// doctor IDs returns plain DoctorProductGrade rows.
        /// </summary>
        List<DoctorProductGrade_Show> GetDoctorProductGradeByDoctorId(int doctorId);
        List<DoctorProductGrade> GetDoctorProductGradeByDoctorId(string doctorIds);
        List<DoctorVisitProduct> GetDoctorVisitProductbyDoctorVisitId(int doctorVisitId);
        /// <summary>
        /// All grade changes for a doctor travel in the single doctorProductGradesStr string.
        /// DoctorProductGradeDel removes one grade by int.
        /// </summary>
        void DoctorProductGradeInsUpDel(int doctorId, string doctorProductGradesStr);
        void DoctorProductGradeDel(int doctorId, int doctorProductGrade);
        #endregion

        #region DoctorVisitProductsStatus
        List<DoctorVisitProductStatus> GetDoctorVisitProductsStatus(int DoctorVisitId);
        #endregion
        #region DoctorSkill

        List<DoctorSkill> GetAllDoctorSkills();
        List<DoctorSkill> GetAllDoctorSkillsByDoctorId(int doctorId);
        List<DoctorSkill> GetAllDoctorSkillsByDoctorId(string doctorIds);
        List<VDoctorVisit> GetVDoctorVisitByDoctorId(string doctorIds);
        DoctorVisit GetDoctorVisitByDoctorId(int doctorId);
        List<DoctorVisitByUserTourDoctor> GetAllDoctorVisitByUserTourDoctor(string deviceToken, string doctorIds, string tourIds);
        List<DoctorVisitProductByUserTourDoctor> GetAllDoctorVisitProductByUserTourDoctor(string deviceToken, string doctorIds, string tourIds);
        DoctorSkill GetDoctorSkillById(int doctorSkillId);
        void UpdateDoctorSkill(DoctorSkill doctorSkill);
        void CreateDoctorSkill(DoctorSkill doctorSkill);
        void CreateDoctorSkills(int doctorId, string skillIds);
        #endregion
        #region Doctor Time
        /// <summary>
        /// Doctor times are read per place kind through three methods (hospital, address,
        /// building). CreateDoctorTimes instead writes them through one method, picking the kind
        /// with the timeType string and the target with idForTime.
        /// </summary>
        List<DoctorTime> GetAllDoctorHospitalTimes(int doctorId, int hospitalId);
        List<DoctorTime> GetAllDoctorAddressTimes(int doctorId, int doctorAddressId);
        List<DoctorTime> GetAllDoctorBuildingTimes(int doctorId, int doctorBuildingId);
        DoctorTime GetDoctorTimeById(int doctorTimeId);
        void UpdateDoctorTime(DoctorTime doctorTime);
        void CreateDoctorTimes(int doctorId, string timeType, int idForTime, string doctorTimesStr);
        #endregion

        #region DoctorTradeZone
        DoctorTradeZone GetDoctorTradeZoneById(int doctorTradeZoneId);
        void DoctorTradeZoneDelIns(string tradeZondIDs, int doctorID);
        /// <summary>
        /// Although the first parameter is named tradeZondIDs, it is a single int here. The DelIns
        /// variant above takes a string of IDs.
        /// </summary>
        void DoctorTradeZoneDel(int tradeZondIDs, int doctorID);
        #endregion

        #region Doctor Visit
        /// <summary>
        /// Filters arrive bundled in one DoctorVisitSearchParameters object rather than as
        /// positional arguments, unlike the other large searches in this interface.
        /// </summary>
        PagedList<DoctorVisitSearch> SearchDoctorVisits(DoctorVisitSearchParameters visit_params);
        List<DoctorVisit> GetDoctorVisitDoctorByVisitDate_Tab(string deviceToken, int selectedDate_From, int selectedDate_To);
        int GetDoctorVisitByTourID(int TourID);
        List<DoctorVisit> GetAllDoctorVisits();
        DoctorVisit GetDoctorVisitById(int doctorVisitId);
        void UpdateDoctorVisit(DoctorVisit doctorVisit);
        void DeleteDoctorVisits(DeleteDoctorVisitsRequest request);
        /// <summary>
        /// Takes 18 parameters, most of them string payloads for products, invoices, adoptions,
        /// grades, form answers and overdrafts. tourVisitPackNum is nullable. SPError is an out
        /// parameter, so callers must supply a variable, and C# requires it to be assigned on every
        /// normal return besides the int result.
        /// </summary>
        int CreateDoctorVisit(DoctorVisit doctorVisit, int? tourVisitPackNum, int subTourTypeId, string tourVisitProductsStr, string tourVisitPubProductsStr, int visitFromActionPlanID, int isOutOfTourPubProduct, string tourVisitProductIDsStr, string tourVisitPubProductIDsStr, string InvoiceStr, int insertUserId, string dotorProductAdoptionsStr, string doctorProductGradesStr, string formAnswersStr, string doctorDepartmentGradeStr, int tourVersionID, string pubProductOverDraftStr, out string SPError);
        DoctorVisit CheckVisitForInsert(int id, int nemaiandeId, int fromDate);
        /// <summary>
        /// The clock set is a byte and the visit time a string, matching the byte clock-set IDs
        /// used by the action-plan members.
        /// </summary>
        void EditDoctorVisit(byte clockSetId, string visitTime, string visitDesc, int doctorVisitId);
        List<VDoctorVisit> GetDoctorVisitDoctorByIDs(string doctorIds, string token);
        List<DoctorVisitDesc> GetDoctorVisitDescByUserIDAndDoctorID(int userId, string doctorIds);
        string GetVisitImportancebyDFNID(int VisitImportanceDFNID);
        VDoctorVisit GetVDoctorVisitById(int doctorVisitId);
        #endregion

        #region DoctorVisitProduct
        List<DoctorVisitProduct> GetAllDoctorVisitProducts();
        DoctorVisitProduct GetDoctorVisitProductById(int doctorVisitProductId);
        void UpdateDoctorVisitProduct(DoctorVisitProduct doctorVisitProduct);
        void CreateDoctorVisitProducts(DoctorVisitProduct doctorVisitProduct);
        /// <summary>
        /// Although the name says Last, it returns a List, so callers cannot assume a single row.
        /// </summary>
        List<DoctorVisitProductStatus> GetLastDoctorVisitProductByDoctorAndProductID(int DoctorID, int ProductID, int UserID);
        /// <summary>
        /// Overloaded. An int visit ID or a string of visit IDs both return VDoctorVisitProduct
        /// rows. The sample methods below follow the same pattern.
        /// </summary>
        List<VDoctorVisitProduct> GetAllVDoctorVisitProductById(int doctorVisitId);
        List<VDoctorVisitProduct> GetAllVDoctorVisitProductById(string doctorVisitIds);
        List<DoctorVisitProduct> GetAllDoctorVisitProductById(string doctorVisitIds);
        #endregion

        #region DoctorVisitSample
        List<DoctorVisitSample> GetAllDoctorVisitSamples();
        DoctorVisitSample GetDoctorVisitSampleById(int doctorVisitSampleId);
        void UpdateDoctorVisitSample(DoctorVisitSample doctorVisitSample);
        void CreateDoctorVisitSamples(DoctorVisitSample doctorVisitSample);
        List<VDoctorVisitSample> GetAllVDoctorVisitSampleById(int doctorVisitId);
        List<VDoctorVisitSample> GetAllVDoctorVisitSampleById(string doctorVisitIds);
        List<DoctorVisitSample> GetAllDoctorVisitSampleById(string doctorVisitIds);
        #endregion

        #region FavoriteDoctor
        List<FavoriteDoctor> GetAllFavoriteDoctors();
        FavoriteDoctor GetFavoriteDoctorById(int favoriteDoctorId);
        /// <summary>
        /// Create and delete identify the user by device token, while CreateFavoriteDoctors assigns
        /// several users at once from a userIds string. Only the delete reports a result, as a
        /// bool.
        /// </summary>
        void CreateFavoriteDoctor(int doctorId, string deviceToken);
        void CreateFavoriteDoctors(int doctorId, string userIds);
        bool DeleteFavoriteDoctor(int doctorId, string deviceToken);
        #endregion

        #region FavoriteUser
        List<User> GetAllDoctorFavUser(int doctorid);
        #endregion

        #region Hamayesh
        List<Hamayesh> GetAllDoctorForHamyesh(int doctorId);
        #endregion

        #region FavoriteDoctors
        List<FavoritDoctorsItem> GetFavoriteDoctor(int doctorId);
        List<FavoriteDoctor> GetFavoritDoctorForUser_Tab(string token);
        #endregion

        #region Skill

        List<Skill> GetAllSkillsResourceByUserId(int userId);
        List<GetAllTreeCodeTypeOrder> GetAllSkills(string token);
        List<Skill> GetAllSkillsByName(string name);
        List<Skill> GetAllSkillsForDoctor(int doctorId, string token);
        List<Skill> GetAllRootSkills();
        List<Skill> GetAllSkillsByIds(string skillIds);
        List<ChildSkill> GetChildSkillBySkillId(int SkillID);
        #endregion

        #region Config
        /// <summary>
        /// GetConfig returns a single Config, while the _Tab variant returns a list.
        /// </summary>
        Config GetConfig();
        List<Config> GetConfig_Tab();
        #endregion

        #region Hospital
        List<HospitalsDoctor> GetHospitalsForDoctor(int doctorId, string token);
        PagedList<AllHospitalsDoctor> GetAllHospitalsForDoctor(int doctorId, string locationTreeCode, string hospitalName, int isFirstLoad, int startIndex, int pageSize);
        List<Hospital> GetAllHospitalsByName(string name);
        List<DoctorHospital> GetAllHospitalDoctorByIds_Tab(string doctorIds);
        #endregion

        #region TradeZone
        PagedList<EntityTradeZoneSearch> GetAllTradeZonesForDoctor(int doctorId, string locationTreeCode, string tradeZoneName, int isFirstLoad, int startIndex, int pageSize);
        PagedList<TradeZone> GetAllTradeZonesSearch(string locationTreeCode, string tradeZoneName, int isFirstLoad, int startIndex, int pageSize);
        List<TradeZone> GetAllTradeZonesByName(string name);
        #endregion

        #region Darokhane
        PagedList<DarokhaneMoshrefSearch> GetAllDarokhanesForDoctor(int doctorId, string locationTreeCode, string darokhaneName, string whereStr, int isFirstLoad, int startIndex, int RecordNum);
        PagedList<Darokhane> GetAllDarokhanesSearch(string locationTreeCode, string darokhaneName, int isFirstLoad, int startIndex, int pageSize);
        List<DarokhaneDoctor> GetAllDarokhaneDoctorByIds_Tab(string darokhaneIds);
        int GetDarokhaneVisitByTourID(int TourID);
        #endregion

        #region Hamayesh
        List<Hamayesh> GetAllHamayeshsForDoctor(int doctorId);
        List<DoctorHamayesh> GetAllHamayeshsForDoctor(string doctorIds);
        List<Hamayesh> GetAllHamayeshs();
        List<Hamayesh> GetAllHamayeshsByName(string name);
        List<Hamayesh> GetAllHamayeshsByIds(string hamayeshsIds);
        Hamayesh GetHamayeshById(int hamayeshId);
        int CreateHamayesh(string Name, bool IsActive, int? StartDateID, int? EndDateID, string HamayeshDesc);
        void UpdateHamayesh(int HamayeshID, string Name, int? StartDateID, int? EndDateID, string HamayeshDesc, bool IsActive);
        PagedList<Hamayesh_Search> SearchHamayeshes(string Name, int? StartDateID, int? EndDateID, string HamayeshDesc, int IsActive, int StartIndex, int RecordNum);
        void DeleteHamayesh(int hamayeshID);
        #endregion

        #region ActionPlanClockSet
        List<ActionPlanClockSet> GetAllActionPlanClockSets();
        #endregion

        #region ActionPlanTypes
        List<ActionPlanType> GetAllActionPlanTypes();
        #endregion
        #region DarokhaneDoctor
        void DarokhaneDoctorDelIns(string darokhaneIDs, int doctorID);
        void DarokhaneDoctorDel(int darokhaneID, int DoctorID);
        #endregion

        #region Product
        List<Product> GetAllProducts(string token);
        List<Product> GetAllProducts_Resource();
        List<Product> GetAllProductsHasGrade(string token);
        List<Product> GetAllProductsHasAdoption(string token);
        Product GetProductById(int? productId);
        List<Product> GetAllProductsByName(string name);
        List<AutoComplete> GetAllProductGproductByName(string name);
        List<AutoComplete> GetAllFullNameProductByName(string name);
        AutoComplete GetProductByIDFormGenerator(int productID);
        List<ProductGroup> GetAllProductsGroupByName(string name);
        List<ProductGroup> GetAllProductsGroupByIds(string productsGroupIds);
        List<Product> GetAllProductsByIds(string ProductIds);
        #endregion

        #region ProductGroup
        List<ProductGroup> GetAllProductGroups_Resource();
        #endregion

        #region PubProduct
        PubProduct GetPubProductById(int? pubProductId);
        List<PubProduct> GetAllPupProductsByName(string name);
        List<PubProduct> GetAllPupProductsByName_Report(string name);
        List<PubProductType> GetAllPubProductsGroupByName(string name);
        List<AutoComplete> GetAllPubProductTPubproductByName(string name);
        List<AutoComplete> GetAllFullNamePubProductByName(string name);
        AutoComplete GetPubProductByIDFormGenerator(int pubproductID);
        List<PubProduct> GetAllPubProducts(string token);
        List<PubProduct> GetAllPubProducts_Resource();
        List<PubProduct> GetAllPubProductsByIds(string pubProductds);
        #endregion
        List<ChildPubProductType> GetChildPubProductByPubProductTypeId(int PubProductTypeID);

        #region Date
        List<Date> GetAllYearShamsiDates();
        string GetCurrShamsiDate();
        Date GetPFullShamsiDate(int dataID);
        int GetCurrShamsiDateID();
        DateTime GetEFullDate(int dataID);
        /// <summary>
        /// Returns int?, so callers must handle null, whereas GetShamsiDateIDFromMiladi returns a
        /// plain int for a string input.
        /// </summary>
        int? GetShamsiDateID(string date);
        int GetShamsiDateIDFromMiladi(string date);
        Date GetDateById(int? dateId);
        #endregion

        #region DoctorProductAdoption
        List<DoctorProductAdoption> GetLastDoctorProductAdoptionsForDoctor(int doctorId, int nemaiandeId);
        List<DoctorProductAdoption> GetLastDoctorProductAdoptionsForDoctor(string token, string doctorIds);
        /// <summary>
        /// visitDate is passed as a string here, not as the int date ID used elsewhere. nemaiandeId
        /// ties the adoptions to a user.
        /// </summary>
        void CreateDoctorProductAdoptions(int doctorId, string doctorProductAdoptionStr, int nemaiandeId, string visitDate);
        #endregion

        #region ProductAdoption
        List<ProductAdoption> GetAllProductAdoptions();
        #endregion

        #region ProductGroup
        List<ProductGroup> GetAllProductGroups(string token);
        List<GetAllTreeCodeTypeOrder> GetAllProductGroups_order(string token);
        List<GetAllTreeCodeTypeOrder> GetAllProductGroups_order_Form(string token);
        ProductGroup GetProductGroupById(int productGroupId);
        List<ProductGroup> GetAllProductGroupsByName(string name);
        List<ChildProductGroup> GetChildProductByProductGroupId(int productGroupID);
        #endregion

        #region PubPorductType
        List<PubProductType> GetAllPubProductTypes(string token);
        List<GetAllTreeCodeTypeOrder> GetAllPubProductTypes_order(string token);
        List<PubProductType> GetAllPubProductTypes_Resource();
        List<GetAllTreeCodeTypeOrder> GetAllPubProductTypes_order_Form(string token);
        List<PubProductType> GetAllPubProductTypesByName(string name);
        List<PubProductType> GetAllPubProductTypesByIds(string pubProductTypespIds);
        PubProductType GetPubProductTypeById(int pubProductTypeID);
        List<PubProduct> GetAllPubProductsByTypeId(int pubProductTypeID);
        #endregion

        #region CallType
        List<CallType> GetAllCallTypes();
        #endregion

        #region Brand
        Brand GetBrandById(int? brandId);
        Brand GetAllBrandById(int? brandId);
        List<Brand> GetAllBrandByCompanyID(int CompanyID);
        #endregion

        #region Grade
        List<Grade> GetAllGrades();
        List<Grade> GetAllGrades_Active_Diactive();
        #endregion

        #region Department
        List<Department> GetAllDepartments(string token);
        List<GetAllTreeCodeTypeOrder> GetAllDepartmentsByOrder(string token);
        List<GetAllTreeCodeTypeOrder> GetAllDepartmentsByOrderSMS(string token);
        List<Department> GetAllDepartmentsForSazman();
        List<Department> GetAllDepartmentsForSazmanForDoubleUser(string userIds);
        Department GetDepartmentByDepartmentId(int departmentId);
        List<ParentDepartmentUser> GetChildDepartmentByDepartmentId(int departmentId);
        Department GetDepartmentByUserId(int UserId);
        DepartmentUser GetDepartmentGradeByUserId(int UserId);
        List<Department> GetAllDepartments_Resource();
        #endregion

        #region Sazman
        List<Pakhsh> GetAllSazmans();
        #endregion

        #region Pakhsh
        List<Pakhsh> GetAllPakhshs();
        List<Pakhsh> GetPakhshs();
        /// <summary>
        /// Shares its five filters, in the same order, with DeleteFile below, and adds StartIndex
        /// and RecordNum. Passing identical filter values to both keeps the two calls aligned.
        /// </summary>
        PagedList<ForoshDelete_Preview> GetFile(int SalesType, string PakhshStrID, string ProductStrID, int ForoshDateID_From, int ForoshDateID_To, int StartIndex, int RecordNum);
        void DeleteFile(int SalesType, string PakhshStrID, string ProductStrID, int ForoshDateID_From, int ForoshDateID_To);
        List<Pakhsh> GetAllPakhshByName(string name);
        List<Pakhsh> GetAllPakhshByIds(string pakhshIds);
        /// <summary>
        /// Needs a token, while GetSazmanById takes only the ID yet returns the same Pakhsh type.
        /// </summary>
        Pakhsh GetPakhshById(int pakhshId, string token);
        Pakhsh GetSazmanById(int pakhshId);
        #endregion

        #region SazmanMarkaz
        List<PakhshMarkaz> GetAllSazmanMarkazs();

        List<PakhshMarkaz> GetSazmanSazmanMarkazs(int pakhshID);

        List<Department> GetAllDepartmentsForSazmanMarkaz(int pakhshMarkazID);
        #endregion

        #region PakhshMarkaz

        List<AutoComplete> GetAllPakhshMarkazByName(string name);
        AutoComplete GetPakhshMarkazByIDFormGenerator(int pakhshMarkazId);
        List<AutoComplete> GetAllPakhshMarkazByNameFormGenerator(string name);
        List<AutoComplete> GetAllPakhshMarkazByNameForm(string name);

        List<PakhshMarkaz> GetAllPakhshMarkazs();
        List<PakhshMarkaz> GetAllPakhshMarkazs_Resource();
        List<PakhshMarkaz> GetPakhshMarkazByPakhsID(int pakhshId);
        List<PakhshMarkaz> GetPakhshMarkazByNames(string name);
        List<PakhshMarkaz> GetPakhshMarkazByIds(string pakhshMarkazIds);
        PakhshMarkaz GetPakhshMarkazById(int pakhshMarkazId);
        #endregion

        #region Location
        List<Location> GetAllLocations(string token);
        List<Location> GetAllLocations_Resource();
        List<Location> GetAllLocationsByName(string name);
        Location GetLocationById(int? locationId);
        List<VLocation> GetAllVLocations();
        List<VLocation> GetAllProvinceCityVLocations();
        List<Location> GetAllProvinceLocations();
        List<Location> GetAllLocationsByIds(string locationIds);
        List<ChildLocation> GetChildLocationByLocationId(int LocationID);
        List<ChildAnbarEntity> GetChildAnbarTypeByAnbarEntityId(int AnbarID, int AnbarTypeID);
        #endregion

        #region ActionType

        List<TblActionType> GetAllDoctorActionTypes();
        List<TblActionType> GetAllDarokhaneActionTypes();
        List<TblActionType> GetAllHospitalActionTypes();
        TblActionType GetActionTypeById(int ActionTypeId);
        TblActionType GetActionTypeByIdAll(int ActionTypeId);
        /// <summary>
        /// ActionType and BaseInfoType are raw ints. The search below takes its active filter as an
        /// int named IsActiveName rather than a bool.
        /// </summary>
        int CreateActionType(string Name, string EName, int ActionType, int BaseInfoType, bool IsActive);
        void UpdateActionType(int ActionTypeID, string Name, string EName, int ActionType, int BaseInfoType, bool IsActive);
        PagedList<ActionType_Search> SearchActionTypes(string Name, string EName, int ActionType, int BaseInfoType, int IsActiveName, int StartIndex, int RecordNum);
        void DeleteActionType(int ActionTypeID);
        List<ActionTypeTreeNode> GetActionType_Resource(string Name);
        #endregion

        #region GetWeekDate
        WeekDate GetWeekDate(int weekType);
        #endregion

        #region ClearCach
        /// <summary>
        /// Takes no arguments and returns nothing, so callers get no report of what was cleared.
        /// </summary>
        void ClearCach();
        #endregion

        #region ReportMethods
        List<TradeZone> GetRptAllTradeZonesSearch(string locationTreeCode, string tradeZoneName);
        List<DoctorBuilding> GetRptAllDoctorBuildingsSearch(string locationTreeCode, string doctorBuildingName);
        List<Rpt_DoctorSearch> SearchRptDoctor(string name, string favoriteUserID, string locationIds, string address);
        #endregion

        #region Anbar Entity
        List<AnbarType> GetAllAnbarType();
        List<AnbarGhesmat> GetAnbarGhesmatByAnbarId(int AnbarId);
        List<Anbar> GetAllAnbar();
        /// <summary>
        /// Returns a list of ImportHamkaran_Errors rather than void. The rows themselves come in as
        /// the single KardexHamkaranStr string, scoped by tour, sub-tour, anbar and anbar section.
        /// </summary>
        List<ImportHamkaran_Errors> CreateKardex_Hamkaran(int TourID, int SubTourID, int AnbarID, int AnbarGhesmatID, string KardexHamkaranStr);
        List<Anbar> GetAllAnbarFromAnbarType();
        List<AutoComplete> GetAllAnbarsByName(string name);
        #endregion

        #region Day Of Week
        /// <summary>
        /// DayOfWeek resolves by C# name lookup. A type of that name in this namespace or an
        /// enclosing one wins over System.DayOfWeek, which comes in through using System.
        /// </summary>
        List<DayOfWeeek> GetAllDayOfWeeks();
        List<DayOfWeeek> GetAllDayOfWeeksByName(string name);
        #endregion

        #region Entity
        List<Entity> GetTotalEntitys();
        #endregion

        /// <summary>
        /// Despite the method name, the parameter is a doctor visit ID, as with the sample method
        /// on the next line.
        /// </summary>
        List<VDoctorVisitProduct> DoctorVisitProductByDoctorID(int doctorvisitid);
        List<VDoctorVisitSample> DoctorVisitSampleByDoctorVisitID(int doctorvisitid);

        /// <summary>
        /// This method and the following file-view methods are all keyed by a single doctor ID,
        /// each returning its own row type.
        /// </summary>
        List<DoctorsFile> ShowDoctorVisitActionPlanCounter(int doctorId);
        List<DoctorsFileDetails> ShowDoctorVisitDetail(int doctorId);
        List<DoctorsFileForm> ShowDoctorsFileForms(int doctorId);
        List<DoctorsFileProduct> ShowDoctorProductAdoption(int doctorId);
        List<DoctorsFileProductDetails> ShowDoctorAdoptionDetails(int doctorId);
        List<DoctorsFileProductGrade> ShowDoctorProductGrade(int doctorId);
        List<DoctorsFileProductGradeDetails> ShowDoctorProductGradeDetails(int doctorId);

        #region Exception

        int CreateExeptionLog(ExceptionLog exceptionLog);
        #endregion

        #region DoctorInfoSwap
        /// <summary>
        /// Takes a source doctor and a destination doctor, plus the acting user. DoctorRelatedInfo
        /// below returns a string for one doctor.
        /// </summary>
        void DoctorInfoSwap(int srcDoctorId, int dscDoctorId, int userId);
        string DoctorRelatedInfo(int doctorId);
        #endregion
        #region Check Device For Ksp
        /// <summary>
        /// Answers with a bool for a serial number and user name pair. GetAllDeviceByUserId lists
        /// devices by user ID instead.
        /// </summary>
        bool CheckUserDevice(string serialNumber, string userName);

        #endregion

        List<Device> GetAllDeviceByUserId(int userId);

        #region Urtopedi

        List<Doctor> GetOrthopedits(string name, string city, string speciality);

        #endregion

        #region Doctor related info

        /// <summary>
        /// The aggregate count object comes from this method, while each method below returns one
        /// int count for a doctor.
        /// </summary>
        DoctorRelatedInfoCount GetDoctorRelatedInfoCount(int DoctorID);
        int GetDoctorClinicCount(int doctorId);
        int GetFrequencyCount(int doctorId);
        int GetDoctorBuildingCount(int doctorId);
        int GetDoctorHospitalCount(int doctorId);
        int GetDoctorSpecialZoneCount(int doctorId);
        int GetDoctorDrugStoreMoshrerfCount(int doctorId);
        int GetDoctorProductGradeCount(int doctorId);
        int GetDoctorDepartmentUserGradeCount(int doctorId);
        int GetDoctorHamayeshCount(int doctorId);
        int GetDoctorFavoritCount(int doctorId);
        int GetDoctorContactInfoCount(int doctorId);
        int GetDoctorSecretaryContactInfoCount(int doctorId);
        /// <summary>
        /// Beside GetDoctorSecretaryContactInfoCount, this Both variant takes the same doctor ID
        /// and also returns an int.
        /// </summary>
        int GetDoctorSecretaryContactInfoCountBoth(int doctorId);

        DoctorVisitFrequencyDetail GetDoctorFrequencyById(int doctorId);
        #endregion

        #region Get GarratixVersion
        GetGarratixVersion GetGarratixVersion();
        #endregion


        #region GetDepartmentGrade by DoctorID

        List<DoctorDepartmentGrade_Show> GetDoctorDepartmanGradeByDoctor(int doctorId);
        List<DepartmentUser> GetAllDoctorDepGradeByName(string name, int flagForInsGradeForDep, int flagForInsGradeForUser);

        /// <summary>
        /// The owning ID parameter is named darokhaneID, while the grade rows arrive in one string.
        /// There is no Del suffix; single rows are removed with DeleteDoctorDepUser.
        /// </summary>
        void DoctorDepartmentGradeInsUp(int darokhaneID, string DoctorDepartmentGradeStr);
        void DeleteDoctorDepUser(int DoctorDepartmentGradeID);
        List<DoctorDepartmentGrade_Tab> GetAllDoctorDepartmentGradeByIds_Tab(string doctorIds, string deviceToken);

        #endregion

        #region cache
        /// <summary>
        /// آخرین آمار سلول های کَش را به همراه مقدار ذخیره شده در آنها باز میگرداند
        /// </summary>
        /// <returns>key/value</returns>
        Dictionary<string, dynamic> DumpCache();
        /// <summary>
        /// Returns a long total, while DumpCache above returns the per-key entries with dynamic
        /// values.
        /// </summary>
        long GetCacheSizeKB();
        #endregion


        #region Garratix Version
        List<string> Check_CDC_Enable();
        #endregion
        /// <summary>
        /// This is the only member returning ICollection&lt;Doctor&gt; rather than List. Callers
        /// get Count and enumeration but no indexer.
        /// </summary>
        ICollection<Doctor> GetAllDoctorsWithRelations(int userId);
    }
}
