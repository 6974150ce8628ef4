/*
 * Carries report definitions, their parameters, doctor and darokhane search rows, and sale
 * targets, as classes made only of properties. A JsonReport nests an array of JsonReportParam, and
 * each parameter also carries its own ReportID. Many string members are marked
 * XmlElement(IsNullable = true), so XmlSerializer writes them as nil elements when they are null.
 */
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Reports
{
    /// <summary>
    /// ParentReportID is nullable while ReportID is not. SortCode is a byte, so ordering values
    /// range from 0 to 255.
    /// </summary>
    public class JsonReport : BaseJsonObject
    {
        public int ReportID { set; get; }
        [XmlElement(IsNullable = true)]
        public string Name { set; get; }
        [XmlElement(IsNullable = true)]
        public string Code { set; get; }
        [XmlElement(IsNullable = true)]
        public string TreeCode { set; get; }
        public int? ParentReportID { set; get; }
        public bool IsActive { set; get; }
        [XmlElement(IsNullable = true)]
        public string ReportServerUrl { set; get; }
        [XmlElement(IsNullable = true)]
        public string ReportPath { set; get; }
        [XmlElement(IsNullable = true)]
        public string ReportDesc { set; get; }
        public byte SortCode { set; get; }
        /// <summary>
        /// The property name starts in lower case, and XmlSerializer uses it unchanged as the
        /// element name.
        /// </summary>
        public JsonReportParam[] jsonReportParams { get; set; }
     }

     /// <summary>
     /// IsRequired, Sort and GreaterThan are int? rather than bool or int, so each can be absent.
     /// </summary>
     public class JsonReportParam : BaseJsonObject
     {
          public int ReportParamID { set; get; }
          public int ReportID { set; get; }
          [XmlElement(IsNullable = true)]
          public string PName { set; get; }
          [XmlElement(IsNullable = true)]
          public string EName { set; get; }
          [XmlElement(IsNullable = true)]
          public string ParamName { set; get; }
          [XmlElement(IsNullable = true)]
          public string ParamType { set; get; }
          /// <summary>
          /// The int Type sits beside the string ParamType as a separate field.
          /// </summary>
          public int Type { set; get; }
          /// <summary>
          /// The Service1 fields, ModalPageID and the display fields are all strings, including the
          /// ones whose names end in ID.
          /// </summary>
          [XmlElement(IsNullable = true)]
          public string UrlWebService1 { set; get; }
          [XmlElement(IsNullable = true)]
          public string Service1ValueID { set; get; }
          [XmlElement(IsNullable = true)]
          public string Service1ValueName { set; get; }
          [XmlElement(IsNullable = true)]
          public string ModalPageID { set; get; }
          [XmlElement(IsNullable = true)]
          public string IDForDisplay { set; get; }
          [XmlElement(IsNullable = true)]
          public string ENameForDisplay { set; get; }
          public int? Sort { set; get; }
          public int? IsRequired { set; get; }
          public int? GreaterThan { set; get; }
          [XmlElement(IsNullable = true)]
          public string DefaultValue { set; get; }
          [XmlElement(IsNullable = true)]
          public string ENameForDisplayNone { set; get; }
     }

    /// <summary>
    /// Only DarokhaneID is non-nullable; each of the four text fields can be written as nil.
    /// </summary>
    public class JsonRptDarokhaneSearch: BaseJsonObject
    {
        /// <summary>
        ///شماره فنی داروخانه
        /// </summary>
        public int DarokhaneID { set; get; }

        /// <summary>
        ///نام داروخانه
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string DarokhaneName { set; get; }

        /// <summary>
        ///مکان مربوط به داروخانه
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string DarokhaneLocation { set; get; }

        /// <summary>
        ///آدرس داروخانه
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string DarokhaneAddress { set; get; }

        /// <summary>
        ///داروسازان مربوط به داروخانه
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string DarokhaneMoases { set; get; }
    }

    /// <summary>
    /// Has the same shape as JsonRptDarokhaneSearch: one int ID and four nil-able strings.
    /// </summary>
    public class JsonRptDoctorSearch : BaseJsonObject
    {
        /// <summary>
        ///شماره فنی پزشک
        /// </summary>
        public int DoctorID { set; get; }

        /// <summary>
        ///نام پزشک
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string DoctorName { set; get; }

        /// <summary>
        ///مکان پزشک
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string DoctorLocation { set; get; }

        /// <summary>
        ///آدرس پزشک
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string DoctorAddress { set; get; }

        /// <summary>
        ///تخصص پزشک
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string DoctorSkill { set; get; }

    }

    /// <summary>
    /// TargetCount and TargetFee are strings, so any numeric parsing happens outside this class.
    /// StartDateID and EndDateID are non-nullable ints here and read as 0 when the input leaves
    /// them out.
    /// </summary>
    public class JsonSaleTarget : BaseJsonObject
    {
        public int SaleTargetID { get; set; }
        public string Description { get; set; }
        public int EndDateID { get; set; }
        public int StartDateID { get; set; }
        public string TargetCount { get; set; }
        public string TargetFee { get; set; }
        public string Title { get; set; }
        public int? InsertDateID { get; set; }
        public int? InsertUserID { get; set; }
        public int? EditDateID { get; set; }
        public int? EditUserID { get; set; }

    }
}
