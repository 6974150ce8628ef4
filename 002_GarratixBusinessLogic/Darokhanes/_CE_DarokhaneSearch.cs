/*
 * A flat search result row for one Darokhane, with grade, action type, city, address, the date IDs
 * of the last visit and last action plan, a set of Has values, and route and location details.
 */
using System;

namespace Garratix.BusinessLogic.Darokhanes
{
    public class DarokhaneSearch : BaseEntity
    {
        public Nullable<long> RowID { get; set; }
        public int DarokhaneID { get; set; }
        public string DisplayName { get; set; }
        public string Moases { get; set; }
        public string DarokhaneGradeName { get; set; }
        public Nullable<bool> IsActiveGrade { get; set; }
        public string ActionTypeName { get; set; }
        public string DarokhaneDesc { get; set; }
        public string CityName { get; set; }
        public string DarokhaneAddress { get; set; }
        public Nullable<int> UserFavorited { get; set; }
        public Nullable<int> LastVisitDateID { get; set; }
        public Nullable<int> LastActionPlanDateID { get; set; }
        public string RegistInfo { get; set; }

        public string FrequencyResult { get; set; }
        /// <summary>
        /// The Has values are nullable ints, not bools, so null, 0 and any other number stay
        /// distinct and must be compared as ints.
        /// </summary>
        public Nullable<int> HasFavorite { get; set; }
        public Nullable<int> HasSaleTargetDetail { get; set; }
        public Nullable<int> HasForosh { get; set; }
        public Nullable<int> HasMissedCall { get; set; }
        public Nullable<int> HasPakhshCode { get; set; }
        public Nullable<int> HasDoctorMoshref { get; set; }
        /// <summary>
        /// IsActive is nullable, so a row may carry no active state at all.
        /// </summary>
        public Nullable<bool> IsActive { get; set; }

        public string Route_Name { get; set; }
        public Nullable<int> LocationID { get; set; }
        public string Location_TreeCode { get; set; }
        public string Malek { get; set; }
        public Nullable<int> RouteID { get; set; }

    }
}
