/*
 * Link row joining a Darokhane to a Hamayesh by two non-nullable IDs, with nullable insert and
 * edit audit IDs.
 */
using System;

namespace Garratix.Web.API.DTO.Darokhanes
{
    public class JsonDarokhaneHamayesh : BaseJsonObject
    {
        public Int32 DarokhaneHamayeshID { get; set; }
        public Int32 DarokhaneID { get; set; }
        public Int32 HamayeshID { get; set; }
        public Int32? InsertDateID { get; set; }
        public Int32? InsertUserID { get; set; }
        public Int32? EditDateID { get; set; }
        public Int32? EditUserID { get; set; }
    }
}
