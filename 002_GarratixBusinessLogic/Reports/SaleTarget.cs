/*
 * Holds one sales target: title and description, a period given by start and end date IDs, target
 * count and fee stored as strings, and nullable audit stamps, built on BaseEntity.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Garratix.BusinessLogic.Reports
{
    public class SaleTarget : BaseEntity
    {
        public int SaleTargetID { get; set; }
        public string Description { get; set; }
        public int EndDateID { get; set; }
        public int StartDateID { get; set; }
        public string TargetCount { get; set; }
        public string TargetFee { get; set; }
        public string Title { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
    }
}
