/*
 * Compact search result with an ID, name and address; it does not derive from BaseJsonObject.
 */
using System;

namespace Garratix.Web.API.DTO.Cmn
{
    public class JsonDoctorBuildingSearch_Compact
    {
        public Int32 DoctorBuildingID { get; set; }
        public String Name { get; set; }
        public String Address { get; set; }
    }
}
