/*
 * Gives a narrow view of one pub-product entry: its IDs, MaxNum, a nillable product name and
 * PubVisitMojodiNum.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Tours
{
    public class JsonVwTourVisitPubProduct : BaseJsonObject
    {
        public int TourVisitPubProductID { get; set; }
        public byte SubTourTypeID { get; set; }
        public Nullable<int> PubProductID { get; set; }
        public int TourVisitSubTourID { get; set; }
        public Nullable<short> MaxNum { get; set; }

        [XmlElement(IsNullable = true)]
        public string ProductName { get; set; }

        /// <summary>
        /// Nullable, so null stays distinct from a count of 0.
        /// </summary>
        public Nullable<int> PubVisitMojodiNum { get; set; }
    }
}
