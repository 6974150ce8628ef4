/*
 * Links a doctor to a hospital with one combined insert/edit audit pair, and carries a collection
 * of DoctorTime rows, so times can be tied to a specific doctor-at-hospital pairing rather than to
 * the doctor alone.
 */
using System.Collections.Generic;
using Garratix.BusinessLogic.Data;

namespace Garratix.BusinessLogic.Doctors
{
    public class DoctorHospital : BaseEntity
    {
        public int DoctorHospitalID
        {
            get; set;
        }
        public int DoctorID
        {
            get; set;
        }
        public int HospitalID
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
        public virtual Hospital NpHospital
        {
            get; set;
        }
        public virtual ICollection<DoctorTime> NpDoctorTimes
        {
            get; set;
        }
    }
}
