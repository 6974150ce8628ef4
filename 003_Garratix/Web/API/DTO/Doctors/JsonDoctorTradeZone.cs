/*
 * Links a doctor to a trade zone by two required int IDs, with one nullable date and user stamp
 * shared by insert and edit.
 */
namespace Garratix.Web.API.DTO.Doctors
{
    using System;
    
    public class JsonDoctorTradeZone : BaseJsonObject
    {
        public int DoctorTradeZoneId { get; set; }
        public int DoctorID { get; set; }
        public int TradeZoneID { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
    }
}
