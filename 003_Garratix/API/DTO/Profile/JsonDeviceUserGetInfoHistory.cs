/*
 * One history entry of a device reporting user info: user, device, the device's date ID and time
 * string, the server's DateTime, version and description.
 */
using Garratix.Web.API.DTO;
using System;

namespace Garratix.API.DTO.Profile
{
    public class JsonDeviceUserGetInfoHistory : BaseJsonObject
    {
       
        public int DeviceUserGetInfoHistoryID { get; set; }
        public int UserID { get; set; }
        public string DisplayName { get; set; }
        public int DeviceID { get; set; }
        public int DeviceDateID { get; set; }
        public string DeviceTime { get; set; }
        public DateTime ServerDateTime { get; set; }
        public string VersionNo { get; set; }
        public string Description { get; set; }
     
    }
}
