/*
 * One row shape that holds an id and a parent id for each of skill, department, product group and
 * pub product type, plus PakhshMarkazID and the shared Name, TreeCode, IsActive and SkillFullText.
 */
using System;

namespace Garratix.BusinessLogic.Doctors
{
    public partial class GetAllTreeCodeTypeOrder
    {
        /// <summary>
        /// The non-nullable ids read 0 when a row leaves them unset, so a 0 cannot be told apart
        /// from an absent value.
        /// </summary>
        public int SkillID { get; set; }
        public Nullable<short> ParentDepartmentID { get; set; }
        public Nullable<int> PakhshMarkazID { get; set; }
        public short DepartmentID { get; set; }
        public int ProductGroupID { get; set; }
        public int PubProductTypeID { get; set; }
        public string Name { get; set; }
        public string TreeCode { get; set; }
        public Nullable<int> ParentSkillID { get; set; }
        public Nullable<int> ParentProductGroupID { get; set; }
        public Nullable<int> ParentPubProductTypeID { get; set; }
        public bool IsActive { get; set; }
        public string SkillFullText { get; set; }
    }
}
