/*
 * The stored record of one PubProduct sample given in a Darokhane visit, with its Number amount,
 * audit fields and virtual references to the product and the visit.
 */
using Garratix.BusinessLogic.Doctors;
using System;

namespace Garratix.BusinessLogic.Darokhanes
{
    public class DarokhaneVisitSample : BaseEntity
    {
        public int DarokhaneVisitSampleID { get; set; }
        public int DarokhaneVisitID { get; set; }
        public int PubProductID { get; set; }
        /// <summary>
        /// Number is a double that defaults to 0.
        /// </summary>
        public double Number { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public int InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }

        //--Np>>
        public virtual PubProduct NpPubProduct { get; set; }
        public virtual DarokhaneVisit NpDarokhaneVisit { get; set; }
    }
}
