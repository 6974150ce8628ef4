/*
 * Search row for devices and their users. DeviceIsActive and IsActive are integers rather than
 * bools, while UserIsActive is bool? and UserID may be null.
 */
namespace Garratix.API.DTO.Doctors
{
    public class JsonDeviceSearch
    {
        public int DeviceID { get; set; }
        public int? UserID { get; set; }
        public int? DeviceIsActive { get; set; }
        public bool? UserIsActive { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string PhoneNumber { get; set; }
        public string SerialNumber { get; set; }
        public string Description { get; set; }
        public int IsActive { get; set; }
    }
}
