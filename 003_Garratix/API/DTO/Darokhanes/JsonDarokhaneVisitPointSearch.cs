/*
 * Carries one visit as a map point: darokhane and nemaiande IDs and names, visit date and time,
 * and optional coordinates.
 */
namespace Garratix.API.DTO.Darokhanes
{
   public class JsonDarokhaneVisitPointSearch
   {
      #region Properties

      public int DarokhaneID { get; set; }

      public int DarokhaneVisitID { get; set; }

      /// <summary>
      /// Both coordinates are nullable, so a visit with no recorded position has null here rather
      /// than 0,0.
      /// </summary>
      public double? LAT { get; set; }

      public double? LNG { get; set; }

      public string VisitAddress { get; set; }

      public string DarokhaneName { get; set; }

      public int NemaiandeID { get; set; }

      public string NemaiandeName { get; set; }

      public int VisitDateID { get; set; }

      public string VisitTime { get; set; }

      #endregion Properties

   }
}
