/*
 * The amount of one PubProduct recorded against a DoctorVisit. Number is a double, so values such
 * as 0.5 fit, alongside audit fields and navigations.
 */
using System;

namespace Garratix.BusinessLogic.Doctors
{
    public class DoctorVisitSample : BaseEntity
    {
        public int DoctorVisitSampleID { get; set; }
        public int DoctorVisitID { get; set; }
        public int PubProductID { get; set; }
        public double Number { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }

        public virtual DoctorVisit NpDoctorVisit { get; set; }
        public virtual PubProduct NpPubProduct { get; set; }
    }
}
