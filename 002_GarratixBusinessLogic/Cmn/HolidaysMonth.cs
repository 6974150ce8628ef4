/*
 * Holds one day: DateID, DayOfWeek as a byte, IsHoliday, an optional HolidayType, CityIDs text and
 * a Title.
 */
using System;


namespace Garratix.BusinessLogic.Cmn
{
    public class HolidaysMonth
    {

        public int DateID { get; set; }
        public byte DayOfWeek { get; set; }
        public bool IsHoliday { get; set; }
        public Nullable<int> HolidayType{ get; set; }
        public string CityIDs{ get; set; }
        public string Title { get; set; }
    }
}
