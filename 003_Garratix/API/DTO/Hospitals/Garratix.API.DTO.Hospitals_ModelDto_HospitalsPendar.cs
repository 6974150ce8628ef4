/*
 * Shapes for hospital-related data: hospital and doctor search rows, a Darokhane list for a
 * hospital, counts of related items, and per-day time slots. Only JsonDoctorWithHospitalSearch
 * derives from BaseJsonObject; the rest stand alone. None of them holds logic.
 */
namespace Garratix.API.DTO.Hospitals {
    using System;
    using System.Xml.Serialization;
    
    public class JsonDarokhanesForHospital {
        
        public int DarokhaneID { get; set; }
        
        public string Name { get; set; }
        
        public string Address { get; set; }
        
        public string LocationText { get; set; }
        
        public string RouteName { get; set; }
        
        /// <summary>
        /// LAT and LANG are nullable doubles, so a record with no location keeps both null instead
        /// of reading as 0,0.
        /// </summary>
        public Nullable<double> LAT { get; set; }
        
        public Nullable<double> LANG { get; set; }
    }
    
    public class JsonDoctorWithHospitalSearch  : Garratix.Web.API.DTO.BaseJsonObject {
        
        public int DoctorID { get; set; }
        
        public string DisplayName { get; set; }
        
        public string LocationName { get; set; }
        
        public string Route_Name { get; set; }
        
        public string Address { get; set; }
    }
    
    public class JsonHospitalPointsSearch {
        
        public int HospitalID { get; set; }
        
        public string Name { get; set; }
        
        public string Address { get; set; }
        
        public Nullable<double> LAT { get; set; }
        
        public Nullable<double> LANG { get; set; }
    }
    
    /// <summary>
    /// Each count is a plain int, so a category with nothing in it reads 0.
    /// </summary>
    public class JsonHospitalRelatedInfoCount {
        
        public int Doctor { get; set; }
        
        public int Darokhane { get; set; }
        
        public int TradeZone { get; set; }
        
        public int ContactInfo { get; set; }
        
        public int Favorite { get; set; }
    }
    
    public class JsonHospitalTime {
        
        public int HospitalTimeID { get; set; }
        
        public int HospitalID { get; set; }
        
        /// <summary>
        /// DayOfWeek is a byte rather than System.DayOfWeek, so its numbering is whatever the
        /// sender uses, and values up to 255 fit.
        /// </summary>
        public byte DayOfWeek { get; set; }

        /// <summary>
        /// With IsNullable = true, XmlSerializer writes a null StartTime as an element marked
        /// xsi:nil rather than leaving it out, so readers see an explicit empty value.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string StartTime { get; set; }

        /// <summary>
        /// A null EndTime gets the same xsi:nil handling as StartTime.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string EndTime { get; set; }
        
        public Nullable<bool> SecondTimeInterval { get; set; }
        
        public Nullable<bool> BestTime { get; set; }
        
        public Nullable<int> HospitalAddressID { get; set; }
        
        public Nullable<int> InsertEditDateID { get; set; }
        
        public int InsertEditUserID { get; set; }
    }
    
    public class JsonRpt_HospitalSearch {
        
        public string HospitalName { get; set; }
        
        public string HospitalAddress { get; set; }
        
        public string HospitalLocation { get; set; }
        
        public int HospitalID { get; set; }
    }
}
