/*
 * One result row of a Darokhane search. It flattens the record with its grade, action type,
 * description, city, address and route, the favorite state, last visit and action plan dates, and
 * several Has counters. Descriptive strings are written as nil XML elements when null. The two
 * dates come both as an ID and as a separate string, and nothing here keeps the two forms in step.
 */
using System.Xml.Serialization;
using Garratix.API.DTO.Doctors;
using Garratix.Web.API.DTO.Doctors;

namespace Garratix.Web.API.DTO.Darokhanes
{
    public class JsonDarokhaneSearch : BaseJsonObject
    {
        /// <summary>
        /// Nullable long, so a row number can exceed the Int32 range or be absent.
        /// </summary>
        public long? RowID { get; set; }
        public int DarokhaneID { get; set; }
        [XmlElement(IsNullable = true)]
        public string DisplayName { get; set; }
        [XmlElement(IsNullable = true)]
        public string Moases { get; set; }
        [XmlElement(IsNullable = true)]
        public string DarokhaneGradeName { get; set; }
        public bool? IsActiveGrade { get; set; }
        [XmlElement(IsNullable = true)]
        public string ActionTypeName { get; set; }        
        [XmlElement(IsNullable = true)]
        public string DarokhaneDesc { get; set; }        
        [XmlElement(IsNullable = true)]
        public string CityName { get; set; }        
        [XmlElement(IsNullable = true)]
        public string DarokhaneAddress { get; set; }
        /// <summary>
        /// An int?, not a bool, so its value is passed on as given.
        /// </summary>
        public int? UserFavorited { get; set; }
        public int? LastVisitDateID { get; set; }
        public int? LastActionPlanDateID { get; set; }       
        [XmlElement(IsNullable = true)]
        public string RegistInfo { get; set; }
        public string FrequencyResult { get; set; }
        public int? RouteID { get; set; }
        /// <summary>
        /// The Has fields are int?, not bool, so any integer or null can arrive. Code that treats
        /// them as flags has to decide how to read values other than 0 and 1.
        /// </summary>
        public int? HasFavorite { get; set; }
        public int? HasSaleTargetDetail { get; set; }
        public int? HasForosh { get; set; }
        public int? HasMissedCall { get; set; }
        public int? HasPakhshCode { get; set; }
        public int? HasDoctorMoshref { get; set; }
        public bool? IsActive { get; set; }
        /// <summary>
        /// Route_Name sits apart from RouteID, and the type does not link the two.
        /// </summary>
        public string Route_Name { get; set; }
        public int? LocationID { get; set; }
        public string Location_TreeCode { get; set; }
        public string Malek { get; set; }

        /// <summary>
        /// String forms of LastVisitDateID and LastActionPlanDateID, filled separately from those
        /// IDs.
        /// </summary>
        public string LastVisitDateStr { get; set; }
        public string LastActionPlanDateStr { get; set; }
    }
}
