/*
 * Lookup row naming a grade, with an active flag and separate insert and edit audit IDs. Doctors,
 * Darokhane records and tour visit products each have a collection here, so one grade is shared
 * across those three areas.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Tours;
using System.Collections.Generic;

namespace Garratix.BusinessLogic.Doctors
{
  public class Grade : BaseEntity
    {
        public int GradeID { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }
        public int? InsertDateID { get; set; }
        public int? InsertUserID { get; set; }
        public int? EditDateID { get; set; }
        public int? EditUserID { get; set; }
        public virtual ICollection<Doctor> NpDoctors { get; set; }
        public virtual ICollection<Darokhane> NpDarokhanes { get; set; }
        public virtual ICollection<TourVisitPubProduct> NpTourVisitPubProducts { get; set; }
    }
}
