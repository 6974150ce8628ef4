/*
 * Holds one visit row as settable properties: Action_Type, the entity ID and name, VisitID and
 * VisitDate, time text, comment, grade, address and location text, and product and brand lists
 * kept as strings. It derives from BaseEntity and has no behavior.
 */
using System;


namespace Garratix.BusinessLogic.Cmn
{
    public class GetAllDoctorDarokhaneVisitItem : BaseEntity
    {
        public int Action_Type { set; get; }
        public int EntityObjectID { set; get; }
        public string EntityObject_Name { set; get; }
        public int VisitID { set; get; }
        /// <summary>
        /// VisitDate is a nullable int rather than a DateTime, so a missing date reads as null; the
        /// time fields are plain strings.
        /// </summary>
        public Nullable<int> VisitDate { set; get; }
        public string CallType_Per { set; get; }
        public string NemaiandeDisplayName { set; get; }
        public string Clockset_per { set; get; }
        public string VisitTime { set; get; }
        public string ClientEndTime { set; get; }
        public string Comment { set; get; }
        public string Entity_Grade { set; get; }
        public string Doctor_Nezam { set; get; }
        public string DoctorSkill { set; get; }
        public string VisitAddress { set; get; }
        public string LocationText { set; get; }
        public string txtMasirLevel { set; get; }
        public string Visit_Products { set; get; }
        public string Visit_PubProducts { set; get; }
        public string Visit_Brands { set; get; }
        public string txtAccLevelStatus { set; get; }
    }
}
