/*
 * Row derived from BaseEntity that names an entity and one of its objects, with the object's type
 * and type name, an address and nullable LAT and LANG.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Garratix.Common.Resource;

namespace Garratix.BusinessLogic.Cmn
{
    public class EntityPoints: BaseEntity
    {
        public String EntityName { get; set; }
        /// <summary>
        /// EntityObjectID and EntityObjectType are nullable ints, and each is paired with a name
        /// string.
        /// </summary>
        public Nullable<int> EntityObjectID { get; set; }
        public String EntityObjectName { get; set; }
        public Nullable<int> EntityObjectType { get; set; }
        public String EntityObjectTypeName { get; set; }
        public String EntityAddress { get; set; }
        public Double? LAT { get; set; }
        public Double? LANG { get; set; }
        public Nullable<int> EntityID { get; set; }
    }

}
