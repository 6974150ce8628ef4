/*
 * A flat search result row for one Darokhane visit, carrying display names and text forms of its
 * levels, call type, clock set and importance alongside their IDs. Unlike the other visit shapes
 * it does not derive from BaseEntity, so nothing BaseEntity supplies is present here. Its only
 * link to another entity is NpUser.
 */
using Garratix.BusinessLogic.Profile;

namespace Garratix.BusinessLogic.Darokhanes
{
    public class DarokhaneVisitSearch
    {
        public int DarokhaneVisitID { get; set; }
        public int DarokhaneID { get; set; }
        public bool? IsPubVisit { get; set; }
        public string txtIsPubVisit { get; set; }
        public string txtAccLevel { get; set; }
        public string txtAccLevelStatus { get; set; }
        public string txtMasirLevel { get; set; }
        public string txtMasirLevelStatus { get; set; }
        public string DarokhaneDisplayName { get; set; }
        public string NemaiandeDisplayName { get; set; }
        public int? VisitDateID { get; set; }
        public string VisitDateP { get; set; }
        public string PerviousVisitDatePNemaiande { get; set; }
        public int? VisitCount { get; set; }
        public string VisitDesc { get; set; }
        /// <summary>
        /// DarokhaneActionType is a nullable int here, while VDarokhaneVisit and
        /// VisitDarokhaneSearch hold a string of the same name.
        /// </summary>
        public int? DarokhaneActionType { get; set; }
        public string DarokhaneActionTypeName { get; set; }
        public string DarokhaneCode { get; set; }
        public string TourName { get; set; }
        public string InsertDateP { get; set; }
        public int? InsertUserID { get; set; }
        public string InsertUserDisplayName { get; set; }
        public string VisitAddress { get; set; }
        public int NemaiandeID { get; set; }
        public int? TourID { get; set; }
        public int? LocationID { get; set; }
        /// <summary>
        /// IsMissedCall is a plain bool defaulting to false, while the visit classes keep it
        /// nullable.
        /// </summary>
        public bool IsMissedCall { get; set; }
        public string LocVisitAddress { get; set; }
        public string CityTypeName { get; set; }
        public string RegistInfo { get; set; }
        public string CallTypeName { get; set; }
        public string ClockSetName { get; set; }
        public byte? ClockSetID { get; set; }
        public int? CallTypeID { get; set; }
        public int? DoubleNemaiandeID { get; set; }
        public int? VisitImportanceDfnID { get; set; }
        public string Visitimportance { get; set; }
        public string TourVisitPackNum { get; set; }

        public virtual Garratix.BusinessLogic.Profile.User NpUser { get; set; }



    }
}
