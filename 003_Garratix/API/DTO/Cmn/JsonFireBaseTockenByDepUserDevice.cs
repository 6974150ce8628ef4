/*
 * Holds one device row with its ID, an optional user and department, a FireBaseTockenNotification
 * string, and the device and user display names.
 */
using System;
using System.Web;

namespace Garratix.API.DTO.Cmn
{
    public class JsonFireBaseTockenByDepUserDevice
    {
        public int DeviceID { set; get; }
        public int? UserID { set; get; }
        public Int16? DepartmentID { set; get; }
        public string FireBaseTockenNotification { set; get; }
        public string DeviceName { set; get; }
        public string DisplayUserName { set; get; }
    }
}
