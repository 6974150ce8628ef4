/*
 * Holds one status value for a visit product, chosen by ProductStatus_DfnID, with a text slot, a
 * numeric slot and audit fields.
 */
namespace Garratix.API.DTO.Darokhanes
{
   public class JsonDarokhaneVisitProductsStatus
   {
      #region Properties

      public int DarokhaneVisitProductStatusID { get; set; }

      public int DarokhaneVisitProductID { get; set; }

      public int ProductStatus_DfnID { get; set; }

      public string ValTxt { get; set; }

      /// <summary>
      /// A nullable double, so fractional values are kept.
      /// </summary>
      public double? ValNum { get; set; }

      public int? InsertDateID { get; set; }

      public int? InsertUserID { get; set; }

      public int? EditDateID { get; set; }

      public int? EditUserID { get; set; }

      #endregion Properties

   }
}
