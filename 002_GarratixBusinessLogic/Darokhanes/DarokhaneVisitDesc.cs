/*
 * Pairs a Darokhane and a visit date ID with the visit's description text.
 */
namespace Garratix.BusinessLogic.Darokhanes
{
    public partial class DarokhaneVisitDesc
    {

        public int DarokhaneID { get; set; }
        public int VisitDateID { get; set; }
        public string VisitDesc { get; set; }

    }
}
