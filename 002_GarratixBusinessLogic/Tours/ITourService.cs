/*
 * Declares the contract for tour operations, so callers can use them without depending on an
 * implementation. It covers reading tours, sub-tours, packs, statuses and counts; creating,
 * updating and deleting tours and their product, skill, pub product and pack-user entries; and
 * searching. Many write methods address one pack by a TourVisitSubTourID together with a pack
 * number. Several take a whole set of rows packed into one string parameter, whose layout only the
 * implementation defines. Methods ending in _Tab take a token string and id lists passed as
 * strings, instead of single numeric ids.
 */
using System.Collections.Generic;
using Garratix.BusinessLogic.Cmn;
using Garratix.Common;


namespace Garratix.BusinessLogic.Tours
{
    /// <summary>
    /// Every member is public and abstract here, so any implementing class must supply all of them
    /// with these exact signatures.
    /// </summary>
    public interface ITourService
    {
         Tour GetTourByID(int TourID);
         TourVisitSubTour GetTourVisitSubTourByTourID(int TourID, int TourTypeID);
         /// <summary>
         /// Overloaded with the one-parameter GetTourPackInfo below; the two are told apart only by
         /// parameter count and return different element types.
         /// </summary>
         List<TourPackInfo> GetTourPackInfo(int TourID, int SubTourTypeID);
        /// <summary>
        /// Has the same signature as CheckTourForDarokhaneVisit; visitDateId is nullable, so
        /// callers may pass null.
        /// </summary>
        List<Tour> CheckTourForDoctorVisit(int? visitDateId, int subTourTypeId, int nemayandeId);
        List<Tour> CheckTourForDarokhaneVisit(int? visitDateId, int subTourTypeId, int nemayandeId);
        List<TourDate> GetAllTourPYears();
        List<TourDate> GetAllTourPYearMonths();
        List<Tour> GetAllTours();
        /// <summary>
        /// Single-id overload of GetTourPackInfo, keyed by TourVisitSubTourID rather than tour and
        /// sub-tour type.
        /// </summary>
        List<SubTour_TourPackInfo> GetTourPackInfo(int TourVisitSubTourID);

        string GetTourPackNumberByTourVisitSubTourID(int TourVisitSubTourID);
        void TourPackUpdate(int TourVisitSubTourID, string PackStr);
        void TourPackDelete(int TourVisitSubTourID, int TourVisitPackNum);
        /// <summary>
        /// Unlike GetTourMojodiNum, this takes nullable tour and type ids and returns int?, so
        /// callers must handle a null result.
        /// </summary>
        int? GetTourVisitmojodiNum(int? TourID, int? SubTourTypeID, int UserID, int PubProductID);
        int GetTourMojodiNum(int TourID, int? SubTourTypeID, int UserID, int PubProductID);
        int GetAnbarMojodiNum(int AnbarGhesmatID, int PubProductID);
        List<Tour_Detail> GetTourDetail(int tourID);
        void DeleteTour(int tourID);
        /// <summary>
        /// Returns an int, and dates are passed as strings here; UpdateTour takes the same fields
        /// plus TourID.
        /// </summary>
        int CreateTour(string Name, string StartDateID, string EndDateID, string WorkDayNum, bool IsActive, bool IsOverDraftEnabled, string TourDesc);
        void UpdateTourVisitProduct(int TourVisitProductID, bool IsForced, bool IsActive, string TourVisitPackName, int TourVisitPackNum, int VisitLevel, int? VisitPackDarsad, bool IsPackActive);
        void DeleteTourVisitProduct(int TourVisitProductID);
        /// <summary>
        /// The VisitPackDarsad and SkillDarsad parameters are byte?, while other methods type the
        /// same-named values as int, short? or byte. Callers converting from int with an unchecked
        /// cast wrap values above 255, for example 300 becomes 44.
        /// </summary>
        void UpdateTourVisitSkill(byte? VisitPackDarsad, int TourVisitSkillID, bool IsSKillActive, string TourVisitPackName, int TourVisitPackNum, int SkillID, byte? SkillDarsad,
         bool IsPackActive, int SubTourTypeID, int TourVisitSubTourID);
        void DeleteTourVisitSkill(int TourVisitSkillID);
        void CreateTourVisitSkill(byte? VisitPackDarsad, string strDataTblSkill, string TourVisitPackName, short SubTourTypeID, short TourVisitPackNum, int TourVisitSubTourID, bool IsPackActive);
        void UpdateTourVisitPubProduct(int TourVisitPubProductID, int SubTourTypeID, int TourVisitSubTourID, int GradeID, int? GradeDarsad, bool IsForced, int PubProductID, int PubProductDarsad, int MaxNum, bool IsActive, bool IsPubActive, bool IsOverDraftEnabled, string TourVisitPackName, int TourVisitPackNum, int? VisitPackDarsad, bool IsPackActive);
        /// <summary>
        /// Upsert means one call serves both insert and update; VisitPackDarsad is a non-nullable
        /// byte here.
        /// </summary>
        void UpsertTourGradeGradeDarsadPubProduct(int TourVisitSubTourID, string StrData, int TourVisitPackNum, string TourVisitPackName, byte VisitPackDarsad, bool IsPackActive);


