namespace Garratix.BusinessLogic
{
    /// <summary>
    /// Base of the entities and the stored procedure results (the name as the entity namespaces see it).
    /// </summary>
    public class BaseEntity : Base.BaseEntity
    {
    }
}
