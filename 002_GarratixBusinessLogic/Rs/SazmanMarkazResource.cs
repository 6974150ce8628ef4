/*
 * Holds only the filter string SazmanMarkazWhere, with no parsed or derived values.
 */
namespace Garratix.BusinessLogic.Rs
{
    public class SazmanMarkazResource : ResourceBase
    {
        public string SazmanMarkazWhere { get; set; }
    }
}
