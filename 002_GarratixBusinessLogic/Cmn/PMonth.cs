/*
 * A month keyed by a byte, tied to one Quarter through QuarterID and NpQuarter, and holding its
 * Date rows.
 */
using System.Collections.Generic;
using System.Collections.Generic;
using Garratix.BusinessLogic.Doctors;

namespace Garratix.BusinessLogic.Cmn
{
    public class PMonth : BaseEntity
    {
        public byte PMonthID { get; set; }
        public string PMonthName { get; set; }
        public byte QuarterID { get; set; }
        public virtual ICollection<Date> NpDates { get; set; }
        public virtual Quarter NpQuarter { get; set; }
    }
}
