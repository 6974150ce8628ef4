
namespace Garratix.BusinessLogic.Tours
{
   /// <summary>
   /// One year, or one year-month pair, from the TourService date lookups. PMonthID stays 0 in the
   /// results of GetAllTourPYears.
   /// </summary>
   public class TourDate
    {
       public short PYear { get; set; }
       public int PMonthID { get; set; }

    }// end class TourDate
}// end namespace
