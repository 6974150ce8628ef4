/*
 * A quarter keyed by a byte, with PQuarterName and EQuarterName and its Date and PMonth rows.
 * PMonth points back here through QuarterID.
 */
using System.Collections.Generic;
using System.Collections.Generic;
using Garratix.BusinessLogic.Doctors;

namespace Garratix.BusinessLogic.Cmn
{
    public class Quarter : BaseEntity
    {
        public byte QuarterID { get; set; }
        public string PQuarterName { get; set; }
        public string EQuarterName { get; set; }

        public virtual ICollection<Date> NpDates { get; set; }
        public virtual ICollection<PMonth> NpPMonths { get; set; }
    }
}
