namespace Garratix.BusinessLogic.Doctors.Entities
{
    /// <summary>
    /// The personnel type of a doctor's contact info (DoctorPersonnelTypeID).
    /// </summary>
    public enum DoctorPersonnelTypeCode
    {
        /// <summary>
        /// These numbers are the stored DoctorPersonnelTypeID values, so keep them fixed.
        /// </summary>
        Doctor = 1,
        Secretary = 2
    }
}
