/*
 * Declares an empty class, so its instances carry no data at all.
 */
namespace Garratix.API.DTO.Doctors
{
    public class JsonDoctorNezam
    {

    }
}
