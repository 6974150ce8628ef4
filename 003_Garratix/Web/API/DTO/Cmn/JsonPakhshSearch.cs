/*
 * Search row for a Pakhsh with its code, name, contact details and two optional flags.
 */
using System;

namespace Garratix.Web.API.DTO.Cmn
{
    public class JsonPakhshSearch : BaseJsonObject
    {
        public String Code { get; set; }
        public Int32 PakhshID { get; set; }
        public String Name { get; set; }
        public String Tel { get; set; }
        public String Email { get; set; }
        public String WebSite { get; set; }
        public String Address { get; set; }
        /// <summary>
        /// Nullable, unlike the bool flags of JsonPakhshMarkazSearch, so null stays distinct from
        /// false.
        /// </summary>
        public Boolean? IsActive { get; set; }
        public Boolean? IsCodeUnique { get; set; }
    }
}
