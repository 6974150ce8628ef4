/*
 * Short doctor row with ID, display name, Nezam and a nullable active flag.
 */
using System;

namespace Garratix.BusinessLogic.Doctors
{
    public class GetDoctorResource
    {
        public int DoctorID { get; set; }
        public string DisplayName { get; set; }
        public string Nezam { get; set; }
        public Nullable<bool> IsActive { get; set; }
    }
}
