/*
 * Flattened row linking a pub product to an AnbarGhesmat and its Anbar. It holds the IDs together
 * with joined names, code, telephone, address and type. Location fields run from Tabaghe to Soton,
 * and Tol, Arz, Ertefa and VaznGhabelTahamol are doubles, each with a unit ID and unit name.
 */
using System;
using Garratix.BusinessLogic.Doctors;
using System.Data.SqlTypes;

namespace Garratix.BusinessLogic.Cmn
{
    public class VAnbarGhesmatPupProduct
    {
        public int AnbarGhesmatPubProductID { get; set; }
        public int PubProductID { get; set; }
        public int AnbarGhesmatID { get; set; }
        public byte? Tabaghe { get; set; }
        public byte? Rahro { get; set; }
        public int? Ghafaseh { get; set; }
        public byte? Satr { get; set; }
        public byte? Soton { get; set; }
        public double? Tol { get; set; }
        public double? Arz { get; set; }
        public double? Ertefa { get; set; }
        public int? VahedIDSize { get; set; }
        public double? VaznGhabelTahamol { get; set; }
        public int? VahedIDVazn { get; set; }
        public int? AnbarID { get; set; }

        public string PubProductName { get; set; }
        public string PubProductCode { get; set; }
        public string AnbarTelephone { get; set; }
        public string AnbarGhesmatName { get; set; }
        public string VahedSizeName { get; set; }
        public string VahedVaznName { get; set; }
        public string AnbarName { get; set; }
        public string AnbarTypeName { get; set; }
        public string AnbarAddress { get; set; }
        public int? AnbarTypeID { get; set; }
        /// <summary>
        /// These three thresholds are nullable here, while VAnbarPubProduct holds the same three as
        /// required doubles.
        /// </summary>
        public double? HadeAghalMojodyAnbar { get; set; }
        public double? HadeAksarMojodyAnbar { get; set; }
        public double? NoghtehSefareshAnbar { get; set; }

        /// <summary>
        /// Each date is held three ways: the E-suffixed DateTime, the integer ID and the P-suffixed
        /// string. Nothing in this type keeps them in step.
        /// </summary>
        public Nullable<System.DateTime> EditDateE { get; set; }
        public Nullable<System.DateTime> InsertDateE { get; set; }

        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        /// <summary>
        /// Insert stamps are required Int32 while edit stamps are nullable, so only the edit pair
        /// can be null.
        /// </summary>
        public Int32 InsertDateID { get; set; }
        public Int32 InsertUserID { get; set; }

        public string InsertDateP { get; set; }
        public string EditDateP { get; set; }
    }
}
