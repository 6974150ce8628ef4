/*
 * Data shape for one row of a Darokhane visit search result; it inherits BaseJsonObject and holds
 * only auto-properties with no logic. XmlElement(IsNullable = true) makes XmlSerializer write a
 * null value as an empty element marked xsi:nil="true" instead of leaving the element out.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Darokhanes
{
    public class JsonDarokhaneVisitSearch : BaseJsonObject
    {
        /// <summary>
        /// Nullable 64-bit value, so a row without one serializes as nil rather than zero.
        /// </summary>
        public Nullable<System.Int64> RowID { get; set; }
        public int DarokhaneVisitID { get; set; }
        public int DarokhaneID { get; set; }
        /// <summary>
        /// Nullable here, while the JsonVDarokhaneVisit shape uses a plain bool; a null must be
        /// handled when copying between them.
        /// </summary>
        public Nullable<bool> IsPubVisit { get; set; }
        [XmlElement(IsNullable = true)]
        public string txtIsPubVisit { get; set; }
        [XmlElement(IsNullable = true)]
        public string txtAccLevel { get; set; }
        [XmlElement(IsNullable = true)]
        public string txtAccLevelStatus { get; set; }
        [XmlElement(IsNullable = true)]
        public string txtMasirLevel { get; set; }
        [XmlElement(IsNullable = true)]
        public string txtMasirLevelStatus { get; set; }
        [XmlElement(IsNullable = true)]
        public string DarokhaneDisplayName { get; set; }
        [XmlElement(IsNullable = true)]
        public string NemaiandeDisplayName { get; set; }
        /// <summary>
        /// The integer date value and VisitDateP are separate members; nothing here keeps the two
        /// in step.
        /// </summary>
        public Nullable<int> VisitDateID { get; set; }
        [XmlElement(IsNullable = true)]
        public string VisitDateP { get; set; }
        [XmlElement(IsNullable = true)]
        public string PerviousVisitDatePNemaiande { get; set; }
        public Nullable<int> VisitCount { get; set; }
        [XmlElement(IsNullable = true)]
        public string VisitDesc { get; set; }
        public Nullable<int> DarokhaneActionType { get; set; }
        [XmlElement(IsNullable = true)]
        public string DarokhaneActionTypeName { get; set; }
        [XmlElement(IsNullable = true)]
        public string DarokhaneCode { get; set; }
        [XmlElement(IsNullable = true)]
        public string TourName { get; set; }
        [XmlElement(IsNullable = true)]
        public string InsertDateP { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        [XmlElement(IsNullable = true)]
        public string InsertUserDisplayName { get; set; }
        [XmlElement(IsNullable = true)]
        public string VisitAddress { get; set; }
        /// <summary>
        /// Non-nullable, so it is always written and reads 0 when never set.
        /// </summary>
        public Int32 NemaiandeID { get; set; }
        public Nullable<int> TourID { get; set; }
        public Nullable<Int32> LocationID { get; set; }
        [XmlElement(IsNullable = true)]
        public string LocVisitAddress { get; set; }
        [XmlElement(IsNullable = true)]
        public string CityTypeName { get; set; }
        [XmlElement(IsNullable = true)]
        public string RegistInfo { get; set; }
        [XmlElement(IsNullable = true)]
        public string CallTypeName { get; set; }
        /// <summary>
        /// Declared as a nullable byte here but as a nullable Int32 in JsonVDarokhaneVisit, so
        /// copying the value across needs a conversion.
        /// </summary>
        public Nullable<Byte> ClockSetID { get; set; }
        public Nullable<Int32> CallTypeID { get; set; }
        public Nullable<Int32> DoubleNemaiandeID { get; set; }
        public Nullable<int> VisitImportanceDfnID { get; set; }
        /// <summary>
        /// Visitimportance, TourVisitPackNum and DisplayName have no XmlElement attribute, so
        /// XmlSerializer leaves them out entirely when null rather than writing a nil element.
        /// </summary>
        public string Visitimportance { get; set; }
        public string TourVisitPackNum { get; set; }
        public string DisplayName { get; set; }
    }
}
