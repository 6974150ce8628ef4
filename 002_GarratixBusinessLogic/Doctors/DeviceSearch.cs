/*
 * Flattens one device search row: device id, an optional user id, active states for the device and
 * the user, names, phone and serial numbers and a description.
 */
namespace Garratix.BusinessLogic.Doctors
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    
    #region [1]
    public partial class DeviceSearch
    {
        public int DeviceID { get; set; }
        public Nullable<int> UserID { get; set; }
        /// <summary>
        /// DeviceIsActive and IsActive are integers while UserIsActive is a nullable bool, so each
        /// must be tested with its own type.
        /// </summary>
        public Nullable<int> DeviceIsActive { get; set; }
        public Nullable<bool> UserIsActive { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string PhoneNumber { get; set; }
        public string SerialNumber { get; set; }
        public string Description { get; set; }
        public int IsActive { get; set; }
    }
    #endregion [1]
}
