/*
 * Names a stored path with type and usage text; IsNew is an int, not a bool.
 */
namespace Garratix.BusinessLogic.Cmn
{
    public class FilePath : BaseEntity
    {
        public int FilePathID { get; set; }
        public string Name { get; set; }
        public string Path { get; set; }
        public string Type { get; set; }
        public string Usage { get; set; }
        public int IsNew { get; set; }
    }
}
