/*
 * Defines data-carrying types for hospitals and their related records. Some are lightweight search
 * and report rows: map points with optional coordinates, compact name and address rows,
 * DarokhanesForHospital and doctor lookups, and a per-category count summary. The others derive
 * from BaseEntity and hold opening times, trade zones, sections with their device and product
 * details, contact entries and user favorites. None contains logic, and every member is an
 * auto-property. Records link by integer IDs such as HospitalID, with navigation properties
 * holding the related objects, and most entities record who inserted or edited them, and when, as
 * integer user and date IDs.
 */
using System.Collections.Generic;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Profile;

namespace Garratix.BusinessLogic.Hospitals
{
   public class DarokhanesForHospital
    {
        public int DarokhaneID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string LocationText { get; set; }
        public string RouteName { get; set; }
        /// <summary>
        /// LAT and LANG are nullable, so a row can lack coordinates; null means no value, which is
        /// distinct from a real 0.
        /// </summary>
        public double? LAT { get; set; }
        public double? LANG { get; set; }
    }
    public class DoctorWithHospitalSearch
    {
        public int DoctorID { get; set; }
        public string DisplayName { get; set; }
        public string LocationName { get; set; }
        public string Route_Name { get; set; }
        public string Address { get; set; }
    }
    public class HospitalPointsSearch
    {
        public int HospitalID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public double? LAT { get; set; }
        public double? LANG { get; set; }
    }
    /// <summary>
    /// Holds one integer per related category (doctors, Darokhane, trade zones, contact entries,
    /// favorites) rather than the records themselves.
    /// </summary>
    public class HospitalRelatedInfoCount
    {
        public int Doctor { get; set; }
        public int Darokhane { get; set; }
        public int TradeZone { get; set; }
        public int ContactInfo { get; set; }
        public int Favorite { get; set; }
    }
    public class HospitalSearch_Compact
    {
        public int HospitalID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
    }
    public class Rpt_HospitalSearch
    {
        public string HospitalName { get; set; }
        public string HospitalAddress { get; set; }
        public string HospitalLocation { get; set; }
        public int HospitalID { get; set; }
    }
    

   

    



public class HospitalSearch : BaseEntity
    {
        /// <summary>
        /// RowID is a nullable long kept apart from HospitalID, so a row's position value may be
        /// absent while its hospital key is always present.
        /// </summary>
        public long? RowID { get; set; }

        
        public int HospitalID { get; set; }
       
        public string Name { get; set; }
        
        public string ActionTypeName { get; set; }
        public string Chief { get; set; }
        public string ModirDakheli { get; set; }
        public string HospitalDesc { get; set; }
        public string CityName { get; set; }
        public string HospitalAddress { get; set; }
        /// <summary>
        /// UserFavorited is an int? rather than a bool, so it can be null when no value was
        /// supplied.
        /// </summary>
        public int? UserFavorited { get; set; }

        public string RegistInfo { get; set; }

        public string RouteName { get; set; }


    }

   

    public class HospitalTime : BaseEntity
    {
        public int HospitalTimeID { get; set; }
        public int HospitalID { get; set; }
        /// <summary>
        /// DayOfWeek is a byte and StartTime and EndTime are strings, so no range or time format is
        /// enforced here; any check must happen where times are written or parsed.
        /// </summary>
        public byte DayOfWeek { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public bool? SecondTimeInterval { get; set; }

        public bool? BestTime { get; set; }
        /// <summary>
        /// HospitalAddressID is optional, so a time entry can exist without being tied to a
        /// specific address.
        /// </summary>
        public int? HospitalAddressID { get; set; }

        public int? InsertEditDateID { get; set; }
        public int InsertEditUserID { get; set; }

        #region Navigation

        public virtual HospitalAddress NpHospitalAddress { get; set; }
        public virtual HospitalAddress NpHospital { get; set; }

        #endregion

    }

    /// <summary>
    /// Join entity linking one hospital to one trade zone by an ID pair, with both sides also
    /// reachable through navigation properties.
    /// </summary>
    public class HospitalTradeZone : BaseEntity
    {
        public int HospitalTradeZoneID { get; set; }
        public int HospitalID { get; set; }
        public int TradeZoneID { get; set; }
        public int? InsertEditDateID { get; set; }
        public int? InsertEditUserID { get; set; }

