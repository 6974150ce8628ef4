namespace Garratix.BusinessLogic
{
    /// <summary>
    /// The kinds of entity an action plan or a form belongs to (EntityID).
    /// </summary>
    public enum EntityType
    {
        Darokhane = 1,
        Doctor = 2,
        Visit = 3
    }
}
