/*
 * Holds a DorehMaly record whose start and end each appear twice, as the nullable AzTarikhID and
 * TaTarikhID values and as the AzTarikh and TaTarikh strings.
 */
using System.Web;

namespace Garratix.API.DTO.Cmn
{
    public class JsonDoreMaly
    {
        public int DorehMalyID { set; get; }
        public string Name { set; get; }
        /// <summary>
        /// The ID form and the string form are separate properties, so a caller must set both for
        /// them to agree.
        /// </summary>
        public int? AzTarikhID { set; get; }
        public string AzTarikh { set; get; }
        public int? TaTarikhID { set; get; }
        public string TaTarikh { set; get; }
        public int? InsertDateID { set; get; }
        public int? InsertUserID { set; get; }
        public int? EditDateID { set; get; }
        public int? EditUserID { set; get; }
    }
}
