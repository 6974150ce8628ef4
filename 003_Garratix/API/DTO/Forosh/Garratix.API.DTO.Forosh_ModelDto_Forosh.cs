/*
 * Four data shapes for "Forosh" records, all derived from BaseJsonObject and all plain
 * auto-properties with no logic. JsonForosh and JsonForoshDaily describe stored rows that refer to
 * other records by integer IDs. JsonForoshDailyImport and JsonForoshImport hold incoming rows that
 * name things by code and name strings instead. Any mapping from the import shapes to the stored
 * shapes, and any validation, happens in the code that reads these objects.
 */
namespace Garratix.API.DTO.Forosh {
    using System;
    
    
    /// <summary>
    /// Non-nullable ints such as ForoshID, BargashtNum, PakhshMarkazID, ProductID and SalesType
    /// read 0 when never set, so 0 cannot be told apart from a missing value. The
    /// Nullable&lt;int&gt; fields keep that distinction.
    /// </summary>
    public class JsonForosh  : Garratix.Web.API.DTO.BaseJsonObject {
        
        public int ForoshID { get; set; }
        
        public string Address { get; set; }
        
        /// <summary>
        /// Fee fields are long while counts are int, so a fee can go past 2,147,483,647 without
        /// overflowing but a count cannot.
        /// </summary>
        public long BargashtFee { get; set; }
        
        public int BargashtNum { get; set; }
        
        public string BatchNumber { get; set; }
        
        public string BigRegion { get; set; }
        
        public string Code { get; set; }
        
        /// <summary>
        /// CodeEn is kept as a raw byte array beside the Code string and may be null. Nothing here
        /// ties the two together.
        /// </summary>
        public byte[] CodeEn { get; set; }
        
        public string CustomerType { get; set; }
        
        public Nullable<int> DarokhaneID { get; set; }
        
        public Nullable<int> ExeclRecordNumber { get; set; }
        
        public Nullable<int> ExpireDateID { get; set; }
        
        public Nullable<int> FoC { get; set; }
        
        public Nullable<int> ForoshDateID { get; set; }
        
        public string ForoshDateP { get; set; }
        
        public Nullable<long> ForoshFee { get; set; }
        
        public Nullable<int> ForoshNum { get; set; }
        
        public string GLN { get; set; }
        
        public string HIX { get; set; }
        
        public Nullable<int> InsertDateID { get; set; }
        
        public Nullable<int> InsertUserID { get; set; }
        
        public Nullable<long> KhalesFee { get; set; }
        
        public Nullable<int> KhalesNum { get; set; }
        
        public Nullable<int> LocationID { get; set; }
        
        public string Moases { get; set; }
        
        public string Name { get; set; }
        
        public string NationalCode { get; set; }
        
        public int PakhshMarkazID { get; set; }
        
        public string ProductCode { get; set; }
        
        public int ProductID { get; set; }
        
        public string Region { get; set; }
        
        /// <summary>
        /// RegionIsProvince has three states: true, false, or null when not known.
        /// </summary>
        public Nullable<bool> RegionIsProvince { get; set; }
        
        public int SalesType { get; set; }
        
        public string Telephone { get; set; }
        
        public Nullable<long> UnitForoshFee { get; set; }
        
        public string VisitorCode { get; set; }
        
        public string VisitorName { get; set; }
    }
    
    /// <summary>
    /// Unlike in JsonForosh, PakhshMarkazID and ProductID are nullable here. ProductCode sits
    /// beside ProductID, so a row can carry the code even when the ID is null.
    /// </summary>
    public class JsonForoshDaily  : Garratix.Web.API.DTO.BaseJsonObject {
        
        public int ForoshDailyID { get; set; }
        
        public Nullable<int> PakhshMarkazID { get; set; }
        
        public Nullable<int> PakhshID { get; set; }
        
        public Nullable<int> ProductID { get; set; }
        
        public string ProductCode { get; set; }
        
        public Nullable<int> ForoshDateID { get; set; }
        
        public Nullable<int> MojoodiNum { get; set; }
        
        public Nullable<int> Mojodi_DarRah { get; set; }
        
        public Nullable<int> Mojodi_Zayeat { get; set; }
        
        public Nullable<int> Mojodi_AzadNashode { get; set; }
        
        public Nullable<int> ExpireDateID { get; set; }
        
        public string BatchNumber { get; set; }
        
        public Nullable<int> ImportType { get; set; }
        
        /// <summary>
        /// Nullable, so a daily row can exist without pointing at any staging record.
        /// </summary>
        public Nullable<int> ForoshDailyImportStagingID { get; set; }
        
        public Nullable<int> InsertDateID { get; set; }
        
        public Nullable<int> InsertUserID { get; set; }
    }
    
    /// <summary>
    /// Every field is either a string or a nullable number, so a partly filled input row can be
    /// held without invented defaults. Daily, monthly and yearly totals are separate fields, and
    /// nothing here checks that they agree.
    /// </summary>
    public class JsonForoshDailyImport  : Garratix.Web.API.DTO.BaseJsonObject {
        
        public string ForoshDateP { get; set; }
        
        public string PakhshMarkazCode { get; set; }
        
        public string PakhshMarkazName { get; set; }
        
        public string ProductCode { get; set; }
        
        public string ProductName { get; set; }
        
        public Nullable<int> ForoshNumDaily { get; set; }
        
        public Nullable<long> ForoshFeeDaily { get; set; }
        
        public Nullable<int> ForoshNumMonthly { get; set; }
        
        public Nullable<long> ForoshFeeMonthly { get; set; }
        
        public Nullable<int> ForoshNumYearly { get; set; }
        
        public Nullable<long> ForoshFeeYearly { get; set; }
        
        public Nullable<int> MojoodiNum { get; set; }
        
        public Nullable<long> MojoodiFee { get; set; }
    }
    
    /// <summary>
    /// ForoshImportStagingID is the only non-nullable number and reads 0 until assigned.
    /// ProductCode_Main is a second product code string beside ProductCode, and ShomarehFaktor is
    /// held as text.
    /// </summary>
    public class JsonForoshImport  : Garratix.Web.API.DTO.BaseJsonObject {
        
        public int ForoshImportStagingID { get; set; }
        
        public string PakhshMarkazName { get; set; }
        
        public string Code { get; set; }
        
        public string ProductCode { get; set; }
        
        public Nullable<int> ForoshNum { get; set; }
        
        public Nullable<long> ForoshFee { get; set; }
        
        public Nullable<int> BargashtNum { get; set; }
        
        public Nullable<long> BargashtFee { get; set; }
        
        public Nullable<int> KhalesNum { get; set; }
        
        public Nullable<long> KhalesFee { get; set; }
        
        public string Region { get; set; }
        
        public string ShomarehFaktor { get; set; }
        
        public string ForoshDateP { get; set; }
        
        public string Address { get; set; }
        
        public string Name { get; set; }
        
        public string ProductCode_Main { get; set; }
    }
}
