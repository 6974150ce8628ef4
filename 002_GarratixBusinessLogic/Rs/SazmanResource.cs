/*
 * Holds a single filter string, SazmanWhere; nothing is parsed from it.
 */
namespace Garratix.BusinessLogic.Rs
{
    public class SazmanResource : ResourceBase
    {
        public string SazmanWhere { get; set; }
    }
}
