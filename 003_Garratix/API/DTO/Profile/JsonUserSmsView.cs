/*
 * One SMS link between a sending and a receiving user, with a display name, user type, email and
 * telephone, and separate insert and edit audit stamps.
 */
using Garratix.Web.API.DTO;
using System;

namespace Garratix.API.DTO.Profile
{
    public class JsonUserSMSView : BaseJsonObject
    {


        public int UserSmsID { get; set; }
        public int UserID_SendSms { get; set; }
        public int UserID_ReceiveSMS { get; set; }
        public string DisplayName { get; set; }
        public byte UserTypeID { get; set; }
        public string Email { get; set; }
        public string Telephone { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }

    }
}
