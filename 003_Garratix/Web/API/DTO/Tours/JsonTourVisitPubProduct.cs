/*
 * Describes a pub-product entry in a visit pack, keyed by grade. Its grade, pub-product, pack and
 * MaxNum values are mostly Nullable, and it carries active flags and an overdraft flag. Unlike
 * JsonTourVisitProduct, IsForced is nullable here.
 */
using System;

namespace Garratix.Web.API.DTO.Tours
{
    public class JsonTourVisitPubProduct : BaseJsonObject
    {
        public int TourVisitPubProductID { get; set; }
        public byte SubTourTypeID { get; set; }
        public int TourVisitSubTourID { get; set; }
        public byte TourVisitPackNum { get; set; }
        /// <summary>
        /// GradeID is an int that cannot be null, while GradeDarsad beside it is nullable.
        /// </summary>
        public int GradeID { get; set; }
        public Nullable<byte> GradeDarsad { get; set; }
        public Nullable<int> PubProductID { get; set; }
        public Nullable<bool> IsForced { get; set; }
        public Nullable<byte> PubProductDarsad { get; set; }
        /// <summary>
        /// A Nullable short, so null separates a missing limit from a limit of 0.
        /// </summary>
        public Nullable<short> MaxNum { get; set; }
        public Nullable<byte> VisitPackDarsad { get; set; }
        public bool IsPackActive { get; set; }
        /// <summary>
        /// Nullable here, while IsPackActive is a plain bool. A null IsPubActive is neither true
        /// nor false.
        /// </summary>
        public Nullable<bool> IsPubActive { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }

        public string PubProductName { get; set; }
        public Nullable<bool> IsOverDraftEnabled { get; set; }
    }
}
