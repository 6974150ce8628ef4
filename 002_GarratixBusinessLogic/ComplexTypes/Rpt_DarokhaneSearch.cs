/*
 * Plain search-report row: an integer DarokhaneID plus four strings for name, location, address
 * and DarokhaneMoases, with no behavior.
 */
namespace Garratix.BusinessLogic.ComplexTypes
{
    public class Rpt_DarokhaneSearch
    {
        public int DarokhaneID { get; set; }
        public string DarokhaneName { get; set; }
        public string DarokhaneLocation { get; set; }
        public string DarokhaneAddress { get; set; }
        public string DarokhaneMoases { get; set; }
    }
}
