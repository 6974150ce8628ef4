/*
 * Links a user to a visit pack inside a sub-tour of a tour. It holds the IDs, the user's login
 * name and display name, the pack name, VisitPackDarsad and audit stamps.
 */
using System;

namespace Garratix.Web.API.DTO.Tours
{
    public class JsonTourPackUser : BaseJsonObject
    {
        public int TourPackUserID { get; set; }
        public int TourID { get; set; }
        /// <summary>
        /// The byte members here and below, SubTourTypeID, TourVisitPackNum and VisitPackDarsad,
        /// only accept values from 0 to 255.
        /// </summary>
        public byte SubTourTypeID { get; set; }
        public int TourVisitSubTourID { get; set; }
        public byte TourVisitPackNum { get; set; }

        public int UserID { get; set; }
        
        public string UserName { get; set; }
        
        /// <summary>
        /// Non-nullable, so it reads 0 when never set. JsonTourVisitProduct declares the same name
        /// as Nullable.
        /// </summary>
        public byte VisitPackDarsad { get; set; }
        
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        
        public string TourVisitPackName { get; set; }
        
        public string UserDisplayName { get; set; }
    }
}
