/*
 * Data carrier deriving from BaseJsonObject that links an app name to a device through DeviceID.
 */
using Garratix.Web.API.DTO;

namespace Garratix.API.DTO.Doctors
{
    public class JsonDeviceApp : BaseJsonObject
    {
        public int DeviceAppID { get; set; }

        public int DeviceID { get; set; }

        public string AppName { get; set; }

        public int? InsertEditDateID { get; set; }

        public int? InsertEditUserID { get; set; }
    }
}
