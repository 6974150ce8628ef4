/*
 * Describes one pack. Skills, Products and PubProducts are single strings, and this type does no
 * splitting of them.
 */
namespace Garratix.BusinessLogic.Cmn
{
    public class TourPackInfo
    {
        public byte? PackNumber { get; set; }
        public byte? PackDarsad { get; set; }
        public string PackName { get; set; }
        public string Skills { get; set; }
        public string Products { get; set; }
        public string PubProducts { get; set; }
    }
}
