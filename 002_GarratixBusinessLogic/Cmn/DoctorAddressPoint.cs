/*
 * Address point for one doctor that adds to BaseEntity a DoctorID, an int AddressType, a display
 * name, address text and coordinates.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Garratix.Common.Resource;

namespace Garratix.BusinessLogic.Cmn
{
    public class DoctorAddressPoint: BaseEntity
    {

        public Int32 DoctorID { get; set; }


        public Int32 AddressType { get; set; }




        public String DisplayName { get; set; }

        public String Address { get; set; }

        /// <summary>
        /// LAT and LANG are nullable, so an address without coordinates keeps null rather than 0.
        /// </summary>
        public Double? LAT { get; set; }


        public Double? LANG { get; set; }



    }

}
