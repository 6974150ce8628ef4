/*
 * Compact search result with the Darokhane ID, name, the Moases, MasoleFani and ModireKharid
 * strings, and an address; it does not derive from BaseJsonObject.
 */
using System;

namespace Garratix.Web.API.DTO.Darokhanes
{
    public class JsonDarokhaneSearch_Compact
    {
        public Int32 DarokhaneID { get; set; }
        public String Name { get; set; }
        public String Moases { get; set; }
        public String MasoleFani { get; set; }
        public String ModireKharid { get; set; }
        public String Address { get; set; }        
    }
}