        void DeleteTourVisitPubProduct(int TourVisitPubProductID);
        /// <summary>
        /// Addresses rows by the combination of sub-tour, grade and pack number rather than by a
        /// single row id.
        /// </summary>
        void DeleteTourVisitPubProductGrade(int tourVisitSubTourID, int gradeID, int packNum);
        List<TourPack_Detail> GetTourPackDetail_Doctor(int TourVisitSubTourID, int TourVisitPackNum);
        List<TourPack_Detail> GetTourPackDetail_Darokhane(int TourVisitSubTourID, int TourVisitPackNum);
        /// <summary>
        /// StatusValue is a byte, limiting status codes to 0 through 255.
        /// </summary>
        void UpdateTourStatus(int TourVisitSubTourID, byte StatusValue);
        GetTourStatusByTourVisitSubTourID GetTourStatus(int TourVisitSubTourID);
        List<GetTourStatusByTourID> GetTourStatusByTourID(int TourID);
        List<TourVisitPubProduct> GetTourVisitPubProduct(int TourVisitSubTourID, int TourVisitPackNum, int GradeID);
        void UpdateTour(int TourID, string Name, string StartDateID, string EndDateID, string WorkDayNum, bool IsActive, bool IsOverDraftEnabled, string TourDesc);
        /// <summary>
        /// Takes startIndex and recordNum for paging and returns a plain List; TourSearch below
        /// takes the same filters but returns a PagedList.
        /// </summary>
        List<TourSearch> SearchTour(string UserIDs, string PubProductIDs, string ProductIDs, string SkillIDs,
           string subTourTypeID, string insertUserID, string tourName, byte IsActive, int startDateID,
           int endDateID, int startIndex, int recordNum);
        List<TourSubTour> GetAllTours_Kardex();

        List<SubTourType> GetSubTourByTourID(int tourID);
        List<SubTourType> GetAllSubTour();
        List<CheckSubTour_AllPacks> CheckSubTour_AllPacks(int TourVisitSubTourID);

        List<AllTourPackInfo> GetAllTourPackInfoByTourVisitSubTourID(int subTourTypeID);

        /// <summary>
        /// Returns an int, and the create methods for products, skills and pub products each take a
        /// TourVisitSubTourID of that type.
        /// </summary>
        int CreateTourVisitSubTour(int SubTourTypeID, short AccLevel, int TotalVisitNum, string KhataDarsad, int TourID, int TourStatusDfnID);
        /// <summary>
        /// Pack number, level and percentage are short, so int values must be cast when calling.
        /// </summary>
        void CreateTourVisitProduct(string strDataTblBrandProduct
                    , string TourVisitPackName
                    , short SubTourTypeID
                    , short TourVisitPackNum
                    , short VisitLevel
                    , short? VisitPackDarsad
                    , int TourVisitSubTourID
                    , bool IsPackActive);
        void CreateTourVisitPubProduct(string strDataPubProduct, string TourVisitPackName, int SubTourTypeID
                  , short TourVisitPackNum, short? VisitPackDarsad
                  , int TourVisitSubTourID, bool IsPackActive);

