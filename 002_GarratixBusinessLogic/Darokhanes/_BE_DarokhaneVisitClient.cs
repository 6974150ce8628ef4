/*
 * Records one client's link to a Darokhane visit, with nullable coordinates, TransferTime and
 * SabteVisitTime as strings, and audit IDs. Every field except the key is nullable.
 */
namespace Garratix.BusinessLogic.Darokhanes
{
    public class DarokhaneVisitClient : BaseEntity
    {
        public int DarokhaneVisitClientID { get; set; }

        public int? DarokhaneVisitID { get; set; }

        public int? ClientID { get; set; }

        public double? Lat { get; set; }

        public double? Lang { get; set; }

        public string TransferTime { get; set; }

        public string SabteVisitTime { get; set; }

        public int? InsertDateID { get; set; }

        public int? InsertUserID { get; set; }

        public int? EditDateID { get; set; }

        public int? EditUserID { get; set; }
    }
}
