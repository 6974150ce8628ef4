/*
 * Assigns a product grade to a doctor, with one combined insert/edit audit pair. ProductGradeID is
 * required while ProductID is nullable, so a row can hold a grade without naming any product.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Data;

namespace Garratix.BusinessLogic.Doctors
{
    public class DoctorProductGrade : BaseEntity
    {
        public int DoctorProductGradeId
        {
            get; set;
        }
        public int DoctorID
        {
            get; set;
        }
        public int ProductGradeID
        {
            get; set;
        }
        public int? ProductID
        {
            get; set;
        }
        public int? InsertEditDateID
        {
            get; set;
        }
        public int? InsertEditUserID
        {
            get; set;
        }

        public virtual Doctor NpDoctor
        {
            get; set;
        }
        public virtual Product NpProduct
        {
            get; set;
        }
        public virtual ProductGrade NpProductGrade
        {
            get; set;
        }
    }
}
