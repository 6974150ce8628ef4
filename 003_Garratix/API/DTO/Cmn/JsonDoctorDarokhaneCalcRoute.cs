/*
 * Holds one route row: RouteID, an optional DateID, an entity and an optional entity object with
 * its name, an ActionPlanClockSetID and a RowID.
 */
using System.Web;

namespace Garratix.API.DTO.Cmn
{
    public class JsonDoctorDarokhaneCalcRoute
    {
        public int RouteID { set; get; }
        public int? DateID { set; get; }
        public int EntityID { set; get; }
        public int? EntityObjectID { set; get; }
        public string EntityObject_Name { set; get; }
        public int ActionPlanClockSetID { set; get; }
        public long RowID { set; get; }
    }
}
