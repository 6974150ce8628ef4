/*
 * Request carrying a user ID and a single string of visit IDs for deleting DarokhaneVisit records.
 */
namespace Garratix.BusinessLogic.Darokhanes.Requests
{
    public class DeleteDarokhaneVisitsRequest
    {
        public int UserID { get; set; }

        public string DarokhaneVisitIDs { get; set; }
    }
}
