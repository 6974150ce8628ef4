/*
 * Records one app name for a device, with a single audit pair covering both insert and edit.
 */
using System;
using System.Data.Entity;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Profile;

namespace Garratix.BusinessLogic.Doctors
{
    public class DeviceApp
    {
        public int DeviceAppID { get; set; }
        public int DeviceID { get; set; }
        /// <summary>
        /// _AppName is itself a public property, so callers can read the raw stored name through
        /// it, while AppName returns the same text passed through BaseStatic.ReplaceFunction.
        /// </summary>
        public string _AppName { get; set; }

        public string AppName
        {
            get
            {
                return BaseStatic.ReplaceFunction(_AppName);
            }
            set
            {
                _AppName = value;
            }
        }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }

        public virtual Device NpDevice { get; set; }
    }
}
