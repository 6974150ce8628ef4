/*
 * Holds a single filter string, AnbarTypeWhere, with nothing derived from it.
 */
namespace Garratix.BusinessLogic.Rs
{
    public class AnbarTypeResource : ResourceBase
    {
        public string AnbarTypeWhere { get; set; }
    }
}
