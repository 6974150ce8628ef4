/*
 * Holds one Pakhsh search row with PakhshID, Code, Name and contact fields.
 */
using Garratix.Common.Utils;
using Garratix.BusinessLogic.Configuration;
using System.Data.Common;
using System.Data.SqlClient;
using Dapper;
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Cmn
{
    public class PakhshSearch : BaseEntity
    {
        public string Code { get; set; }
        public int PakhshID { get; set; }
        public string Name { get; set; }
        public string Tel { get; set; }
        public string Email { get; set; }
        public string WebSite { get; set; }
        public string Address { get; set; }
        /// <summary>
        /// IsActive and IsCodeUnique are nullable bools, unlike in PakhshMarkazSearch, so null
        /// stays distinct from false.
        /// </summary>
        public bool? IsActive { get; set; }
        public bool? IsCodeUnique { get; set; }
    }  
}
