/*
 * Describes an action plan as a flat object of IDs, times, flags and two free-text fields. The
 * date and user values are integer IDs, not DateTime values. Many members are Nullable, so a
 * missing value stays distinct from 0.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO
{
    public class TabletActionPlan : BaseJsonObject
    {
        public int ActionPlanID { get; set; }
        public Nullable<int> ActionPlanTypeID { get; set; }
        public Nullable<byte> ActionPlanClockSetID { get; set; }
        public Nullable<int> CallTypeID { get; set; }
        public Nullable<int> StartDateID { get; set; }
        public Nullable<int> ToDateID { get; set; }
        public Nullable<TimeSpan> StartTime { get; set; }
        public Nullable<TimeSpan> EndTime { get; set; }
        public Nullable<byte> EntityID { get; set; }
        public Nullable<int> EntityObjectID { get; set; }
        public Nullable<short> Pri { get; set; }
        public int NemaiandeID { get; set; }
        public Nullable<int> ConfirmUserID { get; set; }
        public int RecommendUserID { get; set; }
        public bool IsConfirmed { get; set; }
        /// <summary>
        /// With XmlSerializer, a null value is written as an empty element marked xsi:nil instead
        /// of being left out.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string EntityMsg { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> EntityVisitID { get; set; }
        public Nullable<int> EntityVisitAddressID { get; set; }
        public Nullable<int> EntityVisitLocationID { get; set; }
        public Nullable<int> EntityVisitDateID { get; set; }
        public Nullable<int> EntityVisitTourID { get; set; }
        public Nullable<byte> EntityVisitClockSetID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        /// <summary>
        /// Same nil handling as EntityMsg, so XML readers can still find a Description element when
        /// it is empty.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Description { get; set; }
        public string DeviceToken { get; set; }
    }
}
