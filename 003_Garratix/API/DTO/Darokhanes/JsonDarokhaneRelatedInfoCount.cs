/*
 * Holds fourteen counts of related records, one int for each kind. This class does not derive from
 * BaseJsonObject.
 */
namespace Garratix.API.DTO.Darokhanes
{
   public class JsonDarokhaneRelatedInfoCount
   {
      #region Properties

      /// <summary>
      /// Every count is a non-nullable int, so a count left unset reads 0 and cannot be told apart
      /// from a real zero.
      /// </summary>
      public int ContactInfo_Darokhane { get; set; }

      public int ContactInfo_BonyanGozar { get; set; }

      public int ContactInfo_ModirKharid { get; set; }

      public int ContactInfo_TasirGozar { get; set; }

      public int ContactInfo_MasoolFani { get; set; }

      public int DoctorMoshref { get; set; }

      public int FavoriteUsers { get; set; }

      public int Hamayesh { get; set; }

      public int Address { get; set; }

      public int Hospital { get; set; }

      public int Time { get; set; }

      public int TradeZone { get; set; }

      public int DepartmentGrade { get; set; }

      public int PakhshCode { get; set; }

      #endregion Properties

   }
}
