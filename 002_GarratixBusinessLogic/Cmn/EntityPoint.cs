/*
 * Nullable ID, coordinate and text fields for one entity address point, with edit audit IDs;
 * unlike DoctorAddressPoint and EntityPoints, it does not derive from BaseEntity.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Garratix.Common.Resource;

namespace Garratix.BusinessLogic.Cmn
{
    public class EntityPoint 
    {

        /// <summary>
        /// Every ID here is nullable, including EntityAddressID, so an unset key stays null instead
        /// of 0.
        /// </summary>
        public Int32? EntityAddressID { get; set; }
        public Int32? EntityID { get; set; }
        public Int32? EntityObjectID { get; set; }
        public Double? LAT { get; set; }
        public Double? LANG { get; set; }
        public String EntityDisplayName { get; set; }
        public String EntityAddress { get; set; }
        public String EntityLocation { get; set; }
        public Int32? EntityEditDateID { get; set; }
        public Int32? EntityEditUserID { get; set; }

    }
}
