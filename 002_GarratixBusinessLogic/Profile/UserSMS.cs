/*
 * Pairs a sending user with a receiving user by id, with insert and edit stamps, all non-nullable.
 * NpUser and NpUser1 are two User references.
 */
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Profile
{
    public partial class UserSMS : BaseEntity
    {
        public int UserSmsID { get; set; }
        public int UserID_SendSms { get; set; }
        public int UserID_ReceiveSMS { get; set; }
        public int InsertDateID { get; set; }
        public int InsertUserID { get; set; }
        public int EditDateID { get; set; }
        public int EditUserID { get; set; }

        public virtual User NpUser { get; set; }
        public virtual User NpUser1 { get; set; }
    }
}
