/*
 * Holiday entry that ties a DateID to a CityID, a day type, a holiday type and a title, with a
 * navigation property to the Doctors-namespace Location.
 */
using Garratix.BusinessLogic.Doctors;
using Garratix.Common.Resource;
using System.ComponentModel.DataAnnotations;

namespace Garratix.BusinessLogic.Cmn
{
    public class DateHoliday
    {
        public int DateHolidayID { get; set; }
        public int DateID { get; set; }
        public int DayTypeID { get; set; }
        public int HolidayType { get; set; }
        public int CityID { get; set; }
        public string Title { get; set; }
        public virtual Doctors.Location NpLocation { get; set; }
    }
}
