/*
 * Links a user to a device between two date IDs. FromDateID is always set, while ToDateID may be
 * null. Navigation properties resolve both the user and the device.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Profile;

namespace Garratix.BusinessLogic.Doctors
{
   public class DeviceUser : BaseEntity
    {
        public int DeviceUserID { get; set; }
        public int DeviceID { get; set; }
        public int UserID { get; set; }
        public int FromDateID { get; set; }
        public int? ToDateID { get; set; }
        public int? InsertEditDateID { get; set; }
        public int? InsertEditUserID { get; set; }
        public virtual User NpUser { get; set; }
        public virtual Device NpDevice { get; set; }
    }
}
