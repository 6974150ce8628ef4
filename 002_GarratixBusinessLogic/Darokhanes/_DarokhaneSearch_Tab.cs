
/*
 * A minimal Darokhane row with its ID, name and address, without BaseEntity.
 */
namespace Garratix.BusinessLogic.Darokhanes
{
    public class DarokhaneSearch_Tab
    {
        public int DarokhaneID { get; set; }
        public string Address { get; set; }
        public string Name { get; set; }
    }
}