        List<Tour> GetAllToursByName(string name);
        List<UserTour> GetAllUserTour_Tab(string token, int startDateId, int endDateId);
        List<TourPackUser> GetAllTourPakcUserForUser_Tab(string token, string tourIds);
        List<TourPackUser> GetUserInTourTourType(int TourID, int SubTourTypeID);
        List<TourPackUser> GetUserInTour(int TourID);
        int GetMojodiForHavaleh(int PupProductID, int AnbarGhesmatID);
        int GetTourMojodiForHavaleh(int PupProductID, int UserID, int? TourID, int? TourTypeID);
        PagedList<TourSearch> TourSearch(string Str_UserID, string Str_PubProductID, string Str_ProductID, string Str_SkillID,
                                               string Str_SubTourTypeID, string Str_InsertUserID, string Tour_Name,
                                               byte IsActive, int StartDateID, int EndDateID, int StartIndex, int RecordNum);

        void CreateTourUserPubProduct(string UserIDs, int TourID);
        List<GetTourUserPubProduct> GetTourUserPubProduct(int TourID, int TourSubTourTypeID);
        List<TourVisitProductsForTour> GetAllTourVisitProductsForTour(int TourID, byte SubTourTypeID, int UserID);
        List<TourVisitProduct> GetAllTourVisitProductsForTour_Tab(string tourIds, string token);
        List<GetAllTourVisitPubProductsForTour> GetAllTourVisitPubProductsForTour(int tourSubTourId, int tourVisitPackNum, int gradeID, int subTourTypeId, int nemaiandehId);
        /// <summary>
        /// Returns one object, unlike the plural GetTourUserPubProductForProducts; pubProductId is
        /// nullable.
        /// </summary>
        TourUserPubProduct GetTourUserPubProductForProduct(int tourSubTourId, byte subTourTypeId, int nemaiandehId, int? pubProductId);
        List<TourUserPubProduct> GetTourUserPubProductForProducts(int tourSubTourId, byte subTourTypeId, int nemaiandehId);
        List<TourVisitPubProduct> GetAllTourVisitPubProductsForTour_Tab(string tourIds);

        List<TourUserPubProduct> GetAllTourUserPubProductFormUser_Tab(string tourIds, string token);
        /// <summary>
        /// Has the same parameter list as HasTourPackUserManuallyChanged. The same arguments can
        /// therefore be checked first and then written.
        /// </summary>
        void CreateTourPackUser(int TourVisitSubTourID, int TourID, int SubTourTypeID, string strDataTblPackUser, bool setDefaultValuesForTourPackUsers);
        bool HasTourPackUserManuallyChanged(int TourVisitSubTourID, int TourID, int SubTourTypeID, string strDataTblPackUser, bool setDefaultValuesForTourPackUsers);
        void UpdateTourPackUser(int TourPackUserID, int TourID, int SubTourTypeID, int TourVisitSubTourID,
                                string TourVisitPackName, int TourVisitPackNum, int UserID, int VisitPackDarsad);
        /// <summary>
        /// Takes all per-user values for one sub-tour as a single string.
        /// </summary>
        void TourPackDarsadUpdate(int TourVisitSubTourID, string UserPackDarsadStr);
        void DeleteTourPackUser(int UserID, int TourVisitSubTourID);
        List<TourPackUser> GetAllTourPackUser(int TourVisitSubTourID);
        List<Tour_PackUserTreeNode> GetTourDepartmentUserTree(int TourID, int? SubTourTypeID);

        /// <summary>
        /// Returns a bool answer for the supplied currentPacksInfo string without any void write.
        /// </summary>
        bool CheckPacksPercentageChange(int tourVisitSubTourID, int subTourTypeID, string currentPacksInfo);
        /// <summary>
        /// SetPercentageForAllUsers widens the change beyond the single tourPackUserID passed.
        /// </summary>
        void UpdatePackageChanges(int subTourTypeID, int tourVisitSubTourID, int tourVisitPackNum, string tourVisitPackName, byte visitPackDarsad, bool visitPackActive, int tourPackUserID, bool SetPercentageForAllUsers);
        /// <summary>
        /// tourVisitPackNum is a byte here but an int in most other methods.
        /// </summary>
        bool ExistsCustomizedUserPercentages(int tourID, int tourVisitSubTourID, byte tourVisitPackNum);
        /// <summary>
        /// Takes the affectedItems list as an argument next to the ids and returns a bool; the
        /// contract itself does not say whether the list is read or filled.
        /// </summary>
        bool CheckForOverdraftSideEffect(List<string> affectedItems, int tourVisitSubTourID, int pubProductID, int tourVisitPackNum, int gradeID, bool isOverDraftEnabled);
    }
}
