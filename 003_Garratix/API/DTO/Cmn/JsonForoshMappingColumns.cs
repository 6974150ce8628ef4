/*
 * Holds one mapping, for a PakhshID, from an ExcelColumn name to a SQLColumn name, with a byte
 * TypeData and audit IDs, and derives from BaseJsonObject.
 */
using Garratix.Web.API.DTO;
using System.Net.Http;
using System.Web.Http;
using AutoMapper;
using Unity;
using System.Xml.Serialization;

namespace Garratix.API.DTO.Cmn
{
    public class
        JsonForoshMappingColumns : BaseJsonObject
    {
        public int ForoshMappingColumnsID { set; get; }

        public int PakhshID { set; get; }

        public string ExcelColumn { set; get; }

        public string SQLColumn { set; get; }

        /// <summary>
        /// TypeData is a byte, so it holds 0 to 255 and reads 0 when unset.
        /// </summary>
        public byte TypeData { set; get; }

        public int? InsertDateID { set; get; }

        public int? InsertUserID { set; get; }

        public int? EditDateID { set; get; }

        public int? EditUserID { set; get; }
        
    }
}
