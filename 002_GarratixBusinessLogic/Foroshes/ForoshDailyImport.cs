/*
 * Defines ForoshDailyImport, a flat BaseEntity row whose strings carry PakhshMarkaz and product
 * codes and names plus ForoshDateP text, and whose nullable figures come in count and fee pairs
 * for daily, monthly and yearly Forosh and for Mojoodi.
 */
using System;

namespace Garratix.BusinessLogic.Foroshes
{
    public  class ForoshDailyImport : BaseEntity
    {
        public string ForoshDateP { get; set; }
        public string PakhshMarkazCode { get; set; }
        public string PakhshMarkazName { get; set; }
        public string ProductCode { get; set; }
        public string ProductName { get; set; }

        public Nullable<int> ForoshNumDaily { get; set; }
        public Nullable<long> ForoshFeeDaily { get; set; }

        public Nullable<int> ForoshNumMonthly { get; set; }
        public Nullable<long> ForoshFeeMonthly { get; set; }

        public Nullable<int> ForoshNumYearly { get; set; }
        public Nullable<long> ForoshFeeYearly { get; set; }

        public Nullable<int> MojoodiNum { get; set; }
        public Nullable<long> MojoodiFee { get; set; }
    }
}
