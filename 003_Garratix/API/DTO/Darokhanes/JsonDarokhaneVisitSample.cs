/*
 * Records one sample entry of a visit: the visit ID, a product ID, a quantity and audit fields.
 */
namespace Garratix.API.DTO.Darokhanes
{
   public class JsonDarokhaneVisitSample
   {
      #region Properties

      public int DarokhaneVisitSampleID { get; set; }

      public int DarokhaneVisitID { get; set; }

      public int PubProductID { get; set; }

      /// <summary>
      /// A double, so a quantity may be fractional.
      /// </summary>
      public double Number { get; set; }

      public int? InsertDateID { get; set; }

      public int InsertUserID { get; set; }

      public int? EditDateID { get; set; }

      public int? EditUserID { get; set; }

      #endregion Properties
   }
}