        #region Navigation

        public virtual Hospital NpHospital { get; set; }

        public virtual TradeZone NpTradeZone { get; set; }


        #endregion

    }

    /// <summary>
    /// Detail row under a HospitalSection: one device and product pair with free-text Consumption,
    /// reached back through NpHospitalSection, while HospitalSection lists these rows in
    /// NpHospitalSectionDetailInfos.
    /// </summary>
    public class HospitalSectionDetailInfo : BaseEntity
    {
        public int ID { get; set; }
        public int HospitalID { get; set; }
        public int HospitalSectionID { get; set; }
        public int DeviceID { get; set; }
        public int ProductID { get; set; }
        public string Consumption { get; set; }
        public int? EditDateID { get; set; }
        public int? EditUserID { get; set; }
        public int? InsertDateID { get; set; }
        public int? InsertUserID { get; set; }

        #region Navigation


        public virtual TblActionType NpActionType { get; set; }

        public virtual HospitalSection NpHospitalSection { get; set; }

        public virtual Product NpProduct { get; set; }

        

        #endregion
    }

    public class HospitalSection : BaseEntity
    {
        public int HospitalSectionID { get; set; }
        public int HospitalID { get; set; }
        public int? SectionID { get; set; }

        public string Modir { get; set; }
        /// <summary>
        /// BedCount is a string, so non-numeric values are accepted and any arithmetic needs
        /// parsing first.
        /// </summary>
        public string BedCount { get; set; }
        public int? InsertDateID { get; set; }
        public int? InsertUserID { get; set; }
        public int? EditDateID { get; set; }
        public int? EditUserID { get; set; }

        #region Navigation

        public virtual TblActionType NpActionType { get; set; }

        public virtual Hospital NpHospital { get; set; }

        public virtual ICollection<HospitalSectionDetailInfo> NpHospitalSectionDetailInfos { get; set; }

        #endregion


    }


    public class HospitalContactInfo : BaseEntity
    {
        public int HospitalContactInfoID { get; set; }
        /// <summary>
        /// HospitalID is nullable here, so a contact entry can exist without a hospital link.
        /// </summary>
        public int? HospitalID { get; set; }

        /// <summary>
        /// مشخص کننده نوع ارتباط
        /// برای راه ارتباطی مستقیم
        /// تنوع بیشتری داده شده و در فیلد قبلی
        /// تنها سمت فردی که شماره را در دسترس گذاشته ذخیر می شود (مثل 5)
        /// ولی برای راه های تماس غیر مستقیم تنها
        /// خود سمت ها ذخیره می شوند (مثل 2 و 3 و 6 و ...)
        /// </summary>
        public byte? HospitalPersonnelTypeID { get; set; }

        public int? UserID { get; set; }

        /// <summary>

        /// نحوه ارتباط با مراکز درمانی
        /// 1- مستقیم
        /// 2- غیر مستقیم   
        /// </summary>
        public string ContactInfo { get; set; }
        public byte? ContactType { get; set; }
        /// <summary>
        /// ContactType and PermissionTypeID are nullable bytes whose codes are not checked in this
        /// class.
        /// </summary>
        public byte? PermissionTypeID { get; set; }
        public int? InsertEditDateID { get; set; }
        public int? InsertEditUserID { get; set; }


        #region Navigation

        public virtual Hospital NpHospital { get; set; }




        #endregion

    }

    /// <summary>
    /// Records that a user marked a hospital as a favorite; HospitalID and UserID are both
    /// nullable, and nothing here prevents duplicate pairs.
    /// </summary>
    public class FavoriteHospital : BaseEntity
    {
        public int FavoriteHospitalID { get; set; }
        public int? HospitalID { get; set; }
        public int? UserID { get; set; }
        public int? InsertEditDateID { get; set; }
        public int? InsertEditUserID { get; set; }

        #region Navigation

        public virtual FavoriteHospital NpHospital { get; set; }

        public virtual User NpUser { get; set; }



        #endregion


    }
}
