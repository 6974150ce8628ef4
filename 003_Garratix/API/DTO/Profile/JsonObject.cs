/*
 * Describes one application object: its owning application, type, container, names, optional group
 * and Pri values, and a method name.
 */
using Garratix.Web.API.DTO;
using System;

namespace Garratix.API.DTO.Profile
{
    public class JsonObject : BaseJsonObject
    {
       
        public int ObjectID { get; set; }
        public short ApplicationID { get; set; }
        public short ObjectTypeID { get; set; }
        public string Container { get; set; }
        public string Name { get; set; }
        public string PName { get; set; }
        /// <summary>
        /// Long and nullable, unlike the short IDs above.
        /// </summary>
        public Nullable<long> ObjectGroupDfnID { get; set; }
        public Nullable<byte> Pri { get; set; }
        public string MethodName { get; set; }
    }
}
