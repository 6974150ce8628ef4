namespace Garratix.BusinessLogic.Base
{
    /// <summary>
    /// Base of the entities and the stored procedure results.
    /// </summary>
    public class BaseEntity
    {
    }
}
