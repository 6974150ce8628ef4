namespace Garratix.BusinessLogic.Doctors
{
    // DoctorContactInfo.DoctorPersonnelTypeID: 1 the doctor, 2 the secretary.
    public enum DoctorPersonnelType : byte
    {
        /// <summary>
        /// Only the doctor value is named. Secretary rows are queried with the literal 2.
        /// </summary>
        PersonnelDoctor = 1
    }

    // DoctorContactInfo/DarokhaneContactInfo.ContactType: 1 telephone, 2 mobile, otherwise e-mail.
    public enum ContactType : byte
    {
        Tel = 1,
        Mobile = 2
    }
}
