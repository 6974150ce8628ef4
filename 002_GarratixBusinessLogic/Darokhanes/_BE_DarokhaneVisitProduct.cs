/*
 * The stored record of one product presented in a Darokhane visit, with company, brand, product,
 * pack number and visit level. Status answers are held in fixed numbered slots: ten Drp slots, six
 * Num slots and four Txt slots, all nullable. Virtual references link the row to its visit, brand,
 * product, company and a DarokhaneVisitProductStatus.
 */
using Garratix.BusinessLogic.Doctors;
using System;

namespace Garratix.BusinessLogic.Darokhanes
{
    public class DarokhaneVisitProduct : BaseEntity
    {
        public int DarokhaneVisitProductID { get; set; }
        public int DarokhaneVisitID { get; set; }
        public Nullable<short> CompanyID { get; set; }
        public Nullable<int> BrandID { get; set; }
        public Nullable<int> ProductID { get; set; }
        /// <summary>
        /// TourVisitPackNum is a nullable byte, so it holds 0 through 255 or null.
        /// </summary>
        public Nullable<byte> TourVisitPackNum { get; set; }
        /// <summary>
        /// VisitLevelID and InsertUserID are the only non-nullable fields besides the two IDs
        /// above, and both default to 0.
        /// </summary>
        public byte VisitLevelID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public int InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        /// <summary>
        /// These properties fix the number of slots. A status that needs an eleventh Drp, a seventh
        /// Num or a fifth Txt value has nowhere to go without a new property.
        /// </summary>
        public Nullable<int> DrpProductStatusDfnID1 { get; set; }
        public Nullable<int> DrpProductStatusDfnID2 { get; set; }
        public Nullable<int> DrpProductStatusDfnID3 { get; set; }
        public Nullable<int> DrpProductStatusDfnID4 { get; set; }
        public Nullable<int> DrpProductStatusDfnID5 { get; set; }
        public Nullable<int> DrpProductStatusDfnID6 { get; set; }
        public Nullable<int> DrpProductStatusDfnID7 { get; set; }
        public Nullable<int> DrpProductStatusDfnID8 { get; set; }
        public Nullable<int> DrpProductStatusDfnID9 { get; set; }
        public Nullable<int> DrpProductStatusDfnID10 { get; set; }
        public Nullable<int> NumProductStatusDfnID1 { get; set; }
        public Nullable<int> NumProductStatusDfnID2 { get; set; }
        public Nullable<int> NumProductStatusDfnID3 { get; set; }
        public Nullable<int> NumProductStatusDfnID4 { get; set; }
        public Nullable<int> NumProductStatusDfnID5 { get; set; }
        public Nullable<int> NumProductStatusDfnID6 { get; set; }
        public string TxtProductStatusDfnID1 { get; set; }
        public string TxtProductStatusDfnID2 { get; set; }
        public string TxtProductStatusDfnID3 { get; set; }
        public string TxtProductStatusDfnID4 { get; set; }

        //---NP-->
        public virtual Garratix.BusinessLogic.Doctors.Brand NpBrand { get; set; }
        public virtual DarokhaneVisit NpDarokhaneVisit { get; set; }
        public virtual Garratix.BusinessLogic.Doctors.Product NpProduct { get; set; }
        public virtual Garratix.BusinessLogic.Doctors.Company NpCompany { get; set; }
        public virtual DarokhaneVisitProductStatus NpDarokhaneVisitProductStatus { get; set; }
    }
}
