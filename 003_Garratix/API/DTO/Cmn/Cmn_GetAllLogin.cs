/*
 * Two data carriers without behaviour or BaseJsonObject base: a counter with a message, and one
 * row joining a PubProduct to an AnbarGhesmat with placement, size, weight, stock thresholds and
 * audit fields.
 */
using System;
using Garratix.Web.API.DTO;

namespace Garratix.API.DTO.Cmn
{
    /// <summary>
    /// Counter is nullable, so a reply can carry msg alone with Counter null.
    /// </summary>
    public class JsonLoginModel
    {
        public int? Counter { get; set; }
        public string msg { get; set; }
    }


    #region 1400063
    public class JsonVAnbarGhesmatPupProduct
    {
        public int AnbarGhesmatPubProductID { get; set; }

        public int PubProductID { get; set; }

        public int AnbarGhesmatID { get; set; }

        /// <summary>
        /// Tabaghe, Rahro, Satr and Soton are nullable bytes, holding 0 to 255 or null; an int only
        /// fits through an explicit cast, which truncates larger values.
        /// </summary>
        public Nullable<byte> Tabaghe { get; set; }

        public Nullable<byte> Rahro { get; set; }

        public Nullable<int> Ghafaseh { get; set; }

        public Nullable<byte> Satr { get; set; }

        public Nullable<byte> Soton { get; set; }

        public Nullable<double> Tol { get; set; }

        public Nullable<double> Arz { get; set; }

        public Nullable<double> Ertefa { get; set; }

        public Nullable<int> VahedIDSize { get; set; }

        public Nullable<double> VaznGhabelTahamol { get; set; }

        public Nullable<int> VahedIDVazn { get; set; }

        public Nullable<int> AnbarID { get; set; }

        public string PubProductName { get; set; }

        public string PubProductCode { get; set; }

        public string AnbarTelephone { get; set; }

        public string AnbarGhesmatName { get; set; }

        public string VahedSizeName { get; set; }

        public string VahedVaznName { get; set; }

        public string AnbarName { get; set; }

        public string AnbarTypeName { get; set; }

        public string AnbarAddress { get; set; }

        public Nullable<int> AnbarTypeID { get; set; }

        public Nullable<double> HadeAghalMojodyAnbar { get; set; }

        public Nullable<double> HadeAksarMojodyAnbar { get; set; }

        public Nullable<double> NoghtehSefareshAnbar { get; set; }

        /// <summary>
        /// Each date appears as an int DateID, a DateTime E field and a string P field, all set
        /// independently; nothing here keeps them in step.
        /// </summary>
        public Nullable<System.DateTime> EditDateE { get; set; }

        public Nullable<System.DateTime> InsertDateE { get; set; }

        public Nullable<int> EditDateID { get; set; }

        public Nullable<int> EditUserID { get; set; }

        /// <summary>
        /// Insert date and user are plain ints while the edit ones are nullable, so an unedited row
        /// can leave edit fields null but insert fields read 0 if never set.
        /// </summary>
        public int InsertDateID { get; set; }

        public int InsertUserID { get; set; }
        public string InsertDateP { get; set; }

        public string EditDateP { get; set; }
    }
    #endregion
}
