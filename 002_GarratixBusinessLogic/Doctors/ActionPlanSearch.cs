/*
 * Flat result row for listing action plans. Keys and nullable filter values sit beside display
 * strings that already hold resolved names, dates and times, so a grid can bind to it without
 * joining other types. It derives from nothing and has no navigation properties, unlike the entity
 * classes around it.
 */
using System;

namespace Garratix.BusinessLogic.Doctors
{
    public class ActionPlanSearch
    {
        /// <summary>
        /// RowID is a nullable long, unlike the int keys, so it can be absent or exceed the int
        /// range.
        /// </summary>
        public Nullable<long> RowID { get; set; }
        public int ActionPlanID { get; set; }
        public Nullable<int> ActionPlanTypeID { get; set; }
        /// <summary>
        /// Both the byte key and the text name of the clock set are carried, with the text already
        /// resolved for display.
        /// </summary>
        public Nullable<byte> ActionPlanClockSetID { get; set; }
        public string ActionPlanClockSet { get; set; }
        public Nullable<int> CallTypeID { get; set; }
        public string CallType_Per { get; set; }
        public Nullable<int> StartDateID { get; set; }
        public Nullable<int> ToDateID { get; set; }
        /// <summary>
        /// StartTime and EndTime are strings here, while ActionPlanClockSet stores them as
        /// TimeSpan, so any formatting happens before the row is filled.
        /// </summary>
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        /// <summary>
        /// EntityID is a byte and EntityObjectID an int; EntityTitle, EntityObjectTitle and
        /// EntityObjectInfo hold their text.
        /// </summary>
        public Nullable<byte> EntityID { get; set; }
        public Nullable<int> EntityObjectID { get; set; }
        public Nullable<short> Pri { get; set; }
        /// <summary>
        /// NemaiandeID and RecommendUserID are non-nullable, so every row has them, while
        /// ConfirmUserID may be null even though IsConfirmed is a plain bool.
        /// </summary>
        public int NemaiandeID { get; set; }
        public Nullable<int> ConfirmUserID { get; set; }
        public int RecommendUserID { get; set; }
        public bool IsConfirmed { get; set; }
        public string EntityMsg { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// All the EntityVisit fields are nullable, so a plan row can exist without any linked
        /// visit values.
        /// </summary>
        public Nullable<int> EntityVisitID { get; set; }
        public Nullable<int> EntityVisitAddressID { get; set; }
        public Nullable<int> EntityVisitLocationID { get; set; }
        public Nullable<int> EntityVisitDateID { get; set; }
        public Nullable<int> EntityVisitTourID { get; set; }
        public Nullable<byte> EntityVisitClockSetID { get; set; }

        public string ActionPlanType { get; set; }
        public Nullable<int> DateID { get; set; }
        public string StartDate { get; set; }
        public string ToDate { get; set; }
        public string EntityTitle { get; set; }
        public string Namayande { get; set; }
        /// <summary>
        /// Text counterparts of ID fields above, such as RecommendUser for RecommendUserID and
        /// ConfirmUser for ConfirmUserID.
        /// </summary>
        public string RecommendUser { get; set; }
        public string ConfirmUser { get; set; }
        public string Description { get; set; }
        public string EntityObjectTitle { get; set; }
        public string EntityObjectInfo { get; set; }
        public string Address { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public string InsertDateP { get; set; }
        public string InsertUserDisplayName { get; set; }
        public string RegistInfo { get; set; }
        public string RegistVisitInfo { get; set; }
        /// <summary>
        /// IsMissedCall is a nullable bool, so a row can be true, false or unset.
        /// </summary>
        public Nullable<bool> IsMissedCall { get; set; }
        public string ActionPlanStatusName { get; set; }
        public Nullable<int> ActionPlanStatusDfnID { get; set; }
        public Nullable<byte> UserTypeID { get; set; }
    }
}
