/*
 * Associates an entity with a SepDimensionType byte and a Text label, with separate edit and
 * insert stamps. Unlike the other DTOs in this namespace, it derives from no base class and
 * carries no XmlElement attributes.
 */
namespace Garratix.Web.API.DTO.Doctors
{
    using System;
    
    public class JsonEntitySepDimensionType
    {
        public int EntitySepDimensionTypeID { get; set; }
        /// <summary>
        /// EntityID is a required byte here but a Nullable&lt;byte&gt; in JsonEntity.
        /// </summary>
        public byte EntityID { get; set; }
        public byte SepDimensionType { get; set; }
        public string Text { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
    }
}
