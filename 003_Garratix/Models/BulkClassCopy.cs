namespace Garratix.Models
{
    /// <summary>
    /// Fills an existing object from another one, property by property of the same name (see GarratixMapper).
    /// </summary>
    public static class BulkClassCopy
    {
        public static void BulkCopy(object target, object source)
        {
            GarratixMapper.CopyProperties(source, target);
        }
    }
}
