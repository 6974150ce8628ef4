/*
 * Flat row that joins an AnbarGhesmatPubProduct link with fields of its AnbarGhesmat, Anbar and
 * PubProduct, display names, and audit dates in several forms. It has no navigation properties:
 * every value is a plain field that can be filled directly.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Garratix.BusinessLogic.Cmn
{
    public class AnbarGhesmatPubProduct_Search
    {
        public int AnbarGhesmatPubProductID { get; set; }
        public int PubProductID { get; set; }
        public int AnbarGhesmatID { get; set; }

        /// <summary>
        /// These position and size fields are all nullable, so a row with no Tabaghe, Rahro,
        /// Ghafaseh, Satr, Soton or dimensions still maps; Ghafaseh is an int, while the other
        /// position fields are bytes and hold only 0 to 255.
        /// </summary>
        public byte? Tabaghe { get; set; }
        public byte? Rahro { get; set; }
        public int? Ghafaseh { get; set; }
        public byte? Satr { get; set; }
        public byte? Soton { get; set; }
        public Double? Tol { get; set; }
        public Double? Arz { get; set; }
        public Double? Ertefa { get; set; }
        /// <summary>
        /// VahedIDSize and VahedIDVazn are IDs only; their names come separately in VahedSizeName
        /// and VahedVaznName.
        /// </summary>
        public int? VahedIDSize { get; set; }
        public Double? VaznGhabelTahamol { get; set; }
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
        /// These three Anbar values are nullable doubles, unlike the non-nullable HadeAghalMojody,
        /// HadeAksarMojody and NoghtehSefaresh on AnbarPubProduct.
        /// </summary>
        public double? HadeAghalMojodyAnbar { get; set; }
        public double? HadeAksarMojodyAnbar { get; set; }
        public double? NoghtehSefareshAnbar { get; set; }
        /// <summary>
        /// Dates appear three ways: int IDs (InsertDateID, EditDateID), DateTime values ending in
        /// E, and strings ending in P; nothing here keeps them in step.
        /// </summary>
        public DateTime? EditDateE { get; set; }
        public DateTime? InsertDateE { get; set; }

        public int? EditDateID { get; set; }
        public int? EditUserID { get; set; }
        /// <summary>
        /// Unlike on AnbarGhesmatPubProduct, InsertDateID here is a plain int, so when it is left
        /// unset it reads as 0.
        /// </summary>
        public int InsertDateID { get; set; }
        public int InsertUserID { get; set; }
        public string InsertDateP { get; set; }
        public string EditDateP { get; set; }

    }
}
