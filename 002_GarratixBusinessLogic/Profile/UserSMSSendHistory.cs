/*
 * Records one sent message: sender and receiver ids together with their display names and
 * telephones, a send date id, a time string, a device type, the message text and one
 * insert-or-edit stamp.
 */
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Profile
{
    public partial class UserSMSSendHistory : BaseEntity
    {
        public int UserSMSSendHistoryID { get; set; }
        public int UserID_SendSms { get; set; }
        public string UserID_SendSms_DisplayName { get; set; }
        public string UserID_SendSms_Telephone { get; set; }
        public int UserID_ReceiveSMS { get; set; }
        public string UserID_ReceiveSMS_DisplayName { get; set; }
        public string UserID_ReceiveSMS_Telephone { get; set; }
        public int SmsSendDateID { get; set; }
        public string SmsSendTime { get; set; }
        public int DeviceTypeID { get; set; }
        public int InsertEditDateID { get; set; }
        public int InsertEditUserID { get; set; }
        public string MessageText { get; set; }


        /// <summary>
        /// Both references are of type User, and nothing in the class says which of the two ids
        /// each one follows.
        /// </summary>
        public virtual User NpUser { get; set; }
        public virtual User NpUser1 { get; set; }

    }
}
