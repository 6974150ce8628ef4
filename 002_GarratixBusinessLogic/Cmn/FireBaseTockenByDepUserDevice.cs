/*
 * Row that links a DeviceID to an optional user and department, with FireBaseTockenNotification,
 * DeviceName and DisplayUserName.
 */
using System;

namespace Garratix.BusinessLogic.Cmn
{
    public class FireBaseTockenByDepUserDevice
    {
        public int DeviceID { get; set; }        
        public Nullable<int> UserID { get; set; }
        public Nullable<short> DepartmentID { get; set; }
        public string FireBaseTockenNotification { get; set; }
        public string DeviceName { get; set; }
        public string DisplayUserName { get; set; }
    }
}
