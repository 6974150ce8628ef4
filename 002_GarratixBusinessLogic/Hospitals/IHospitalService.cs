/*
 * Declares the hospital operations: paged searches, creating and updating hospitals and their
 * addresses, favorites, contact info and time entries, and the links from a hospital to trade
 * zones, doctors and Darokhane records. Searches return PagedList values selected by a start index
 * and a page size. Link edits come in pairs: a DelIns form takes several IDs in one string, and a
 * Del form takes a single ID. Each count method returns an int for one hospital, and
 * GetHospitalRelatedInfoCount gathers counts into one HospitalRelatedInfoCount.
 */
using System.Collections.Generic;
using Garratix.BusinessLogic.Cmn;
using Garratix.Common;
namespace Garratix.BusinessLogic.Hospitals
{
    public interface IHospitalService
    {
        List<Rpt_HospitalSearch> RptSearchHospitals(string hospitalName, string locationTreeCode, string hospitalAddress);
        List<FavoriteHospital> GetAllFavoriteHospitals();
        /// <summary>
        /// Most filters arrive as strings, including ID lists such as locationIds, doctorIds and
        /// RouteIds. hosIsActive is a byte, and actionTypeID, favoriteUserID,
        /// isMoreThanOneUserFavorite and hasHospitalRoute are ints. startIndex and pageSize pick
        /// the page of the PagedList result.
        /// </summary>
        PagedList<HospitalSearch> SearchHospitals(string name, string address, int actionTypeID, string tel, string whereStr, string locationIds, string HospitalDarokhaneIds, int favoriteUserID, string doctorIds, string modiredakheli, string modiredari, string modirposhtibani,
            string chief, string modiramoozeshi, string modiremali, int isMoreThanOneUserFavorite, string vabastebe, string hosDescStr, byte hosIsActive, string RouteIds, int startIndex, int pageSize, int hasHospitalRoute);
        List<HospitalPointsSearch> GetAllPointsHospitals(string hospitalID);
        void DeleteHospital(int hospitalId);
        /// <summary>
        /// Takes no user argument, while CreateFavoriteHospitals below takes several user IDs in
        /// one string along with the hospital ID.
        /// </summary>
        void CreateFavoriteHospital(int hospitalId);
        void CreateFavoriteHospitals(int hospitalId, string userIds);
        /// <summary>
        /// Returns a bool, unlike the void create methods beside it.
        /// </summary>
        bool DeleteFavoriteHospital(int hospitalId);
        List<Garratix.BusinessLogic.Doctors.Hospital> GetAllHospitalsByName(string name);
        /// <summary>
        /// Returns a string, while CreateHospitalAddress returns an int.
        /// </summary>
        string CreateHospital(Garratix.BusinessLogic.Doctors.Hospital hospital);
        /// <summary>
        /// Handles inserts, updates and deletes in one call, with each change set passed as its own
        /// string for the given hospital and personnel type.
        /// </summary>
        void HospitalContactInfoInsUpDel(int hospitalId, int personelTypeId, string insertedStr, string updatedStr, string deletedStr);
        /// <summary>
        /// The time entries arrive as one string, tagged with a time type and an ID for that time.
        /// </summary>
        void CreateHospitalTimes(int hospitalId, string timeType, int idForTime, string hospitalTimesStr);
        List<HospitalTime> GetHospitalTimes(int hospitalID);
        int CreateHospitalAddress(Garratix.BusinessLogic.Doctors.HospitalAddress hospitalAddress);
        int GerHospitalTradeZoneCount(int hospitalId);
        int GetDarokhaneHospitalCount(int hospitalId);
        int GetHospitalContactInfoesCount(int hospitalId);
        int GerFavoriteHospitalCount(int hospitalId);
        List<Garratix.BusinessLogic.Doctors.DoctorHospital> GetDoctorHospitalByID(int hospitalId);
        Garratix.BusinessLogic.Doctors.HospitalAddress GetHospitalAddressById(int hospitalAddressId);
        /// <summary>
        /// isFirstLoad is an int flag passed with the location, name and paging filters, and the
        /// doctor and Darokhane lookups below have the same shape.
        /// </summary>
        PagedList<Garratix.BusinessLogic.Cmn.EntityTradeZoneSearch> GetAllTradeZonesForHospital(int hospitalId, string locationTreeCode, string tradeZoneName, int isFirstLoad, int startIndex, int pageSize);
        /// <summary>
        /// Takes several trade zone IDs in one string, while HospitalTradeZoneDel below takes a
        /// single ID.
        /// </summary>
        void HospitalTradeZoneDelIns(string tradeZondIDs, int hospitalID);
        void HospitalTradeZoneDel(int tradeZondID, int hospitalID);
        PagedList<DoctorWithHospitalSearch> GetAllDoctorsForHospital_Address(int hospitalId, string locationTreeCode, string doctorName, int isFirstLoad, int startIndex, int pageSize);
        void HospitalDoctorDelIns(string doctorIds, int hospitalId);
        void HospitalDoctorDel(int doctorId, int hospitalId);
        PagedList<DarokhanesForHospital> GetAllDarokhanesForHospital(int hospitalId, string locationTreeCode, string darokhaneName, string whereStr, int isFirstLoad, int startIndex, int pageSize);
        void DarokhaneHospitalDelIns(string darokhaneIDs, int hospitalID);
        void UpdateHospital(Garratix.BusinessLogic.Doctors.Hospital hospital);
        Garratix.BusinessLogic.Doctors.Hospital GetHospitalById(int hospitalId);
        List<Garratix.BusinessLogic.Doctors.HospitalAddress> GetAllHospitalAddressesForHospital(int hospitalId);
        /// <summary>
        /// Unlike the list version above, this takes a user ID as well and returns a single
        /// AllHospitalAddress value.
        /// </summary>
        Garratix.BusinessLogic.Doctors.AllHospitalAddress GetAllHospitalAddressesForHospital_BySp(int hospitalId,int userId);
        void UpdateHospitalAddress(Garratix.BusinessLogic.Doctors.HospitalAddress hospitalAddress);
        List<Garratix.BusinessLogic.Doctors.Hospital> GetAllHospitalByIds_Tab(string hospitalIds);
        List<Garratix.BusinessLogic.Doctors.HospitalAddress> GetAllHospitalAddressByIds_Tab(string hospitalIds);
        List<Garratix.BusinessLogic.Profile.User> GetAllHospitalFavUser(int hospitalId);
        List<HospitalContactInfo> GetAllHospitalHospitalContactInfoes(int hospitalId);
        /// <summary>
        /// Overload of the method above that adds a personnel type ID filter.
        /// </summary>
        List<HospitalContactInfo> GetAllHospitalHospitalContactInfoes(int hospitalId, int personelTypeId);
        List<Garratix.BusinessLogic.Doctors.AutoComplete> HospitalAutoCompleteSearch(string Name);
        List<Garratix.BusinessLogic.Doctors.AutoComplete> GetAllHospitalsByIds(string hospitalIds);
        /// <summary>
        /// Pages by StartIndex and RecordNum rather than startIndex and pageSize.
        /// </summary>
        PagedList<HospitalSearch_Compact> HospitalSearch_Compact(string Name, string Address, string LocationIDs, int StartIndex, int RecordNum);
        HospitalRelatedInfoCount GetHospitalRelatedInfoCount(int HospitalID);
    }
}
