/*
 * Data shape for one row of a Darokhane search used in visit selection, inheriting BaseJsonObject,
 * with grade and favourite data only.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Darokhanes
{
    public class JsonVisitDarokhaneSearch : BaseJsonObject
    {
        public Nullable<System.Int64> RowID { get; set; }
        public int DarokhaneID { get; set; }
        [XmlElement(IsNullable = true)]
        public string Name { get; set; }
        [XmlElement(IsNullable = true)]
        public string Moases { get; set; }
        public int GradeID { get; set; }
        /// <summary>
        /// IsNullable makes XmlSerializer write a nil element when there is no department grade.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public Nullable<int> DepartmentGradeID { get; set; }
        public string DarokhaneDepartmentGradeName { get; set; }
        public string DarokhaneGradeName { get; set; }
        public Nullable<bool> IsActiveGrade { get; set; }
        [XmlElement(IsNullable = true)]
        public string DarokhaneActionType { get; set; }
        /// <summary>
        /// A nullable int rather than a bool, so callers get a number or null, not a true/false
        /// flag.
        /// </summary>
        public Nullable<int> UserFavorited { get; set; }
    }
}
