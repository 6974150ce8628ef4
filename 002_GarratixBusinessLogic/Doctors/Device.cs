/*
 * Holds a registered device record. Its name, phone number, serial number and description are
 * stored raw in underscore-prefixed properties. Each matching plain-named property returns the
 * stored value through BaseStatic.ReplaceFunction on every read and writes straight through on
 * set. The record also carries an int activity flag, audit IDs and a notification token. Its
 * navigation collections link the device to apps, users and user info-history rows.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Profile;
using System.Collections.Generic;

namespace Garratix.BusinessLogic.Doctors
{
    public class Device : BaseEntity
    {
        public int DeviceID { get; set; }
        /// <summary>
        /// Raw backing value; reading Name returns this after ReplaceFunction, so the two can
        /// differ.
        /// </summary>
        public string _Name { set; get; }
        public  string Name
        {
            get { return BaseStatic.ReplaceFunction(this._Name); }
            set { _Name = value; }
        }
        public string _PhoneNumber { set; get; }
        public  string PhoneNumber
        {
            get { return BaseStatic.ReplaceFunction(this._PhoneNumber); }
            set { _PhoneNumber = value; }
        }
        public string _SerialNumber { set; get; }
        public string SerialNumber
        {
            get { return BaseStatic.ReplaceFunction(this._SerialNumber); }
            set { _SerialNumber = value; }
        }

        public int IsActive { get; set; }

        public string _Description { set; get; }
        public string Description
        {
            get { return BaseStatic.ReplaceFunction(this._Description); }
            set { _Description = value; }
        }
        public int? InsertEditDateID { get; set; }
        public int? InsertEditUserID { get; set; }
        public string FireBaseTockenNotification { get; set; } 
        public virtual ICollection<DeviceApp> NpDeviceApps { get; set; }
        public virtual ICollection<DeviceUser> NpDeviceUser { get; set; }
        public virtual ICollection<DeviceUserGetInfoHistory> NpDeviceUsersGetInfoHistory { get; set; } 
    }

}
