/*
 * Describes a product entry in a visit pack of a sub-tour. It holds the company and an optional
 * brand or product, a forced flag, a visit level, a pack percentage value, pack and product active
 * flags, and audit stamps.
 */
using System;

namespace Garratix.Web.API.DTO.Tours
{
    public class JsonTourVisitProduct : BaseJsonObject
    {
        public int TourVisitProductID { get; set; }
        public byte SubTourTypeID { get; set; }
        public int TourVisitSubTourID { get; set; }
        public byte TourVisitPackNum { get; set; }
        /// <summary>
        /// A short, unlike the int IDs around it, so values above 32767 do not fit.
        /// </summary>
        public short CompanyID { get; set; }
        /// <summary>
        /// Both BrandID and ProductID can be null, so an entry can name only one of them.
        /// </summary>
        public Nullable<int> BrandID { get; set; }
        public Nullable<int> ProductID { get; set; }
        public bool IsForced { get; set; }
        public byte VisitLevel { get; set; }
        public Nullable<byte> VisitPackDarsad { get; set; }
        /// <summary>
        /// Pack and product each have their own active flag, so either can be off while the other
        /// is on.
        /// </summary>
        public bool IsPackActive { get; set; }
        public bool IsProActive { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        
        public string TourVisitPackName { get; set; }
        
        public string ProductName { get; set; }
    }
}
