/*
 * A request carrying a UserID and the visit IDs packed into one string.
 */
namespace Garratix.BusinessLogic.Doctors.Requests
{
    public class DeleteDoctorVisitsRequest
    {
        public int UserID { get; set; }
        public string DoctorVisitIDs { set; get; }
    }
}
