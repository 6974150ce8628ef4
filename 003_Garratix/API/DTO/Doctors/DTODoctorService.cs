/*
 * Declares an empty class with no members, so its instances carry no data.
 */
using Garratix.Web.API.DTO;

namespace Garratix.API.DTO.Doctors
{
    public class DTODoctorService
    {

    }
}
