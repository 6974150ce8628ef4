/*
 * Holds one external sales channel tied to a required PakhshID and optionally narrowed by company,
 * brand and product, with a long channel type and an info string.
 */
using System.Web;

namespace Garratix.API.DTO.Cmn
{
    public class JsonExternalSalesChannel
    {
      
        public int ExternalSalesChannelID { set; get; }
        public int PakhshID { set; get; }
        public short? CompanyID { set; get; }
        public int? BrandID { set; get; }
        public int? ProductID { set; get; }
        public long ChannelType_DfnID { set; get; }
        public string ChannelInfo { set; get; }
        /// <summary>
        /// IsAuto is a plain bool, so it reads false when not set.
        /// </summary>
        public bool IsAuto { set; get; }
        public int? InsertDateID { set; get; }
        public int? InsertUserID { set; get; }
        public int? EditDateID { set; get; }
        public int? EditUserID { set; get; }
    }
}
