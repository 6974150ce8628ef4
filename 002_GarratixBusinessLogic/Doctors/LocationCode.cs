/*
 * One location node with an optional parent ID, short and full text, and a byte Code limited to 0
 * through 255.
 */
namespace Garratix.BusinessLogic.Doctors
{
    public class LocationCode
    {
        public int LocationID { get; set; }
        public int? ParentID { get; set; }
        public string Text { get; set; }
        public string FullText { get; set; }
        public byte Code { get; set; } 
    }
}
