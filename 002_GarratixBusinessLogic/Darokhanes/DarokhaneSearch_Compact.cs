/*
 * Compact search result for a Darokhane: ID and name, plus Moases, MasoleFani, ModireKharid and
 * address text.
 */
namespace Garratix.BusinessLogic.Darokhanes
{
    public partial class DarokhaneSearch_Compact
    {
        public int DarokhaneID { get; set; }
        public string Name { get; set; }
        public string Moases { get; set; }
        public string MasoleFani { get; set; }
        public string ModireKharid { get; set; }
        public string Address { get; set; }
    }
}
