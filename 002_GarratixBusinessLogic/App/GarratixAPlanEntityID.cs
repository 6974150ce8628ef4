namespace Garratix.BusinessLogic.App
{
    /// <summary>
    /// The entity ids of the action plans: pharmacy (Aftartamarkaz) and specialist doctor (PezeshkMotekhasese).
    /// </summary>
    public enum GarratixAPlanEntityID
    {
        /// <summary>
        /// The numbers are explicit; changing one changes the value that every cast or comparison
        /// sees.
        /// </summary>
        Aftartamarkaz = 1,
        PezeshkMotekhasese = 2
    }
}
