/*
 * A product grade code with a required IsActive flag and nullable audit stamps. It does not derive
 * from BaseEntity, and it exposes its DoctorProductGrade links as a concrete List.
 */
using System.Collections.Generic;
using System;
using System.Collections.Generic;

namespace Garratix.BusinessLogic.Cmn
{
    using Garratix.BusinessLogic.Doctors;

    public class ProductGrade
    {
        public int ProductGradeID { get; set; }
        public string Code { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public List<DoctorProductGrade> NpDoctorProductGrades { get; set; }
    }
}
