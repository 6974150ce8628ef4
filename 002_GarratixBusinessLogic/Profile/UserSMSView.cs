/*
 * Same fields as UserSMSUser, but the ids and UserTypeID are nullable, so a row can lack the pair
 * or the user type.
 */
using System;

namespace Garratix.BusinessLogic.Profile
{
    public class UserSMSView
    {
        public int? UserSmsID { get; set; }
        public int? UserID_SendSms { get; set; }
        public int? UserID_ReceiveSMS { get; set; }
        public string DisplayName { get; set; }
        public byte? UserTypeID { get; set; }
        public string Email { get; set; }
        public string Telephone { get; set; }
        public Int32? InsertDateID { get; set; }
        public Int32? InsertUserID { get; set; }
        public Int32? EditDateID { get; set; }
        public Int32? EditUserID { get; set; }
    }
}
