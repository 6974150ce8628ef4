/*
 * Holds one RFM row for a Darokhane: Recency, Frequency, Monetary, AverageMonetary, Length,
 * AverageSkuNumber, AverageFeePerFaktor, FeeLastFaktor and SalesXMonth. Each is a nullable double,
 * so a missing value stays null rather than 0. The row also has an insert date ID and a virtual
 * navigation to the Darokhane.
 */
using System;
namespace Garratix.BusinessLogic.Darokhanes
{
    public partial class RFM : BaseEntity
    {

        public int ID { get; set; }
        public int DarokhaneID { get; set; }
        public Nullable<double> Recency { get; set; }
        public Nullable<double> Frequency { get; set; }
        public Nullable<double> Monetary { get; set; }
        public Nullable<double> AverageMonetary { get; set; }
        public Nullable<double> Length { get; set; }
        public Nullable<double> AverageSkuNumber { get; set; }
        public Nullable<double> AverageFeePerFaktor { get; set; }
        public Nullable<double> FeeLastFaktor { get; set; }
        public Nullable<double> SalesXMonth { get; set; }
        public Nullable<int> InsertDateID { get; set; }

        public virtual Darokhane NpDarokhane { get; set; }
    }
}
