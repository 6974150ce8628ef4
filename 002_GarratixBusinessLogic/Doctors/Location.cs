/*
 * Models a node in a self-referencing location tree: ParentID and NpLocation point to the parent,
 * and NpLocations holds the children. TreeCode and ParentTreeCode store path codes alongside these
 * links. The row also carries codes, display texts, a capital flag and audit IDs. Many collections
 * reach it from addresses, visits, companies, sales, holidays and other entities that refer to a
 * location.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Foroshes;
using Garratix.BusinessLogic.Profile;
using System.Collections.Generic;

namespace Garratix.BusinessLogic.Doctors
{
    public class Location : BaseEntity
    {
        public int LocationID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// A null ParentID marks a node with no parent, so the tree can have more than one root.
        /// </summary>
        public int? ParentID { get; set; }
        public string ParentTreeCode { get; set; }
        public string TreeCode { get; set; }
        /// <summary>
        /// A nullable byte, so a set code lies between 0 and 255.
        /// </summary>
        public byte? Code { get; set; }
        public int? PID { get; set; }
        public string CityCode { get; set; }
        public bool IsActive { get; set; }
        public int? InsertDateID { get; set; }
        public int? InsertUserID { get; set; }
        public int? EditDateID { get; set; }
        public int? EditUserID { get; set; }
        public string LocationText { get; set; }
        public int? LocationID_TELLEVELData { get; set; }

        public string LocationFullText { get; set; } //نمایش کامل مسیر موقعیت مکانی
        public bool IsCapital { get; set; }

        public virtual ICollection<DoctorAddress> NpDoctorAddresses { get; set; }
        public virtual ICollection<DoctorBuilding> NpDoctorBuildings { get; set; }
        public virtual ICollection<DoctorVisit> NpDoctorVisits { get; set; }
        public virtual Location NpLocation { get; set; }
        /// <summary>
        /// Inverse side of NpLocation: the locations whose parent is this one.
        /// </summary>
        public virtual ICollection<Location> NpLocations { get; set; }
        public virtual ICollection<HospitalAddress> NpHospitalAddresses { get; set; }
        public virtual ICollection<TradeZoneLocation> NpTradeZoneLocations { get; set; }
        public virtual ICollection<DarokhaneAddress> NpDarokhaneAddresses { get; set; }
        public virtual ICollection<DarokhaneVisit> NpDarokhaneVisits { get; set; }
        public virtual ICollection<Company> NpCompanys { get; set; }
        public virtual ICollection<UserResLocation> NpUserResLocations { get; set; }
        public virtual ICollection<CostUser> NpCostUsers { get; set; }
        public virtual ICollection<Forosh> NpForoshes { get; set; }
        public virtual ICollection<DateHoliday> NpDateHolidays { get; set; }
        public virtual ICollection<RivalCompany> NpRivalCompanies { get; set; }
    }
}
