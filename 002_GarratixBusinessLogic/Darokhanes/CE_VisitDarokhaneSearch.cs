/*
 * A search result row for a Darokhane with its grade, its department grade, its action type and a
 * UserFavorited marker.
 */
using System;
using System.Data.Entity;

namespace Garratix.BusinessLogic.Darokhanes
{
    public class VisitDarokhaneSearch : BaseEntity
    {

        public Nullable<long> RowID { get; set; }
        public int DarokhaneID { get; set; }
        public string Name { get; set; }
        public string Moases { get; set; }
        public int GradeID { get; set; }
        public Nullable<int> DepartmentGradeID { get; set; }
        public string DarokhaneDepartmentGradeName { get; set; }
        public string DarokhaneGradeName { get; set; }
        public Nullable<bool> IsActiveGrade { get; set; }
        public string DarokhaneActionType { get; set; }
        /// <summary>
        /// UserFavorited is a nullable int rather than a bool, so null, 0 and other values are all
        /// distinct states.
        /// </summary>
        public Nullable<int> UserFavorited { get; set; }

    }
}
