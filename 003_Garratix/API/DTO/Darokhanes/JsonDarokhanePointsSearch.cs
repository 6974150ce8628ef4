/*
 * Declares plain data-carrying classes that have only auto-implemented properties and no methods,
 * so they hold values for transfer and serialization and enforce no rules themselves. Nullable
 * value-type properties let a missing value stay null instead of becoming 0, while non-nullable
 * ones default to 0 when never set. Only the economic-code class carries XmlElement attributes and
 * derives from BaseJsonObject; the other four classes stand alone.
 */
using Garratix.Web.API.DTO;
using System.Xml.Serialization;

namespace Garratix.API.DTO.Darokhanes
{
    /// <summary>
    /// HospitalID is a non-nullable int, so an instance whose ID was never set reports 0.
    /// LocationID, LAT and LANG are nullable and stay null when no value was given. LAT and LANG
    /// are separate doubles, not one coordinate object, so one can be set without the other.
    /// </summary>
    public class JsonHospitalsForDarokhane
    {
        public int HospitalID { get; set; }
        public string Name { get; set; }
        public string LocationText { get; set; }
        public string Address { get; set; }
        public int? LocationID { get; set; }
        public string RouteName { get; set; }
        public double? LAT { get; set; }
        public double? LANG { get; set; }
    }

    /// <summary>
    /// Holds product status values in fixed numbered slots: ten Drp slots and six Num slots holding
    /// int? values, and four Txt slots holding strings. Each slot is followed by a ParentEName and
    /// a ParentPName string. Adding a slot means adding all three properties with the matching
    /// numbered prefix, because nothing in this class maps the slots generically.
    /// </summary>
    public class JsonLastDarokhaneProductStatusForVisit  {

        public int DarokhaneVisitProductID { get; set; }
        public int DarokhaneVisitID { get; set; }
        public short? CompanyID { get; set; }
        public int? BrandID { get; set; }
        public int? ProductID { get; set; }
        public byte? TourVisitPackNum { get; set; }
        /// <summary>
        /// VisitLevelID and InsertUserID are non-nullable, so they read 0 when no value is
        /// supplied, unlike the nullable company, brand, product and date fields around them.
        /// </summary>
        public byte VisitLevelID { get; set; }
        public int? InsertDateID { get; set; }
        public int InsertUserID { get; set; }
        public int? EditDateID { get; set; }
        public int? EditUserID { get; set; }

        public int? DrpProductStatusDfnID1 { get; set; }
        public string DrpProductStatusDfnID1_ParentEName { get; set; }
        public string DrpProductStatusDfnID1_ParentPName { get; set; }

        public int? DrpProductStatusDfnID2 { get; set; }
        public string DrpProductStatusDfnID2_ParentEName { get; set; }
        public string DrpProductStatusDfnID2_ParentPName { get; set; }

        public int? DrpProductStatusDfnID3 { get; set; }
        public string DrpProductStatusDfnID3_ParentEName { get; set; }
        public string DrpProductStatusDfnID3_ParentPName { get; set; }

        public int? DrpProductStatusDfnID4 { get; set; }
        public string DrpProductStatusDfnID4_ParentEName { get; set; }
        public string DrpProductStatusDfnID4_ParentPName { get; set; }

        public int? DrpProductStatusDfnID5 { get; set; }
        public string DrpProductStatusDfnID5_ParentEName { get; set; }
        public string DrpProductStatusDfnID5_ParentPName { get; set; }

        public int? DrpProductStatusDfnID6 { get; set; }
        public string DrpProductStatusDfnID6_ParentEName { get; set; }
        public string DrpProductStatusDfnID6_ParentPName { get; set; }

        public int? DrpProductStatusDfnID7 { get; set; }
        public string DrpProductStatusDfnID7_ParentEName { get; set; }
        public string DrpProductStatusDfnID7_ParentPName { get; set; }

        public int? DrpProductStatusDfnID8 { get; set; }
        public string DrpProductStatusDfnID8_ParentEName { get; set; }
        public string DrpProductStatusDfnID8_ParentPName { get; set; }

        public int? DrpProductStatusDfnID9 { get; set; }
        public string DrpProductStatusDfnID9_ParentEName { get; set; }
        public string DrpProductStatusDfnID9_ParentPName { get; set; }

        public int? DrpProductStatusDfnID10 { get; set; }
        public string DrpProductStatusDfnID10_ParentEName { get; set; }
        public string DrpProductStatusDfnID10_ParentPName { get; set; }


        public int? NumProductStatusDfnID1 { get; set; }
        public string NumProductStatusDfnID1_ParentEName { get; set; }
        public string NumProductStatusDfnID1_ParentPName { get; set; }

        public int? NumProductStatusDfnID2 { get; set; }
        public string NumProductStatusDfnID2_ParentEName { get; set; }
        public string NumProductStatusDfnID2_ParentPName { get; set; }

        public int? NumProductStatusDfnID3 { get; set; }
        public string NumProductStatusDfnID3_ParentEName { get; set; }
        public string NumProductStatusDfnID3_ParentPName { get; set; }

