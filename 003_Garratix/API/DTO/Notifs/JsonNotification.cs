/*
 * A notification as shown to a user: its body, send time and a read flag that may be unset.
 */
using System;

namespace Garratix.API.DTO.Notifs
{
    public class JsonNotification
    {
        public int NotificationID { get; set; }
        public string NotificationBody { get; set; }
        public DateTime SendTime { get; set; }
        public Nullable<bool> IsRead { get; set; }
    }
}
