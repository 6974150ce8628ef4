/*
 * Converts between DayOfWeek, a 1 to 7 day number that starts with the Saturday name, and day-name
 * strings. The static overloads can be chained, for example
 * getPersianWeekDay(getPersianWeekDayNumber(name)) returns the name. Unknown input gives 0 or
 * "---".
 */
using System;

namespace Garratix.BusinessLogic.Cmn
{
    public class weekdays
    {
        private int value;

        /// <summary>
        /// Values run from yekshanbe = 1 to shanbe = 7. The static methods number the shanbe name 1
        /// instead, so the two numberings are not interchangeable.
        /// </summary>
        public enum WeekDayString
        {
            yekshanbe = 1,
            doshanbe = 2,
            seshanbe = 3,
            charshanbe = 4,
            panjshanbe = 5,
            jome = 6,
            shanbe = 7
        }

        private void WeekDayStrings(Int32 val)
        {
            value=val;
        }

        public Int32 getValue()
        {
            return value;
        }

        /// <summary>
        /// Expects DayOfWeek numbering, where 0 is Sunday and 6 is Saturday. So 6 gives 1, 0 gives
        /// 2 and 5 gives 7, while null or anything outside 0 to 6 gives 0.
        /// </summary>
        public static Int16 getPersianWeekDayNumber(Int16? weekNum)
        {
                 if (weekNum == 6) return 1;
            else if (weekNum == 0) return 2;
            else if (weekNum == 1) return 3; 
            else if (weekNum == 2) return 4;
            else if (weekNum == 3) return 5;
            else if (weekNum == 4) return 6;
            else if (weekNum == 5) return 7;
            else return 0;
        }

        /// <summary>
        /// The comparison is exact and ordinal, so null or a name with different spacing or letter
        /// forms returns 0.
        /// </summary>
        public static Int16 getPersianWeekDayNumber(string weekDayName)
        {
                 if (weekDayName == "شنبه") return 1;
            else if (weekDayName == "یکشنبه") return 2;
            else if (weekDayName == "دوشنبه") return 3; 
            else if (weekDayName == "سه شنبه") return 4;
            else if (weekDayName == "چهارشنبه") return 5;
            else if (weekDayName == "پنجشنبه") return 6;
            else if (weekDayName == "جمعه") return 7;
            else return 0;
        }

        /// <summary>
        /// Inverse of the string overload: 1 to 7 give the seven names, and anything else,
        /// including null, gives "---".
        /// </summary>
        public static string getPersianWeekDay(Int16? weekNum)
        {
            if (weekNum == 1) return "شنبه";
            else if (weekNum == 2) return "یکشنبه";
            else if (weekNum == 3) return "دوشنبه"; 
            else if (weekNum == 4) return "سه شنبه";
            else if (weekNum == 5) return "چهارشنبه";
            else if (weekNum == 6) return "پنجشنبه";
            else if (weekNum == 7) return "جمعه";
            else return "---";
        }

        /// <summary>
        /// Saturday yields the name the string overload numbers 1. A cast value outside the seven
        /// enum members falls through to "---".
        /// </summary>
        public static string getPersianWeekDay(DayOfWeek weekDay)
        {
            if (weekDay == DayOfWeek.Sunday) return "یکشنبه";
            else if (weekDay == DayOfWeek.Monday) return "دوشنبه";
            else if (weekDay == DayOfWeek.Tuesday) return "سه شنبه";
            else if (weekDay == DayOfWeek.Wednesday) return "چهارشنبه";
            else if (weekDay == DayOfWeek.Thursday) return "پنجشنبه";
            else if (weekDay == DayOfWeek.Friday) return "جمعه";
            else if (weekDay == DayOfWeek.Saturday) return "شنبه";
            else return "---";
        }
    }
}
