/*
 * Defines the Forosh record, a BaseEntity subclass holding one row's quantities and fees,
 * customer, region and visitor text, and integer ID fields such as DarokhaneID, LocationID,
 * PakhshMarkazID and ProductID. Beside these it has virtual properties carrying related Location,
 * Darokhane, Date, PakhshMarkaz and Product objects, whose types come from the imported Darokhanes
 * and Doctors namespaces.
 */
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Doctors;
using System;

namespace Garratix.BusinessLogic.Foroshes
{
    public class Forosh : BaseEntity
    {

        public Int32 ForoshID { get; set; }
        public string Address { get; set; }
        /// <summary>
        /// BargashtFee, BargashtNum, PakhshMarkazID, ProductID and SalesType are non-nullable, so
        /// an instance built without setting them reads 0, while the Nullable fields read null.
        /// </summary>
        public Int64 BargashtFee { get; set; }
        public Int32 BargashtNum { get; set; }
        public string BatchNumber { get; set; }
        public string BigRegion { get; set; }
        public string Code { get; set; }
        /// <summary>
        /// CodeEn is a raw byte array kept beside the Code string; nothing in this class keeps the
        /// two in step.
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
        public Int32 PakhshMarkazID { get; set; }
        public string ProductCode { get; set; }
        public int ProductID { get; set; }
        public string Region { get; set; }
        public Nullable<bool> RegionIsProvince { get; set; }
        public Int32 SalesType { get; set; }
        public string Telephone { get; set; }
        public Nullable<long> UnitForoshFee { get; set; }
        public string VisitorCode { get; set; }
        public string VisitorName { get; set; }
        /// <summary>
        /// These virtual reference properties are null until something assigns them, and this class
        /// does not check them against the matching ID fields.
        /// </summary>
        public virtual Location NpLocation { get; set; }
        public virtual Darokhane NpDarokhane { get; set; }
        public virtual Date NpDate { get; set; }
        public virtual PakhshMarkaz NpPakhshMarkaz { get; set; }
        public virtual Product NpProduct { get; set; }

    }
}
