/*
 * Holds a nullable byte DayOfWeekID, a Name and a virtual collection of the Date rows linked to
 * it.
 */
using System;
using System.Collections.Generic;

namespace Garratix.BusinessLogic.Doctors
{
    public partial class DayOfWeeek : BaseEntity
    {
        public Nullable<byte> DayOfWeekID { get; set; }
        public string Name { get; set; }
        public virtual ICollection<Date> NpDates { get; set; }
    }
}
