/*
 * Describes one address row of a Darokhane, with the names that go with its IDs: DarokhaneName,
 * LocationText, RouteName and HospitalName sit beside DarokhaneID, LocationID, RouteID and
 * HospitalID. A list can therefore show them without further lookups.
 */
using System;

namespace Garratix.BusinessLogic.Darokhanes
{
    public partial class AllDarokhaneAddress : BaseEntity
    {
       

        public int DarokhaneAddressID { get; set; }
        public int DarokhaneID { get; set; }
        public string DarokhaneName { get; set; }
        public Nullable<int> LocationID { get; set; }
        public string LocationText { get; set; }
        public string Address { get; set; }
        public string PostCode { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        /// <summary>
        /// LAT and LANG are nullable, so callers must check HasValue before using them.
        /// </summary>
        public Nullable<double> LAT { get; set; }
        public Nullable<double> LANG { get; set; }
        public Nullable<int> RouteID { get; set; }
        public string RouteName { get; set; }
        public Nullable<int> HospitalID { get; set; }
        public string HospitalName { get; set; }
    }
}