        public int? NumProductStatusDfnID4 { get; set; }
        public string NumProductStatusDfnID4_ParentEName { get; set; }
        public string NumProductStatusDfnID4_ParentPName { get; set; }

        public int? NumProductStatusDfnID5 { get; set; }
        public string NumProductStatusDfnID5_ParentEName { get; set; }
        public string NumProductStatusDfnID5_ParentPName { get; set; }

        public int? NumProductStatusDfnID6 { get; set; }
        public string NumProductStatusDfnID6_ParentEName { get; set; }
        public string NumProductStatusDfnID6_ParentPName { get; set; }




        /// <summary>
        /// Txt slots differ from the Drp and Num groups: the slot value itself is a string, so an
        /// absent value is a null reference rather than a null number.
        /// </summary>
        public string TxtProductStatusDfnID1 { get; set; }
        public string TxtProductStatusDfnID1_ParentEName { get; set; }
        public string TxtProductStatusDfnID1_ParentPName { get; set; }

        public string TxtProductStatusDfnID2 { get; set; }
        public string TxtProductStatusDfnID2_ParentEName { get; set; }
        public string TxtProductStatusDfnID2_ParentPName { get; set; }

        public string TxtProductStatusDfnID3 { get; set; }
        public string TxtProductStatusDfnID3_ParentEName { get; set; }
        public string TxtProductStatusDfnID3_ParentPName { get; set; }

        public string TxtProductStatusDfnID4 { get; set; }
        public string TxtProductStatusDfnID4_ParentEName { get; set; }
        public string TxtProductStatusDfnID4_ParentPName { get; set; }
    }

    /// <summary>
    /// Every measure is a nullable double, so a record without a computed value carries null
    /// instead of 0.0. Only ID and DarokhaneID always hold an int.
    /// </summary>
    public class JsonRFM
    {
        public int ID { get; set; }
        public int DarokhaneID { get; set; }
        public double? Recency { get; set; }
        public double? Frequency { get; set; }
        public double? Monetary { get; set; }
        public double? AverageMonetary { get; set; }
        public double? Length { get; set; }
        public double? AverageSkuNumber { get; set; }
        public double? AverageFeePerFaktor { get; set; }
        public double? FeeLastFaktor { get; set; }
        public double? SalesXMonth { get; set; }
        public int? InsertDateID { get; set; }
    }
    /// <summary>
    /// Derives from BaseJsonObject, so members of that base travel with instances as well. With
    /// XmlSerializer, IsNullable = true makes a null property appear as an empty element marked
    /// xsi:nil instead of being left out. Properties without the attribute, such as DataDesc and
    /// the image arrays, are omitted when null.
    /// </summary>
    public class JsonVDarokhaneDecEconomicCode : BaseJsonObject
    {
        public int DarokhaneID { get; set; }

        [XmlElement(IsNullable = true)]
        public string Name { get; set; }

        [XmlElement(IsNullable = true)]
        public string Moases { get; set; }

        [XmlElement(IsNullable = true)]
        public string MasoleFani { get; set; }

        [XmlElement(IsNullable = true)]
        public string ModireKharid { get; set; }

        [XmlElement(IsNullable = true)]
        public string MasoleForosh { get; set; }

        public int? GradeID { get; set; }

        public bool? IsActive { get; set; }

        /// <summary>
        /// DarokhaneTypeDfnID is a long? while the other IDs here are int?, so copying it into an
        /// int field needs an explicit narrowing conversion.
        /// </summary>
        public long? DarokhaneTypeDfnID { get; set; }

        public int? ActionTypeID { get; set; }

        /// <summary>
        /// XmlSerializer writes byte arrays as base64 text, so each image grows by about a third in
        /// serialized form. Without an IsNullable attribute, a null image is omitted.
        /// </summary>
        public byte[] Image1 { get; set; }

        public byte[] Image2 { get; set; }

        public byte[] Image3 { get; set; }

        [XmlElement(IsNullable = true)]
        public string DarokhaneDesc { get; set; }

        [XmlElement(IsNullable = true)]
        public string WebSite { get; set; }

        public int? InsertDateID { get; set; }

        public int? InsertUserID { get; set; }

        public int? EditDateID { get; set; }

        public int? EditUserID { get; set; }

        [XmlElement(IsNullable = true)]
        public string EconomicCodeEn { get; set; }

        [XmlElement(IsNullable = true)]
        public string Seller { get; set; }

        [XmlElement(IsNullable = true)]
        public string Malek { get; set; }

        public string DataDesc { get; set; }

        /// <summary>
        /// IsNullable on an int? makes a null value serialize as an element marked xsi:nil rather
        /// than disappear, so readers see an explicit null.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public int? ReplaceDarokhaneID { get; set; }
    }
    /// <summary>
    /// Carries only the identity, name, address and optional LAT and LANG of one record. Consumers
    /// that place these points must handle a null LAT or LANG.
    /// </summary>
    public class JsonDarokhanePointsSearch
    {
        public int DarokhaneID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public double? LAT { get; set; }
        public double? LANG { get; set; }
    }
}
