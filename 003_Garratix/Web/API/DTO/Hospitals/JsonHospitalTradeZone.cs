/*
 * Assigns a hospital to a trade zone through a link row with required HospitalID and TradeZoneID
 * and a combined insert/edit audit pair.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Hospitals
{
    public class JsonHospitalTradeZone : BaseJsonObject
    {
        public int HospitalTradeZoneID { get; set; }
        public int HospitalID { get; set; }
        public int TradeZoneID { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
    }
}
