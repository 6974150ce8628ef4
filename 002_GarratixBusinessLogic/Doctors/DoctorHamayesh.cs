/*
 * Links a doctor to a Hamayesh by their two IDs, with separate nullable insert and edit audit
 * fields and navigation properties to both sides.
 */
using Garratix.BusinessLogic.Data;

namespace Garratix.BusinessLogic.Doctors
{
    public class DoctorHamayesh : BaseEntity
    {
        public int DoctorHamayeshID
        {
            get; set;
        }
        /// <summary>
        /// Spelled DoctorId and HamayeshId, unlike the DoctorID used by the other link entities, so
        /// code must use this exact casing.
        /// </summary>
        public int DoctorId
        {
            get; set;
        }
        public int HamayeshId
        {
            get; set;
        }
        public int? InsertDateID
        {
            get; set;
        }
        public int? InsertUserID
        {
            get; set;
        }
        public int? EditDateID
        {
            get; set;
        }
        public int? EditUserID
        {
            get; set;
        }

        public virtual Doctor NpDoctor
        {
            get; set;
        }
        public virtual Hamayesh NpHamayesh
        {
            get; set;
        }
    }
}
