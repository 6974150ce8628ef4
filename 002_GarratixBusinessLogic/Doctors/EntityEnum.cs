namespace Garratix.BusinessLogic.Doctors
{
    /// <summary>
    /// The kinds of entity of an action plan (EntityID).
    /// </summary>
    public enum EntityEnum
    {
        /// <summary>
        /// The numbers match the first two members of EntityType, so keep the two enums in step.
        /// </summary>
        Darokhane = 1,
        Doctor = 2
    }
}
