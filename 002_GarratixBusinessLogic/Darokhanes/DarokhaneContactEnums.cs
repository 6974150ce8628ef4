namespace Garratix.BusinessLogic.Darokhanes
{
    // DarokhaneContactInfo.DarokhanePersonnelTypeID, as the pharmacy screens name them.
    public enum DarokhanePersonnelTypes
    {
        Darokhane = 1,
        Bonyangozar = 2,
        ModirKharid = 3,
        FardeTasirGozar = 4
    }

    // DarokhaneContactInfo.ContactType: 1 telephone, 2 mobile, otherwise e-mail.
    public enum DarokhaneContactInfoContactTypes
    {
        /// <summary>
        /// GetDarokhaneMobiles filters on the literal 2, which matches Mobile.
        /// </summary>
        Tel = 1,
        Mobile = 2
    }
}
