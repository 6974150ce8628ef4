/*
 * Carries an entity and an entity object together with their display names, an object type and its
 * name, an address and optional coordinates.
 */
using System;

namespace Garratix.Web.API.DTO.Cmn
{
    public class JsonEntityPoints : BaseJsonObject
    {
        public Int32? EntityID { get; set; }
        public String EntityName { get; set; }
        public Int32? EntityObjectID { get; set; }
        public String EntityObjectName { get; set; }
        public Int32? EntityObjectType { get; set; }
        public String EntityObjectTypeName { get; set; }
        public String EntityAddress { get; set; }
        /// <summary>
        /// Both coordinates are nullable, so a row with no position carries null rather than 0.
        /// </summary>
        public double? LAT { get; set; }
        public double? LANG { get; set; }
    }
}
